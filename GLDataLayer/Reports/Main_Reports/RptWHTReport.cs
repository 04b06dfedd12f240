using iSherp_Core;
using iSherp_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>The withholding-tax deductions (GL_WHTDETAIL) and the challans that paid them (WD_CHALLAN_NO).</summary>
    public class RptWHTReport : IDBRptWHTReport
    {
        public IEnvelope RptWHT(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("GL_WHTDETAIL", "SELECT * FROM " + r.Wht + " WHERE " + r.Cond(SearchExpression, objList) + " ORDER BY WD_DATE, WD_WT_CODE, WD_PARTY_CODE");
        }

        /// <summary>Per challan and tax, the tax it paid.</summary>
        public IEnvelope RptListofChallan(string SearchExpression, object[] objList)
        {
            return Challans("WD_CHALLAN_NO, WD_CHALLAN_DATE, ", "<>", SearchExpression, objList);
        }

        /// <summary>Per tax, the tax deducted that no challan has paid yet.</summary>
        public IEnvelope RptListofChallanDue(string SearchExpression, object[] objList)
        {
            return Challans("", "=", SearchExpression, objList);
        }

        static IEnvelope Challans(string cols, string paid, string exp, object[] list)
        {
            Report r = new Report();
            return r.Query("GL_WHTDETAIL", "SELECT " + cols + "WD_WT_CODE, WT_DESC, PS_SECTION, TOTAL(WD_WHT_AMT) AS WD_WHT_AMT FROM " + r.Wht
                + " WHERE IFNULL(WD_CHALLAN_NO, '') " + paid + " '' AND " + r.Cond(exp, list) + " GROUP BY " + cols + "WD_WT_CODE ORDER BY " + cols + "WD_WT_CODE");
        }
    }
}
