/*
 * Serves the secondary chart's reports by handing each call to a new SecChartOfAccount_DL, which
 * runs the company-scoped queries.
 */
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>The secondary chart's reports.</summary>
    public class RptSecChartOfAccount_DL : RptIDBSecChartOfAccount
    {
        public IEnvelope rptGetAll()
        {
            return new SecChartOfAccount_DL().GetallRecords();
        }

        public IEnvelope rptGetDetail(string rbCOA_CODE)
        {
            return new SecChartOfAccount_DL().GetSecDtl(rbCOA_CODE);
        }
    }
}
