/*
 * Returns the cities report data by creating a GLDataLayer.RptCities and passing back its
 * rptGetAll envelope unchanged.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptCities : RptIBLCities
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBCities _dal = new GLDataLayer.RptCities();
            return _dal.rptGetAll();
        }
    }
}
