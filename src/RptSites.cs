/*
 * Returns the sites report data from a new GLDataLayer.RptSites via its rptGetAll envelope.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptSites : RptIBLSites
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBSites _dal = new GLDataLayer.RptSites();
            return _dal.rptGetAll();
        }
    }
}
