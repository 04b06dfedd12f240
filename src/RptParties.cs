/*
 * Returns the parties report data by creating a GLDataLayer.RptParties and passing back its
 * rptGetAll envelope unchanged.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptParties : RptIBLParties
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBParties _dal = new GLDataLayer.RptParties();
            return _dal.rptGetAll();
        }
    }
}
