using System;
using System.Collections.Generic;
using System.Linq;
using iSherp_Core.GL.Processes;
using syveVia_01;

namespace GLDataLayer.Processes
{
    /// <summary>Replacing a cost centre, or an account (Replace_Activity_Accounts), on the ledger's lines.</summary>
    public class Replace_CostCentre : IDBReplace_CostCentre
    {
        public int EditCostCenter(string searchExpression, List<object> ledObjList, string newcc)
        {
            return Replace("VD_CC_CODE", newcc, UXUtilities.CompanyCode, searchExpression, ledObjList);
        }

        /// <summary>
        /// Sets column to value on the company's ledger lines that meet where over args (@0, @1, …, on the columns of
        /// the lines and their headers) and gives how many it set; with no column, gives how many there are.
        /// </summary>
        internal static int Replace(string column, string value, string company, string where, IEnumerable<object> args)
        {
            object[] a = (args ?? new object[0]).Concat(new object[] { company, value }).ToArray();
            int n = a.Length - 2;
            string lines = " FROM " + Ledger.Lines + " WHERE VD_CO_CODE = @" + n
                + (string.IsNullOrEmpty(where) ? "" : " AND (" + where + ")");
            return column == null ? Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*)" + lines, a))
                : SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET " + column + " = @" + (n + 1) + " WHERE rowid IN (SELECT GL_VCHRDETAIL.rowid" + lines + ")", a);
        }
    }
}
