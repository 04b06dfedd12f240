using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using iSherp_Core;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// The one ledger: voucher headers (GL_VCHRMASTER, VM_) and lines (GL_VCHRDETAIL, VD_). A voucher's
    /// key here is company, year, period, type and number: numbers are unique among a company's sites.
    /// </summary>
    internal static class Ledger
    {
        /// <summary>A line (VD_) of the voucher (VM_).</summary>
        internal const string On = "VM_CO_CODE = VD_CO_CODE AND VM_SITE_CODE = VD_SITE_CODE "
            + "AND VM_VCHR_TYPE = VD_VCHR_TYPE AND VM_YEAR = VD_YEAR AND VM_PER = VD_PER AND VM_NO = VD_NO";

        /// <summary>Lines with their voucher's header.</summary>
        internal const string Lines = "GL_VCHRDETAIL JOIN GL_VCHRMASTER ON " + On;

        static readonly string[] KeyColumns = { "CO_CODE", "YEAR", "PER", "VCHR_TYPE", "NO", "SITE_CODE" };

        /// <summary>The first n key columns of prefix p (company, year, period, type, number, site) equal @0, @1, ….</summary>
        internal static string Where(string p, int n)
        {
            return " WHERE " + string.Join(" AND ", KeyColumns.Take(n).Select((c, i) => p + "_" + c + " = @" + i));
        }

        /// <summary>The rows of table (prefix p) that the first key values select, in the order written.</summary>
        internal static Envelope Find(string table, string p, params object[] key)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + Where(p, key.Length) + " ORDER BY rowid", key);
        }

        /// <summary>The session's company, year and period.</summary>
        internal static object[] Session(params object[] more)
        {
            return new object[] { UXUtilities.CompanyCode, UXUtilities.Curr_Year, UXUtilities.Curr_Per }.Concat(more).ToArray();
        }

        /// <summary>The session period's vouchers that cond selects (its values @3, @4, … are more).</summary>
        internal static Envelope Current(string cond, params object[] more)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER" + Where("VM", 3) + cond + " ORDER BY rowid", Session(more));
        }

        /// <summary>The key of the voucher a header row (the envelope's first, unless given) holds.</summary>
        internal static object[] Key(IEnvelope env, DataRow r = null)
        {
            r = r ?? SqlHelper.Rows(env).Rows[0];
            return new[] { r["VM_CO_CODE"], r["VM_YEAR"], r["VM_PER"], r["VM_VCHR_TYPE"], r["VM_NO"] };
        }

        /// <summary>Runs write over the key of each voucher the envelope's master names, in one transaction.</summary>
        internal static int Each(IEnvelope env, Func<object[], int> write)
        {
            return SqlHelper.Transaction(() => SqlHelper.Rows(env).Rows.Cast<DataRow>().Sum(r => write(Key(env, r))));
        }

        /// <summary>Writes vouchers: headers from the master, lines from the detail.</summary>
        internal static int Save(IEnvelope env)
        {
            return SqlHelper.Transaction(() => SqlHelper.Insert("GL_VCHRMASTER", env) + SqlHelper.Insert("GL_VCHRDETAIL", env.GetDetail()));
        }

        /// <summary>Writes voucher headers posted and verified, as documents with no posting step of their own do.</summary>
        internal static int SavePosted(IEnvelope env)
        {
            DataTable dt = SqlHelper.Rows(env).Copy();
            foreach (string c in new[] { "VM_PST_TAG", "VM_VERIFIED" })
            {
                if (dt.Columns.Contains(c)) dt.Columns.Remove(c);
                dt.Columns.Add(c, typeof(string), "'1'");
            }
            return SqlHelper.Insert("GL_VCHRMASTER", dt);
        }

        /// <summary>" FROM" the headers (part "MASTER") or the lines ("DETAIL") of the vouchers that the clause where (over GL_VCHRMASTER) picks.</summary>
        static string Of(string part, string where)
        {
            return part == "MASTER" ? " FROM GL_VCHRMASTER" + where : " FROM GL_VCHRDETAIL WHERE EXISTS (SELECT 1 FROM GL_VCHRMASTER" + where + " AND " + On + ")";
        }

        /// <summary>Copies the headers (part "MASTER") or lines ("DETAIL") of the vouchers that where picks into the deleted-voucher data.</summary>
        internal static int Keep(string part, string where, params object[] args)
        {
            return SqlHelper.Execute("INSERT OR REPLACE INTO GL_DELVCHR" + part + " SELECT *" + Of(part, where), args);
        }

        /// <summary>Moves the headers or lines (part) of the vouchers that where picks into the deleted-voucher data: lines go first.</summary>
        internal static int Move(string part, string where, params object[] args)
        {
            return SqlHelper.Transaction(() =>
            {
                Keep(part, where, args);
                return SqlHelper.Execute("DELETE" + Of(part, where), args);
            });
        }

        /// <summary>Removes the vouchers that where picks, lines and headers, from the ledger; gives the headers removed.</summary>
        internal static int Drop(string where, params object[] args)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE" + Of("DETAIL", where), args);
                return SqlHelper.Execute("DELETE" + Of("MASTER", where), args);
            });
        }

        /// <summary>Deletes the vouchers that where picks: their lines and headers go into the deleted-voucher data; gives the headers moved.</summary>
        internal static int Remove(string where, params object[] args)
        {
            return SqlHelper.Transaction(() =>
            {
                Move("DETAIL", where, args);
                return Move("MASTER", where, args);
            });
        }

        /// <summary>
        /// Posts the vouchers the envelope names that are live, verified, not yet posted, balanced, and not
        /// dated on a closed date of the ledger; gives how many were posted.
        /// </summary>
        internal static int Post(IEnvelope env)
        {
            return Each(env, key => SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_PST_TAG = '1', VM_POSTEDWHEN = @5" + Where("VM", 5)
                + " AND VM_DELETED = '0' AND VM_VERIFIED = '1' AND VM_PST_TAG = '0' AND NOT EXISTS (SELECT 1 FROM GL_CLOSEDDATE "
                + "WHERE CD_CO_CODE = VM_CO_CODE AND date(CD_DATE) = date(VM_DT) AND CD_APP_CODE = 'GL') AND (SELECT ROUND(TOTAL(VD_DEBIT) - "
                + "TOTAL(VD_CREDIT), 4) FROM GL_VCHRDETAIL" + Where("VD", 5) + ") = 0", key.Concat(new object[] { DateTime.Now }).ToArray()));
        }

        /// <summary>Lines with their header for voucher number no of type in the company's year and period.</summary>
        internal static Envelope MasterDetail(string type, string no, string year, int per)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Lines + Where("VM", 5) + " ORDER BY VD_SEQ",
                UXUtilities.CompanyCode, year, per, type, no);
        }

        /// <summary>
        /// The rows of sql (its own values @0, @1, … are args) that search selects over objList's values,
        /// ordered; a zero-based page of them when pageSize is above 0 (the detail then the count of all).
        /// </summary>
        internal static Envelope Search(string table, string sql, string search, object[] objList, string order, int pageIndex, int pageSize, params object[] args)
        {
            objList = objList ?? new object[0];
            sql = "SELECT * FROM (" + Regex.Replace(sql, @"@(\d+)", m => "@" + (objList.Length + int.Parse(m.Groups[1].Value))) + ")"
                + SqlHelper.Where(search) + " ORDER BY " + order;
            object[] all = objList.Concat(args).ToArray();
            return pageSize > 0 ? SqlHelper.Page(table, sql, pageIndex, pageSize, all) : SqlHelper.Query(table, sql, all);
        }
    }
}
