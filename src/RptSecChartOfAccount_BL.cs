/*
 * Feeds the secondary chart-of-accounts report by handing each call to a new
 * RptSecChartOfAccount_DL and returning its envelope.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    /// <summary>
    /// Business Logic For Sec Chart Of Account Form
    /// </summary>
    public class RptSecChartOfAccount_BL : RptIBLSecChartOfAccount
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBSecChartOfAccount _dal = new RptSecChartOfAccount_DL();
            return _dal.rptGetAll();
        }

        /// <summary>
        /// Passes the given code straight to the data layer's rptGetDetail; no check is made here
        /// on empty or null codes.
        /// </summary>
        public iSherp_Core.IEnvelope rptGetDetail(string rbCOA_CODE)
        {
            iSherp_Core.GL.RptIDBSecChartOfAccount _dal = new RptSecChartOfAccount_DL();
            return _dal.rptGetDetail(rbCOA_CODE);
        }
    }
}
