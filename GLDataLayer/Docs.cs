using System;
using System.Linq;
using iSherp_Core;

namespace GLDataLayer
{
    /// <summary>
    /// What bills, receipts, knock-off and reconciliation share. A document's key is company, site, year, period and
    /// number (prefix + CO_CODE, SITE_CODE, YEAR, PER, NO), and a type column where one is named; a document that posted
    /// names its voucher in prefix + VCHR_TYPE and VCHR_NO.
    /// </summary>
    static class Docs
    {
        /// <summary>A line's currency: its own, else the base currency of its company and site.</summary>
        public const string Curr = "IFNULL(VD_FC_CODE, (SELECT PAR_BASE_CURR FROM GL_PARAMETER WHERE PAR_CO_CODE = VD_CO_CODE AND PAR_SITE_CODE = VD_SITE_CODE))";

        /// <summary>" WHERE" the key of prefix p is @0 … @4, and column p + type is @5 when a type is named.</summary>
        public static string Key(string p, string type = null)
        {
            return " WHERE " + string.Join(" AND ", Keys(p, type == null ? new string[0] : new[] { type }).Select((c, i) => c + " = @" + i));
        }

        /// <summary>The key columns of prefix p, and the others named.</summary>
        public static string[] Keys(string p, params string[] more)
        {
            return new[] { "CO_CODE", "SITE_CODE", "YEAR", "PER", "NO" }.Concat(more).Select(c => p + c).ToArray();
        }

        /// <summary>Each column p + c equals q + c.</summary>
        public static string Same(string p, string q, params string[] cols)
        {
            return string.Join(" AND ", cols.Select(c => p + c + " = " + q + c));
        }

        /// <summary>The voucher (v "VM_") or its lines (v "VD_") that a document of prefix p posted.</summary>
        public static string Posted(string p, string v)
        {
            return Same(p, v, "CO_CODE", "SITE_CODE", "YEAR", "PER", "VCHR_TYPE") + " AND " + v + "NO = " + p + "VCHR_NO";
        }

        public static Envelope Select(string table, string p, string type, params object[] key)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + Key(p, type) + " ORDER BY rowid", key);
        }

        public static int Delete(string table, string p, string type, params object[] key)
        {
            return SqlHelper.Execute("DELETE FROM " + table + Key(p, type), key);
        }

        /// <summary>True when the query "SELECT COUNT(*) FROM " + from finds a row.</summary>
        public static bool Any(string from, params object[] args)
        {
            return Convert.ToInt64(SqlHelper.Scalar("SELECT COUNT(*) FROM " + from, args)) > 0;
        }

        /// <summary>
        /// The next free number of document type docType (column p + type), with the prefix, in the company, site and year,
        /// and in the period unless it is null (numbering per year).
        /// </summary>
        public static string Next(string table, string p, string type, string prefix, string co, string site, string year, object per, string docType)
        {
            return SqlHelper.NextCode(table, p + "NO", prefix, p + "CO_CODE = @0 AND " + p + "SITE_CODE = @1 AND " + p + "YEAR = @2 AND "
                + p + type + " = @3" + (per == null ? "" : " AND " + p + "PER = @4"), co, site, year, docType, per);
        }
    }
}
