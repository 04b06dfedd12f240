using System.Linq;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// Budget against actuals for the accounts FromCOA to ToCOA: BUDGET (the GL_BUDGET lines that
    /// SearchExpression picks), ACTUAL (debit less credit of the ledger lines that VchrExpression
    /// picks) and VARIANCE (budget less actual), both sides narrowed by PeriodExpression over YEAR
    /// and PER. select1 … select7 group by account, cost centre and analysis 1 … 5 (none: one total);
    /// Activityonly keeps the rows with actuals.
    /// </summary>
    public class RptBudgetVariance : IDBBudgetVariance
    {
        static readonly string[] Dims = { "ACC", "CC", "ANA1", "ANA2", "ANA3", "ANA4", "ANA5" };

        public IEnvelope RptBudgetVarianceReport(string FromCOA, string ToCOA, bool Activityonly, string SearchExpression, object[] objList,
            string PeriodExpression, object[] PerobjList, string VchrExpression, object[] VchrobjList,
            bool select1, bool select2, bool select3, bool select4, bool select5, bool select6, bool select7)
        {
            Report r = new Report();
            bool[] select = { select1, select2, select3, select4, select5, select6, select7 };
            string by = string.Join(", ", Dims.Where((d, i) => select[i]).Select(d => d + "_CODE"));
            return r.Query("GL_BUDGET", "SELECT " + (by == "" ? "" : by + ", ") + "TOTAL(BUDGET) AS BUDGET, TOTAL(ACTUAL) AS ACTUAL, "
                + "TOTAL(BUDGET) - TOTAL(ACTUAL) AS VARIANCE FROM (SELECT " + Cols("VD_") + ", VD_YEAR AS YEAR, VD_PER AS PER, 0 AS BUDGET, "
                + "VD_DEBIT - VD_CREDIT AS ACTUAL FROM " + r.Ledger + " WHERE " + r.Cond(VchrExpression, VchrobjList) + " UNION ALL SELECT " + Cols("BG_")
                + ", BG_YEAR, BG_PER, BG_AMOUNT, 0 FROM (SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = " + r.Co + ") WHERE " + r.Cond(SearchExpression, objList)
                + ") WHERE ACC_CODE BETWEEN " + r.Param(FromCOA) + " AND " + r.Param(ToCOA) + " AND " + r.Cond(PeriodExpression, PerobjList)
                + (by == "" ? "" : " GROUP BY " + by) + (Activityonly ? " HAVING TOTAL(ACTUAL) <> 0" : "") + (by == "" ? "" : " ORDER BY " + by));
        }

        static string Cols(string prefix)
        {
            return string.Join(", ", Dims.Select(d => prefix + d + "_CODE AS " + d + "_CODE"));
        }
    }
}
