/*
 * Lists and totals the current company's live posted ledger lines (Report.Ledger) under a caller's
 * search expression. The two cost-centre histories add a period range through Periods, and
 * RptTransactionListingSE lists every line.
 */
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>Listings of the ledger lines; the cost-centre histories cover the periods ddlFrom to ddlTo.</summary>
    public class TransactionListing : IDBTransactionListing
    {
        /// <summary>Per cost centre, account and period, the DEBIT, CREDIT and AMOUNT (debit less credit) of the lines picked.</summary>
        public IEnvelope RptComparativeCostCentreHistoryWise(string SearchExpression, object[] objList, string ddlFrom, string ddlTo)
        {
            Report r = new Report();
            // TOTAL gives 0.0 rather than NULL for an empty sum, and the cost-centre and account
            // titles are correlated lookups that add no parameters.
            return r.Query("GL_VCHRDETAIL", "SELECT VD_CC_CODE, " + r.Title("GL_COSTCENTER", "CC", "DESC", "VD_CC_CODE") + ", VD_ACC_CODE, " + r.AccTitle
                + ", VD_YEAR, VD_PER, TOTAL(VD_DEBIT) AS DEBIT, TOTAL(VD_CREDIT) AS CREDIT, TOTAL(VD_DEBIT - VD_CREDIT) AS AMOUNT FROM " + r.Ledger + " WHERE "
                + Periods(r, SearchExpression, objList, ddlFrom, ddlTo) + " GROUP BY VD_CC_CODE, VD_ACC_CODE, VD_YEAR, VD_PER ORDER BY VD_CC_CODE, VD_ACC_CODE, VD_YEAR, VD_PER");
        }

        public IEnvelope RptCostCentreHistorySelection(string SearchExpression, object[] objList, string ddlFrom, string ddlTo)
        {
            Report r = new Report();
            return r.Query("GL_VCHRDETAIL", "SELECT * FROM " + r.Ledger + " WHERE " + Periods(r, SearchExpression, objList, ddlFrom, ddlTo)
                + " ORDER BY VD_CC_CODE, VD_YEAR, VD_PER, VM_DT, VD_VCHR_TYPE, VD_NO, VD_SEQ");
        }

        static string Periods(Report r, string exp, object[] list, string from, string to)
        {
            // Cond runs first, so its values are numbered right after the company and from and to
            // come last. CAST AS NUMERIC compares the bounds as numbers, so "2" to "12" covers
            // periods 2 through 12. Only VD_PER is bounded, so the years come from the search
            // expression.
            return r.Cond(exp, list) + " AND VD_PER BETWEEN CAST(" + r.Param(from) + " AS NUMERIC) AND CAST(" + r.Param(to) + " AS NUMERIC)";
        }

        public IEnvelope RptTransactionListing(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("GL_VCHRDETAIL", "SELECT * FROM " + r.Ledger + " WHERE " + r.Cond(SearchExpression, objList)
                + " ORDER BY VD_YEAR, VD_PER, VD_VCHR_TYPE, VD_NO, VD_SEQ");
        }

        public IEnvelope RptTransactionListingSE()
        {
            // A null expression and list make Cond return "1" and add no values, so every ledger
            // line is listed.
            return RptTransactionListing(null, null);
        }
    }
}
