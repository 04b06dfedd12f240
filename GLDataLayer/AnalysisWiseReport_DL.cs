using System.Linq;
using System.Text.RegularExpressions;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    public class AnalysisWiseReport_DL : IDBAnalysisWiseReport
    {
        /// <summary>
        /// The current company's lines of live posted vouchers summed by account and analysis codes:
        /// OPENING (debit less credit) of the lines that SearchExpressionBal picks, DEBIT and CREDIT
        /// of those that SearchExpression picks; each expression's @0, @1, … stand for its own list.
        /// </summary>
        public IEnvelope GetAnalysisWise_report(string SearchExpression, object[] objList, string SearchExpressionBal, object[] objListBal)
        {
            objList = objList ?? new object[0];
            objListBal = objListBal ?? new object[0];
            int n = objList.Length, co = n + objListBal.Length;
            string bal = Regex.Replace(SearchExpressionBal ?? "", @"@(\d+)", m => "@" + (int.Parse(m.Groups[1].Value) + n));
            string lines = "SELECT * FROM (SELECT GL_VCHRDETAIL.* FROM " + Ledger.Lines + " WHERE VD_CO_CODE = @" + co
                + " AND VM_DELETED = '0' AND VM_PST_TAG = '1')";
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, VD_ANA1_CODE, VD_ANA2_CODE, VD_ANA3_CODE, VD_ANA4_CODE, VD_ANA5_CODE, "
                + "TOTAL(OPENING) AS OPENING, TOTAL(DEBIT) AS DEBIT, TOTAL(CREDIT) AS CREDIT FROM ("
                + "SELECT *, VD_DEBIT - VD_CREDIT AS OPENING, 0 AS DEBIT, 0 AS CREDIT FROM (" + lines + SqlHelper.Where(bal) + ") UNION ALL "
                + "SELECT *, 0, VD_DEBIT, VD_CREDIT FROM (" + lines + SqlHelper.Where(SearchExpression) + ")) "
                + "GROUP BY VD_ACC_CODE, VD_ANA1_CODE, VD_ANA2_CODE, VD_ANA3_CODE, VD_ANA4_CODE, VD_ANA5_CODE "
                + "ORDER BY VD_ACC_CODE, VD_ANA1_CODE, VD_ANA2_CODE, VD_ANA3_CODE, VD_ANA4_CODE, VD_ANA5_CODE",
                objList.Concat(objListBal).Concat(new object[] { UXUtilities.CompanyCode }).ToArray());
        }
    }
}
