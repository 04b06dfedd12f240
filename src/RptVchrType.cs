/*
 * Returns RptVchrType report data from a new GLDataLayer.RptVchrType, passing the User string
 * through to rptGetAll unchanged.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptVchrType : RptIBLVchrType
    {
        public iSherp_Core.IEnvelope rptGetAll(string User)
        {
            iSherp_Core.GL.RptIDBVchrType _dal = new GLDataLayer.RptVchrType();
            return _dal.rptGetAll(User);
        }
    }
}
