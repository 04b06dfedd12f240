/*
 * Builds the withholding-tax listings over ApReport.Wht and the challan tables. Each method makes
 * its own Report, so the company sits at @0 and the caller's search values are renumbered after
 * it. RptListofChallanDue keeps only the deductions that no challan detail row matches.
 */
using iSherp_Core;
using iSherp_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>The withholding-tax deductions (ApReport.Wht) and the tax payment challans (AP_TAXCHALLAN) that pay them.</summary>
    public class RptWHTReport : IDBRptWHTReport
    {
        public IEnvelope RptWHT(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            // The search expression's own @0 becomes @1 here because the company took @0 when the
            // Report was made; for example "CQW_YEAR = @0" runs as "(CQW_YEAR = @1)".
            return r.Query("GL_CHQWHT", "SELECT * FROM " + ApReport.Wht + " WHERE " + r.Cond(SearchExpression, objList) + " ORDER BY CHQ_DT, CQW_WHT_CODE, CQW_SUPP_CODE");
        }

        /// <summary>Per challan and tax, the tax it pays.</summary>
        public IEnvelope RptListofChallan(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("AP_TAXCHALLAN", "SELECT TCH_CODE, TCH_TITLE, TCH_CPR_NO, TCH_RECV_DT, TCD_WHT_CODE, TOTAL(TCD_AMOUNT) AS TCD_AMOUNT FROM (SELECT * FROM "
                + "AP_TAXCHALLAN JOIN AP_TAXCHALLANDTL ON TCD_CO_CODE = TCH_CO_CODE AND TCD_TCH_CODE = TCH_CODE WHERE TCH_CO_CODE = " + r.Co + ") WHERE "
                + r.Cond(SearchExpression, objList) + " GROUP BY TCH_CODE, TCD_WHT_CODE ORDER BY TCH_CODE, TCD_WHT_CODE");
        }

        /// <summary>Per tax, the deductions that no challan pays yet.</summary>
        public IEnvelope RptListofChallanDue(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            // A deduction drops out once any AP_TAXCHALLANDTL row matches it on the listed keys
            // through ApReport.Same, whatever that row's TCD_AMOUNT is.
            return r.Query("GL_CHQWHT", "SELECT CQW_WHT_CODE, WT_DESC, PS_SECTION, TOTAL(CQW_AMOUNT) AS CQW_AMOUNT FROM " + ApReport.Wht
                + " WHERE NOT EXISTS (SELECT 1 FROM AP_TAXCHALLANDTL WHERE " + ApReport.Same("TCD_", "CQW_", "CO_CODE", "YEAR", "BANK_CODE", "VCHR_TYPE", "NO", "WHT_CODE")
                + ") AND " + r.Cond(SearchExpression, objList) + " GROUP BY CQW_WHT_CODE ORDER BY CQW_WHT_CODE");
        }
    }
}
