using System.Linq;

namespace GLDataLayer.AR
{
    /// <summary>
    /// What the receivables classes share. A document's key is company @0, site @1, year @2, period @3 and
    /// number @4 (Docs.Key); GL_VCHRTRACK names the voucher a document posted, by its document type (TR_DOC_TYPE).
    /// </summary>
    static class Receivables
    {
        /// <summary>
        /// The live, posted ledger lines on customers' and suppliers' accounts (a party's code is its account),
        /// with the voucher's date and the party; VD_OPEN is what a line leaves open after its set-off (debit positive).
        /// </summary>
        public const string Lines = "(SELECT GL_VCHRDETAIL.*, VM_DT, VM_DESC, CS_CODE, CS_TITLE, CS_TYPE, VD_DEBIT - VD_CREDIT - "
            + "CASE WHEN VD_DEBIT > 0 THEN 1 ELSE -1 END * IFNULL(VD_SETOFF_AMT, 0) AS VD_OPEN FROM " + Ledger.Lines
            + " JOIN GL_CUSTSUPP ON CS_CO_CODE = VD_CO_CODE AND CS_CODE = VD_ACC_CODE WHERE VM_DELETED = '0' AND VM_PST_TAG = '1')";

        /// <summary>An invoice joined to the GL_VCHRTRACK row of the voucher it posted.</summary>
        public static readonly string Invoiced = "AR_INVMASTER JOIN GL_VCHRTRACK ON " + Docs.Same("TR_", "IM_", "CO_CODE", "SITE_CODE", "YEAR", "PER", "NO", "DOC_TYPE");

        /// <summary>The rows of a document table (column prefix p) with their customer's title.</summary>
        public static string WithTitle(string table, string p)
        {
            return "(SELECT " + table + ".*, CS_TITLE FROM " + table + " LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = " + p + "CO_CODE AND CS_CODE = " + p + "CS_CODE)";
        }

        /// <summary>The rows of a ledger table (prefix v, VM_ or VD_) with the GL_VCHRTRACK row of the document that posted their voucher.</summary>
        public static string Linked(string table, string v)
        {
            return "(SELECT " + table + ".*, GL_VCHRTRACK.* FROM GL_VCHRTRACK JOIN " + table + " ON " + Docs.Posted("TR_", v) + ")";
        }

        /// <summary>" WHERE cond", and the caller's search expression when one is given.</summary>
        public static string Where(string cond, string search)
        {
            return " WHERE " + cond + (string.IsNullOrEmpty(search) ? "" : " AND (" + search + ")");
        }

        public static object[] Args(string no, string co, string site, string year, object per, params object[] more)
        {
            return new object[] { co, site, year, per, no }.Concat(more).ToArray();
        }
    }
}
