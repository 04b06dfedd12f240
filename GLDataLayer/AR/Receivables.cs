using System.Linq;

namespace GLDataLayer.AR
{
    /// <summary>
    /// What the receivables classes share. A document's key is company @0, site @1, year @2,
    /// period @3 and number @4; AR_VCHRTRACK links a document (TRK_DOC_TYPE 'I' invoice, 'D' debit
    /// note, 'C' credit note; TRK_NO) to its voucher in the ledger, of the same period.
    /// </summary>
    static class Receivables
    {
        /// <summary>
        /// The live, posted ledger lines on a customer's or supplier's account (CS_ACC_CODE), with the
        /// voucher's date and the party; VD_OPEN is what a line leaves open after its set-off (debit positive).
        /// </summary>
        public const string Lines = "(SELECT GL_VCHRDETAIL.*, VM_DT, VM_DESC, CS_CODE, CS_TITLE, CS_TYPE, "
            + "VD_DEBIT - VD_CREDIT - CASE WHEN VD_DEBIT > 0 THEN 1 ELSE -1 END * IFNULL(VD_SETOFF_AMT, 0) AS VD_OPEN FROM GL_VCHRDETAIL "
            + "JOIN GL_VCHRMASTER ON VM_CO_CODE = VD_CO_CODE AND VM_SITE_CODE = VD_SITE_CODE AND VM_VCHR_TYPE = VD_VCHR_TYPE AND VM_YEAR = VD_YEAR "
            + "AND VM_PER = VD_PER AND VM_NO = VD_NO JOIN GL_CUSTSUPP ON CS_CO_CODE = VD_CO_CODE AND CS_ACC_CODE = VD_ACC_CODE "
            + "WHERE VM_DELETED = '0' AND VM_PST_TAG = '1')";

        /// <summary>The rows of a document table (column prefix p) with their customer's title.</summary>
        public static string WithTitle(string table, string p)
        {
            return "(SELECT " + table + ".*, CS_TITLE FROM " + table + " LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = " + p + "CO_CODE AND CS_CODE = " + p + "CS_CODE)";
        }

        /// <summary>The rows of a ledger table (column prefix p, VM_ or VD_) with the AR_VCHRTRACK link of their voucher.</summary>
        public static string Linked(string table, string p)
        {
            return "(SELECT " + table + ".*, AR_VCHRTRACK.* FROM " + table + " JOIN AR_VCHRTRACK ON TRK_CO_CODE = " + p + "CO_CODE AND TRK_SITE_CODE = "
                + p + "SITE_CODE AND TRK_YEAR = " + p + "YEAR AND TRK_PER = " + p + "PER AND TRK_VCHR_TYPE = " + p + "VCHR_TYPE AND TRK_VCHR_NO = " + p + "NO)";
        }

        /// <summary>" WHERE cond", and the caller's search expression when one is given.</summary>
        public static string Where(string cond, string search)
        {
            return " WHERE " + cond + (string.IsNullOrEmpty(search) ? "" : " AND (" + search + ")");
        }

        /// <summary>A document's key over the columns of prefix p.</summary>
        public static string Key(string p)
        {
            return p + "CO_CODE = @0 AND " + p + "SITE_CODE = @1 AND " + p + "YEAR = @2 AND " + p + "PER = @3 AND " + p + "NO = @4";
        }

        public static object[] Args(string no, string co, string site, string year, object per, params object[] more)
        {
            return new object[] { co, site, year, per, no }.Concat(more).ToArray();
        }

        /// <summary>The key columns of prefix p, then more.</summary>
        public static string[] Keys(string p, params string[] more)
        {
            return new[] { p + "CO_CODE", p + "SITE_CODE", p + "YEAR", p + "PER", p + "NO" }.Concat(more).ToArray();
        }
    }
}
