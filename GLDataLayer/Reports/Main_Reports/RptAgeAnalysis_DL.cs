using System.Linq;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>Age analysis of the accounts' balances (debit less credit).</summary>
    public class RptAgeAnalysis_DL : IDBAgeAnalysis
    {
        /// <summary>
        /// Per account: OPENING (the lines that the opening pair picks), PER1 … PER12 (the lines of
        /// year Curr_year that the main pair picks, by period) and BALANCE.
        /// </summary>
        public IEnvelope AgeAnalysisMonthWise(string SearchExp, object[] ledObjList, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            Report r = new Report();
            string main = r.Cond(SearchExp, ledObjList) + " AND VD_YEAR = " + r.Param(Curr_year);
            return r.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, " + r.AccTitle + ", TOTAL(CASE WHEN OPN THEN VD_DEBIT - VD_CREDIT END) AS OPENING"
                + string.Concat(Enumerable.Range(1, 12).Select(p => ", TOTAL(CASE WHEN OPN = 0 AND VD_PER = " + p + " THEN VD_DEBIT - VD_CREDIT END) AS PER" + p))
                + ", TOTAL(VD_DEBIT - VD_CREDIT) AS BALANCE FROM " + r.Both(main, r.Cond(OpnSearchExpression, OpnledObjList))
                + " GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE");
        }

        /// <summary>Per account, the lines that the pair picks by their age in days today: 0-30, 31-60, 61-90, over 90.</summary>
        public IEnvelope GetAgeAnalysis(string SearchExp, object[] ledObjList)
        {
            Report r = new Report();
            return r.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, " + r.AccTitle + ", TOTAL(CASE WHEN AGE <= 30 THEN AMOUNT END) AS DAYS_0_30, "
                + "TOTAL(CASE WHEN AGE > 30 AND AGE <= 60 THEN AMOUNT END) AS DAYS_31_60, TOTAL(CASE WHEN AGE > 60 AND AGE <= 90 THEN AMOUNT END) AS DAYS_61_90, "
                + "TOTAL(CASE WHEN AGE > 90 THEN AMOUNT END) AS DAYS_OVER_90, TOTAL(AMOUNT) AS BALANCE FROM (SELECT *, VD_DEBIT - VD_CREDIT AS AMOUNT, "
                + "julianday(date('now', 'localtime')) - julianday(date(VM_DT)) AS AGE FROM " + r.Ledger + " WHERE " + r.Cond(SearchExp, ledObjList)
                + ") GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE");
        }
    }
}
