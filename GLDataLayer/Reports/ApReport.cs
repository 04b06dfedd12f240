using System.Linq;
using System.Text.RegularExpressions;
using iSherp_Core;
using syveVia_01;

namespace GLDataLayer.Reports
{
    /// <summary>
    /// What the payables reports share: their sources, each a subquery over one company (@0), and one
    /// query shape. A SearchExpression is a condition over a source's columns in which @0, @1, … stand
    /// for its objList's values; here they move after the values that come before them.
    /// </summary>
    public abstract class ApReport
    {
        /// <summary>"p+c = q+c" for each column suffix c.</summary>
        internal static string Same(string p, string q, params string[] cols)
        {
            return string.Join(" AND ", cols.Select(c => p + c + " = " + q + c));
        }

        /// <summary>A cheque's rows (prefix p) joined to its GL_CHEQUE row.</summary>
        static string Cheque(string p)
        {
            return Same("CHQ_", p, "CO_CODE", "YEAR", "BANK_CODE", "VCHR_TYPE", "NO");
        }

        /// <summary>
        /// The lines of live posted vouchers on supplier accounts, with date and supplier's title (CS_TITLE): a supplier
        /// is one of GL_CUSTSUPP (CS_TYPE 'S') or of the payables' suppliers (AP_SUPPLIER) that the first does not hold.
        /// </summary>
        internal static readonly string SupplierLines = "(SELECT GL_VCHRDETAIL.*, VM_DT, VM_DESC, CS_TITLE FROM " + Ledger.Lines
            + " JOIN (SELECT CS_CO_CODE, CS_CODE, CS_TITLE FROM GL_CUSTSUPP WHERE CS_TYPE = 'S' UNION ALL SELECT SUP_CO_CODE, SUP_CODE, MAX(SUP_TITLE) "
            + "FROM AP_SUPPLIER WHERE NOT EXISTS (SELECT 1 FROM GL_CUSTSUPP WHERE CS_CO_CODE = SUP_CO_CODE AND CS_CODE = SUP_CODE AND CS_TYPE = 'S') "
            + "GROUP BY SUP_CO_CODE, SUP_CODE) ON CS_CO_CODE = VD_CO_CODE AND CS_CODE = VD_ACC_CODE WHERE VD_CO_CODE = @0 "
            + "AND VM_DELETED = '0' AND VM_PST_TAG = '1')";

        /// <summary>Live vouchers that are post-dated cheques, each with its amount (VM_AMOUNT, its lines' debits).</summary>
        internal static readonly string PostDated = "(SELECT m.*, TOTAL(VD_DEBIT) AS VM_AMOUNT FROM GL_VCHRMASTER m JOIN GL_VCHRDETAIL ON " + Ledger.On
            + " WHERE VM_CO_CODE = @0 AND VM_DELETED = '0' AND VM_POSTDCHQ = '1' GROUP BY VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO)";

        /// <summary>
        /// Cheques whose CHQ_STATUS meets status, with the bank's and payee's titles, the payee's STSP mark, and the
        /// withholding tax (WHT_AMOUNT) and sales tax (STSP_AMOUNT) withheld from them.
        /// </summary>
        internal static string Cheques(string status)
        {
            return "(SELECT c.*, BK_TITLE, CS_TITLE, CS_STSP, (SELECT TOTAL(CQW_AMOUNT) FROM GL_CHQWHT WHERE " + Cheque("CQW_") + ") AS WHT_AMOUNT, "
                + "(SELECT TOTAL(CQS_AMOUNT) FROM GL_CHQSTSP WHERE " + Cheque("CQS_") + ") AS STSP_AMOUNT FROM GL_CHEQUE c LEFT JOIN GL_BANK ON "
                + "BK_CO_CODE = CHQ_CO_CODE AND BK_CODE = CHQ_BANK_CODE LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = CHQ_CO_CODE AND CS_CODE = CHQ_ACC_CODE "
                + "WHERE CHQ_CO_CODE = @0 AND CHQ_STATUS " + status + ")";
        }

        /// <summary>The withholding-tax deductions of cheques, with cheque date, supplier, tax and payment section.</summary>
        internal static readonly string Wht = "(SELECT w.*, CHQ_DT, CHQ_BANK_CHQ_NO, CS_TITLE, WT_DESC, WT_PS_CODE, PS_SECTION FROM GL_CHQWHT w JOIN GL_CHEQUE ON "
            + Cheque("CQW_") + " LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = CQW_CO_CODE AND CS_CODE = CQW_SUPP_CODE LEFT JOIN GL_WHTAX ON "
            + "WT_CO_CODE = CQW_CO_CODE AND WT_CODE = CQW_WHT_CODE LEFT JOIN GL_PAYSECTION ON PS_CODE = WT_PS_CODE WHERE CQW_CO_CODE = @0)";

        /// <summary>The sales tax withheld (STSP) from cheques, with the cheque's date, payee and supplier's title.</summary>
        internal static readonly string Stsp = "(SELECT s.*, CHQ_DT, CHQ_BANK_CHQ_NO, CHQ_ACC_CODE, CHQ_PAID_TO, CHQ_AMOUNT, CS_TITLE FROM GL_CHQSTSP s "
            + "JOIN GL_CHEQUE ON " + Cheque("CQS_") + " LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = CHQ_CO_CODE AND CS_CODE = CHQ_ACC_CODE WHERE CQS_CO_CODE = @0)";

        /// <summary>exp in brackets with its @0, @1, … moved up by n; "1" (every row) when it is null or empty.</summary>
        internal static string Cond(string exp, int n)
        {
            return string.IsNullOrEmpty(exp) ? "1" : "(" + Regex.Replace(exp, @"@(\d+)", m => "@" + (int.Parse(m.Groups[1].Value) + n)) + ")";
        }

        /// <summary>sql, exp and tail over the current company (@0), more's values (@1, …) and then list's.</summary>
        internal static IEnvelope Query(string table, string sql, string exp, object[] list, string tail, params object[] more)
        {
            return SqlHelper.Query(table, sql + Cond(exp, 1 + more.Length) + tail,
                new object[] { UXUtilities.CompanyCode }.Concat(more).Concat(list ?? new object[0]).ToArray());
        }

        /// <summary>The rows of source that exp picks, by order.</summary>
        internal static IEnvelope Search(string table, string source, string exp, object[] list, string order)
        {
            return Query(table, "SELECT * FROM " + source + " WHERE ", exp, list, " ORDER BY " + order);
        }
    }
}
