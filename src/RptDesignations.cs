/*
 * Returns the designations report data by creating a GLDataLayer.RptDesignations and passing back
 * its rptGetAll envelope as is.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptDesignations : RptIBLDesignations
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBDesignations _dal = new GLDataLayer.RptDesignations();
            return _dal.rptGetAll();
        }
    }
}
