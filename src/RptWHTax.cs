/*
 * Returns RptWHTax report data from a new GLDataLayer.RptWHTax via its rptGetAll envelope,
 * unchanged.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptWHTax : RptIBLWHTax
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBWHTax _dal = new GLDataLayer.RptWHTax();
            return _dal.rptGetAll();
        }
    }
}
