using syveVia_01;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// Per cost centre and account, over the ledger lines that the main pair picks: ACTUAL of the
    /// current year and period, UPTO of the year up to the period (ShwUptoMnth), LAST_YEAR of the
    /// same period of the year before (ShwLstYr); OPENING of the lines that the opening pair picks;
    /// BUDGET of the current period's GL_BUDGET lines of type BtnBgt ('O' or 'R') that BgtExp picks.
    /// </summary>
    public class RptCostCentreWise_DL : IDBCostCentreWise
    {
        public IEnvelope GetCostCentre(string SearchExp, object[] ledObjList, string BtnBgt, string BgtExp, object[] Bgtlist, bool ShwUptoMnth, bool ShwLstYr,
            string OpnSearchExpression, object[] OpnledObjList)
        {
            Report r = new Report();
            string year = r.Param(UXUtilities.Curr_Year), per = r.Param(UXUtilities.Curr_Per), amount = " THEN VD_DEBIT - VD_CREDIT END AS ";
            string lastYear = "(SELECT MAX(CAL_CODE) FROM GL_CALENDAR WHERE CAL_CO_CODE = " + r.Co + " AND CAL_CODE < " + year + ")";
            string lines = "SELECT VD_CC_CODE, VD_ACC_CODE, CASE WHEN OPN" + amount + "OPENING, "
                + "CASE WHEN OPN = 0 AND VD_YEAR = " + year + " AND VD_PER = " + per + amount + "ACTUAL, "
                + "CASE WHEN OPN = 0 AND " + r.Param(ShwUptoMnth) + " AND VD_YEAR = " + year + " AND VD_PER <= " + per + amount + "UPTO, "
                + "CASE WHEN OPN = 0 AND " + r.Param(ShwLstYr) + " AND VD_YEAR = " + lastYear + " AND VD_PER = " + per + amount + "LAST_YEAR, NULL AS BUDGET "
                + "FROM " + r.Both(r.Cond(SearchExp, ledObjList), r.Cond(OpnSearchExpression, OpnledObjList));
            string budget = "SELECT BG_CC_CODE, BG_ACC_CODE, NULL, NULL, NULL, NULL, BG_AMOUNT FROM (SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = " + r.Co
                + " AND BG_TYPE = " + r.Param(BtnBgt) + " AND BG_YEAR = " + year + " AND BG_PER = " + per + ") WHERE " + r.Cond(BgtExp, Bgtlist);
            return r.Query("GL_VCHRDETAIL", "SELECT VD_CC_CODE, " + r.Title("GL_COSTCENTER", "CC", "DESC", "VD_CC_CODE") + ", VD_ACC_CODE, " + r.AccTitle
                + ", TOTAL(OPENING) AS OPENING, TOTAL(ACTUAL) AS ACTUAL, TOTAL(UPTO) AS UPTO, TOTAL(LAST_YEAR) AS LAST_YEAR, TOTAL(BUDGET) AS BUDGET FROM ("
                + lines + " UNION ALL " + budget + ") GROUP BY VD_CC_CODE, VD_ACC_CODE ORDER BY VD_CC_CODE, VD_ACC_CODE");
        }

        /// <summary>The company's first site code.</summary>
        public string GetSiteCode()
        {
            return SqlHelper.Scalar("SELECT MIN(ST_CODE) FROM GL_SITE WHERE ST_CO_CODE = @0", UXUtilities.CompanyCode) as string;
        }

        /// <summary>The current company's calendar year Year, with its dates.</summary>
        public IEnvelope GetYear(string Year)
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 AND CAL_CODE = @1", UXUtilities.CompanyCode, Year);
        }
    }
}
