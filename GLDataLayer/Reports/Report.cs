using System.Collections.Generic;
using System.Text.RegularExpressions;
using iSherp_Core;
using syveVia_01;

namespace GLDataLayer.Reports
{
    /// <summary>
    /// One report query over the current company's data. Its values are added while its text is
    /// built, each giving the @n that stands for it; a SearchExpression's own @0, @1, … are
    /// renumbered after the values added before its list, so any number of pairs go in one query.
    /// The company comes first (@0), so ApReport's sources serve here too.
    /// </summary>
    public class Report
    {
        readonly List<object> args = new List<object>();

        /// <summary>The placeholder of the current company.</summary>
        public readonly string Co;

        public Report()
        {
            Co = Param(UXUtilities.CompanyCode);
        }

        public string Param(object value)
        {
            args.Add(value);
            return "@" + (args.Count - 1);
        }

        /// <summary>The condition exp, in which @0, @1, … stand for list's values; "1" (every row) when exp is null or empty.</summary>
        public string Cond(string exp, object[] list)
        {
            int n = args.Count;
            args.AddRange(list ?? new object[0]);
            return string.IsNullOrEmpty(exp) ? "1" : "(" + Regex.Replace(exp, @"@(\d+)", m => "@" + (int.Parse(m.Groups[1].Value) + n)) + ")";
        }

        public Envelope Query(string table, string sql)
        {
            return SqlHelper.Query(table, sql, args.ToArray());
        }

        /// <summary>
        /// The ledger: lines of the live posted vouchers, with the voucher's date, description and
        /// payee, and the account's title, nature, type and secondary account.
        /// </summary>
        public string Ledger
        {
            get
            {
                return "(SELECT GL_VCHRDETAIL.*, VM_DT, VM_DESC, VM_PAYEE, COA_TITLE, COA_NATURE, COA_ACC_TYPE, SCD_SCOA_CODE FROM " + global::GLDataLayer.Ledger.Lines
                    + " LEFT JOIN GL_COA ON COA_CO_CODE = VD_CO_CODE AND COA_CODE = VD_ACC_CODE LEFT JOIN GL_SECCOADTL ON SCD_CO_CODE = VD_CO_CODE "
                    + "AND SCD_ACC_CODE = VD_ACC_CODE WHERE VD_CO_CODE = " + Co + " AND VM_DELETED = '0' AND VM_PST_TAG = '1')";
            }
        }

        /// <summary>The ledger lines that main picks (OPN 0) and those that opn picks (OPN 1).</summary>
        public string Both(string main, string opn)
        {
            return "(SELECT *, 0 AS OPN FROM " + Ledger + " WHERE " + main + " UNION ALL SELECT *, 1 FROM " + Ledger + " WHERE " + opn + ")";
        }

        /// <summary>The column p_col of the current company's row of table whose p_CODE is key.</summary>
        public string Title(string table, string p, string col, string key)
        {
            return "(SELECT " + p + "_" + col + " FROM " + table + " WHERE " + p + "_CO_CODE = " + Co + " AND " + p + "_CODE = " + key + ") AS " + p + "_" + col;
        }

        public string AccTitle
        {
            get { return Title("GL_COA", "COA", "TITLE", "VD_ACC_CODE"); }
        }

        /// <summary>
        /// Per key: OPENING (debit less credit of the lines that opn picks), DEBIT and CREDIT of those
        /// that main picks, and CLOSING; having (e.g. " HAVING …") keeps some keys only.
        /// </summary>
        public Envelope Balances(string key, string title, string main, string opn, string having)
        {
            return Query("GL_VCHRDETAIL", "SELECT " + key + ", " + title + ", TOTAL(CASE WHEN OPN THEN VD_DEBIT - VD_CREDIT END) AS OPENING, "
                + "TOTAL(CASE WHEN OPN THEN 0 ELSE VD_DEBIT END) AS DEBIT, TOTAL(CASE WHEN OPN THEN 0 ELSE VD_CREDIT END) AS CREDIT, "
                + "TOTAL(VD_DEBIT - VD_CREDIT) AS CLOSING FROM " + Both(main, opn) + " GROUP BY " + key + having + " ORDER BY " + key);
        }

        /// <summary>
        /// The lines that main picks, each with its key's OPENING (debit less credit of the lines that
        /// opn picks) and the BALANCE that runs from it through the key's lines; title, when given, a
        /// column beside them.
        /// </summary>
        public Envelope Lines(string key, string title, string main, string opn)
        {
            string order = key + ", VM_DT, VD_VCHR_TYPE, VD_NO, VD_SEQ";
            return Query("GL_VCHRDETAIL", "SELECT l.*, " + (title == null ? "" : title + ", ") + "IFNULL(OPENING, 0) AS OPENING, IFNULL(OPENING, 0) + "
                + "TOTAL(VD_DEBIT - VD_CREDIT) OVER (PARTITION BY " + key + " ORDER BY " + order + " ROWS UNBOUNDED PRECEDING) AS BALANCE FROM " + Ledger
                + " l LEFT JOIN (SELECT " + key + " AS OPN_KEY, TOTAL(VD_DEBIT - VD_CREDIT) AS OPENING FROM " + Ledger + " WHERE " + opn + " GROUP BY " + key
                + ") ON OPN_KEY = " + key + " WHERE " + main + " ORDER BY " + order);
        }
    }
}
