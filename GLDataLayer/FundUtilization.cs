using System.Linq;
using System.Text.RegularExpressions;
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer.Processes;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Fund utilisation: each account's budget (GL_BUDGET lines meeting SearchExpres over objList) beside what the
    /// ledger's posted lines spent on it (debit less credit, lines meeting SearchExpres2 over objList2), and the
    /// balance left; the report's filters and title come back on every row.
    /// </summary>
    public class FundUtilization : IDBFundUtilization
    {
        public IEnvelope GetFundUtilization(string SearchExpres, object[] objList, string SearchExpres2, object[] objList2, string vfilters, string ctitle)
        {
            objList = objList ?? new object[0];
            int n = objList.Length;
            string used = Regex.Replace(SearchExpres2 ?? "", @"@(\d+)", m => "@" + (int.Parse(m.Groups[1].Value) + n + 3));
            return SqlHelper.Query("GL_BUDGET", "SELECT B.BG_ACC_CODE, COA_TITLE, B.BUDGET, IFNULL(U.UTILIZED, 0) AS UTILIZED, B.BUDGET - IFNULL(U.UTILIZED, 0) AS BALANCE, "
                + "@" + (n + 1) + " AS VFILTERS, @" + (n + 2) + " AS CTITLE FROM (SELECT BG_ACC_CODE, SUM(BG_AMOUNT) AS BUDGET FROM (SELECT * FROM GL_BUDGET "
                + "WHERE BG_CO_CODE = @" + n + ")" + SqlHelper.Where(SearchExpres) + " GROUP BY BG_ACC_CODE) B "
                + "LEFT JOIN (SELECT VD_ACC_CODE, SUM(VD_DEBIT - VD_CREDIT) AS UTILIZED FROM (SELECT * FROM " + Ledger.Lines
                + " WHERE VD_CO_CODE = @" + n + " AND VM_DELETED = '0' AND VM_PST_TAG = '1')" + SqlHelper.Where(used) + " GROUP BY VD_ACC_CODE) U ON U.VD_ACC_CODE = B.BG_ACC_CODE "
                + "LEFT JOIN GL_COA ON COA_CO_CODE = @" + n + " AND COA_CODE = B.BG_ACC_CODE ORDER BY B.BG_ACC_CODE",
                objList.Concat(new object[] { UXUtilities.CompanyCode, vfilters, ctitle }).Concat(objList2 ?? new object[0]).ToArray());
        }
    }
}
