/*
 * Reads and writes budget lines in GL_BUDGET through SqlHelper, with each query filtered by
 * company and usually by site, year and budget type. Most public methods only choose arguments and
 * call one of four private helpers. Lines adds a fixed company, year, site and type filter, and
 * Last matches an earlier year's lines against a set of key tuples. Populate builds zero-amount
 * template lines, and Sequence finds the next BG_SEQ_NO. Parameters are positional, so @n refers
 * to the n-th argument passed, whatever order the placeholders appear in the SQL.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Budgets (GL_BUDGET): original (BG_TYPE 'O') and revised ('R') lines by account, cost centre or both.
    /// period is how the budget is kept (BG_PERIOD), month or period the period number (BG_PER); the yearly
    /// calls (…Yr, GetFullYear) take every period of the year. Look-ups of an earlier year and the
    /// auto-populated lines are for the current company and site.
    /// </summary>
    public class BudgetOriginal : IDBBudgetOriginal
    {
        /// <summary>
        /// Column names that Last uses as match keys; they must also be columns of any DataSet
        /// handed to the retrieval methods.
        /// </summary>
        const string Acc = "BG_ACC_CODE", CC = "BG_CC_CODE";

        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("GL_BUDGET", "SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = @0 ORDER BY BG_YEAR, BG_PER, BG_ACC_CODE, BG_SEQ_NO",
                UXUtilities.CompanyCode);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_BUDGET", _envelope);
        }

        /// <summary>Writes each line over the one with the same company, site, year, period, type, account and sequence number.</summary>
        public int Update(IEnvelope _envelope)
        {
            // BG_CC_CODE is not part of the key, so an update cannot tell apart two lines that
            // differ only by cost centre. BG_TYPE is part of it, so original and revised lines are
            // updated separately.
            return SqlHelper.Update("GL_BUDGET", _envelope, "BG_CO_CODE", "BG_SITE_CODE", "BG_YEAR", "BG_PER", "BG_TYPE", "BG_ACC_CODE", "BG_SEQ_NO");
        }

        /// <summary>The current company's lines of account Code.</summary>
        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("GL_BUDGET", "SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_ACC_CODE = @1 ORDER BY BG_YEAR, BG_PER, BG_SEQ_NO",
                UXUtilities.CompanyCode, Code);
        }

        /// <summary>Account AccCode's next line number in the current company, site and year.</summary>
        public string GetNextCode(string AccCode)
        {
            // A null period makes Sequence count the account's lines across every period of the
            // year.
            return Sequence(UXUtilities.CompanyCode, AccCode, null, UXUtilities.Curr_Year, UXUtilities.SiteCode);
        }

        /// <summary>Deletes the line of every budget type (original and revised) with this key.</summary>
        public int DeleteByCode(string company, string sitecode, string code, int period, string year, string seq_no)
        {
            // Arguments bind by position, so seq_no is @4 and period is @5 even though the period
            // parameter comes earlier in the signature.
            return SqlHelper.Execute("DELETE FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_SITE_CODE = @1 AND BG_ACC_CODE = @2 AND BG_YEAR = @3 "
                + "AND BG_SEQ_NO = @4 AND BG_PER = @5", company, sitecode, code, year, seq_no, period);
        }

        /// <summary>
        /// With no BG_PER filter, this removes the line with this sequence number from every period
        /// and every type of the year.
        /// </summary>
        public int DeleteByCodeYr(string company, string sitecode, string code, string year, string seq_no)
        {
            return SqlHelper.Execute("DELETE FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_SITE_CODE = @1 AND BG_ACC_CODE = @2 AND BG_YEAR = @3 "
                + "AND BG_SEQ_NO = @4", company, sitecode, code, year, seq_no);
        }

        public IEnvelope GetDataPeriodWise(string period, int month, string company, string year, string site, string bgttype)
        {
            return Lines("BG_PERIOD = @4 AND BG_PER = @5", company, year, site, bgttype, period, month);
        }

        public IEnvelope GetFullYear(string company, string year, string site, string bgttype)
        {
            // The condition "1" is always true, so the lines of every period are returned.
            return Lines("1", company, year, site, bgttype);
        }

        static IEnvelope Lines(string where, params object[] args)
        {
            return SqlHelper.Query("GL_BUDGET", "SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_YEAR = @1 AND BG_SITE_CODE = @2 AND BG_TYPE = @3 AND "
                + where + " ORDER BY BG_PER, BG_ACC_CODE, BG_CC_CODE, BG_SEQ_NO", args);
        }

        /// <summary>
        /// Returns last year's original lines for each account listed in the first table of _dsDet;
        /// the R variant and the CC variants differ only in type and key column.
        /// </summary>
        public IEnvelope LastBudgetRetrivalAccWiseO(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("O", period, month, preyear, _dsDet, Acc);
        }

        public IEnvelope LastBudgetRetrivalAccWiseR(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("R", period, month, preyear, _dsDet, Acc);
        }

        public IEnvelope LastBudgetRetrivalCCWiseO(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("O", period, month, preyear, _dsDet, CC);
        }

        public IEnvelope LastBudgetRetrivalCCWiseR(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("R", period, month, preyear, _dsDet, CC);
        }

        /// <summary>
        /// Each row's account and cost centre must match together, so a line matches only as a pair
        /// and not on either value alone.
        /// </summary>
        public IEnvelope GetAccCostBothWiseBudgetO(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("O", period, month, preyear, _dsDet, Acc, CC);
        }

        public IEnvelope GetAccCostBothWiseBudgetR(DataSet _dsDet, string period, int month, int preyear)
        {
            return Last("R", period, month, preyear, _dsDet, Acc, CC);
        }

        public IEnvelope LastBudgetRetrivalBothO(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode)
        {
            // Matches a single account and cost centre pair built from the arguments.
            return Last("O", period, month, preyear, new[] { new object[] { acccode, costcentrecode } }, new[] { Acc, CC });
        }

        public IEnvelope LastBudgetRetrivalBothR(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode)
        {
            return Last("R", period, month, preyear, new[] { new object[] { acccode, costcentrecode } }, new[] { Acc, CC });
        }

        static IEnvelope Last(string type, string period, int month, int preyear, DataSet ds, params string[] keys)
        {
            // Each row of the first table becomes one key tuple, holding its values in keys order.
            return Last(type, period, month, preyear, ds.Tables[0].Rows.Cast<DataRow>().Select(r => keys.Select(k => r[k]).ToArray()), keys);
        }

        /// <summary>The lines of type of year preyear, kept as period, for period month, whose keys match one of the sets.</summary>
        static IEnvelope Last(string type, string period, int month, int preyear, IEnumerable<object[]> sets, string[] keys)
        {
            // The fixed filters take @0 to @5, so every key value gets a placeholder after them.
            List<object> args = new List<object> { UXUtilities.CompanyCode, UXUtilities.SiteCode, preyear.ToString(), type, period, month };
            // Each value is added to args before its placeholder is named, so its number is
            // args.Count - 1. Example: with keys account and cost centre and two rows, the
            // conditions use @6 and @7, then @8 and @9. match must be built before args.ToArray
            // runs.
            string match = string.Concat(sets.Select(set => " OR (" + string.Join(" AND ", keys.Select((k, i) =>
            {
                args.Add(set[i]);
                return k + " = @" + (args.Count - 1);
            })) + ")"));
            // "(0" starts a false OR chain. An empty set of tuples therefore matches no line
            // rather than every line.
            return SqlHelper.Query("GL_BUDGET", "SELECT * FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_SITE_CODE = @1 AND BG_YEAR = @2 AND BG_TYPE = @3 "
                + "AND BG_PERIOD = @4 AND BG_PER = @5 AND (0" + match + ") ORDER BY BG_ACC_CODE, BG_CC_CODE, BG_SEQ_NO", args.ToArray());
        }

        /// <summary>
        /// Writes the lines of _dsDet (BG_ACC_CODE, BG_PER, BG_AMOUNT) as budget bgttype of company and year under cost
        /// centre ccode, each with the next sequence number; gives back that cost centre's lines there, with ccdesc.
        /// </summary>
        public IEnvelope CopyBudgetFromTo(DataSet _dsDet, string period, string ccode, string ccdesc, string company, string year, string bgttype)
        {
            string site = UXUtilities.SiteCode;
            // Sum forces every insert to run inside the transaction lambda. Each row's sequence
            // number is counted for its own account and BG_PER. The insert count that Transaction
            // returns is discarded.
            SqlHelper.Transaction(() => _dsDet.Tables[0].Rows.Cast<DataRow>().Sum(r => SqlHelper.Execute("INSERT INTO GL_BUDGET (BG_CO_CODE, "
                + "BG_SITE_CODE, BG_YEAR, BG_PERIOD, BG_PER, BG_TYPE, BG_SEQ_NO, BG_ACC_CODE, BG_CC_CODE, BG_AMOUNT) VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                company, site, year, period, r["BG_PER"], bgttype, Sequence(company, r["BG_ACC_CODE"], r["BG_PER"], year, site), r["BG_ACC_CODE"], ccode, r["BG_AMOUNT"])));
            // ccdesc is returned as a constant CC_DESC column. Every line of that cost centre in
            // the year and type comes back, not only the ones just inserted.
            return SqlHelper.Query("GL_BUDGET", "SELECT GL_BUDGET.*, @5 AS CC_DESC FROM GL_BUDGET WHERE BG_CO_CODE = @0 AND BG_SITE_CODE = @1 AND BG_YEAR = @2 "
                + "AND BG_TYPE = @3 AND BG_CC_CODE = @4 ORDER BY BG_PER, BG_ACC_CODE, BG_SEQ_NO", company, site, year, bgttype, ccode, ccdesc);
        }

        /// <summary>
        /// The Populate flags select the axes. This method uses accounts only, so every line gets
        /// ccode as its cost centre.
        /// </summary>
        public IEnvelope AutoPopulateBudgetAccRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, false, AccountCodeFr, AccountCodeTo, null, null);
        }

        public IEnvelope AutoPopulateBudgetAccAllW(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, false, null, null, null, null);
        }

        /// <summary>
        /// Cost centres only: the account columns of the added lines are null.
        /// </summary>
        public IEnvelope AutoPopulateBudgetCCRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, false, true, null, null, CCFr, CCTo);
        }

        public IEnvelope AutoPopulateBudgetCCAllW(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, false, true, null, null, null, null);
        }

        /// <summary>
        /// Accounts × cost centres. A null bound in either range leaves that axis unfiltered.
        /// </summary>
        public IEnvelope AutoPopulateBudgetBothRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo, string CCFr, string CCTo)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, true, AccountCodeFr, AccountCodeTo, CCFr, CCTo);
        }

        public IEnvelope AutoPopulateBudgetBothAccRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, true, AccountCodeFr, AccountCodeTo, null, null);
        }

        public IEnvelope AutoPopulateBudgetBothCCRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, true, null, null, CCFr, CCTo);
        }

        public IEnvelope AutoPopulateBudgetBothAll(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            return Populate(_dsDetails, period, ccode, ccdesc, true, true, null, null, null, null);
        }

        /// <summary>
        /// Adds to ds (table GL_BUDGET) a line at nil for each account (acc), each cost centre (cc) or each pair of
        /// them, in the ranges given (null: all); lines with no cost centre of their own take ccode and ccdesc.
        /// </summary>
        static IEnvelope Populate(DataSet ds, string period, string ccode, string ccdesc, bool acc, bool cc, string accFr, string accTo, string ccFr, string ccTo)
        {
            // The two derived tables are cross joined. A side that is not selected is a single row
            // of nulls, so it neither multiplies nor removes rows, and IFNULL then fills in ccode
            // and ccdesc. Example: 3 accounts and 2 cost centres give 6 lines. A range is applied
            // only when its lower bound is not null, and BETWEEN includes both ends.
            ds.Merge(SqlHelper.Rows(SqlHelper.Query("GL_BUDGET", "SELECT A.COA_CODE AS BG_ACC_CODE, A.COA_TITLE, IFNULL(C.CC_CODE, @2) AS BG_CC_CODE, "
                + "IFNULL(C.CC_DESC, @3) AS CC_DESC, @1 AS BG_PERIOD, 0.0 AS BG_AMOUNT FROM "
                + (acc ? "(SELECT COA_CODE, COA_TITLE FROM GL_COA WHERE COA_CO_CODE = @0 AND (@4 IS NULL OR COA_CODE BETWEEN @4 AND @5))"
                    : "(SELECT NULL AS COA_CODE, NULL AS COA_TITLE)") + " A, "
                + (cc ? "(SELECT CC_CODE, CC_DESC FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND (@6 IS NULL OR CC_CODE BETWEEN @6 AND @7))"
                    : "(SELECT NULL AS CC_CODE, NULL AS CC_DESC)") + " C ORDER BY A.COA_CODE, C.CC_CODE",
                UXUtilities.CompanyCode, period, ccode, ccdesc, accFr, accTo, ccFr, ccTo)));
            // The envelope wraps the caller's own DataSet, which Merge has changed in place.
            Envelope env = new Envelope();
            env.SetMaster(ds);
            return env;
        }

        /// <summary>A page of the current company's lines whose account code and title hold the filters.</summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            // SQLite's instr finds an empty string at position 1, so a null or empty filter
            // matches every line. The LEFT JOIN and IFNULL keep lines whose account has no chart
            // entry.
            return SqlHelper.Page("GL_BUDGET", "SELECT GL_BUDGET.*, COA_TITLE FROM GL_BUDGET LEFT JOIN GL_COA ON COA_CO_CODE = BG_CO_CODE AND COA_CODE = BG_ACC_CODE "
                + "WHERE BG_CO_CODE = @0 AND instr(lower(IFNULL(BG_ACC_CODE, '')), lower(@1)) > 0 AND instr(lower(IFNULL(COA_TITLE, '')), lower(@2)) > 0 "
                + "ORDER BY BG_YEAR, BG_PER, BG_ACC_CODE, BG_SEQ_NO", PageIndex, PageSizeCount, UXUtilities.CompanyCode, FilterCode ?? "", FilterDesc ?? "");
        }

        /// <summary>
        /// Numbers within one period, while GetSequenceNumberYr numbers across the whole year.
        /// </summary>
        public string GetSequenceNumber(string company, string accode, int period, string year, string sitecode)
        {
            return Sequence(company, accode, period, year, sitecode);
        }

        public string GetSequenceNumberYr(string company, string accode, string year, string sitecode)
        {
            return Sequence(company, accode, null, year, sitecode);
        }

        /// <summary>The account's next line number in the year, among the lines of period per (null: of every period).</summary>
        static string Sequence(string company, object accode, object per, string year, string sitecode)
        {
            // A null per makes the BG_PER condition true for every line. The empty string is
            // passed as the code prefix.
            return SqlHelper.NextCode("GL_BUDGET", "BG_SEQ_NO", "", "BG_CO_CODE = @0 AND BG_ACC_CODE = @1 AND BG_YEAR = @2 AND BG_SITE_CODE = @3 "
                + "AND (@4 IS NULL OR BG_PER = @4)", company, accode, year, sitecode, per);
        }

        public IEnvelope CheckRecordExists(string company, string accode, int period, string year, string type, string sitecode, string seqno)
        {
            // The extra placeholders follow the fixed four: @4 account, @5 sequence, @6 period.
            return Lines("BG_ACC_CODE = @4 AND BG_SEQ_NO = @5 AND BG_PER = @6", company, year, sitecode, type, accode, seqno, period);
        }

        public IEnvelope CheckRecordExistsYr(string company, string accode, string year, string type, string sitecode, string seqno)
        {
            return Lines("BG_ACC_CODE = @4 AND BG_SEQ_NO = @5", company, year, sitecode, type, accode, seqno);
        }

        public int UpdateBudgetEntry(string newacc_code, string newcc_code, string newana_code, string newana_code2, string newana_code3, string newana_code4,
            string newana_code5, decimal newalloc_amt, string oldacc_code, string oldcomp, decimal oldper, string oldyr, string oldtype, string oldseq, string oldsite)
        {
            // The old values select the line by its full key, while BG_PERIOD, BG_TYPE and the
            // year stay unchanged. Changing the account can make the new line share a sequence
            // number with an existing line of that account.
            return SqlHelper.Execute("UPDATE GL_BUDGET SET BG_ACC_CODE = @0, BG_CC_CODE = @1, BG_ANA1_CODE = @2, BG_ANA2_CODE = @3, BG_ANA3_CODE = @4, "
                + "BG_ANA4_CODE = @5, BG_ANA5_CODE = @6, BG_AMOUNT = @7 WHERE BG_ACC_CODE = @8 AND BG_CO_CODE = @9 AND BG_PER = @10 AND BG_YEAR = @11 "
                + "AND BG_TYPE = @12 AND BG_SEQ_NO = @13 AND BG_SITE_CODE = @14", newacc_code, newcc_code, newana_code, newana_code2, newana_code3,
                newana_code4, newana_code5, newalloc_amt, oldacc_code, oldcomp, oldper, oldyr, oldtype, oldseq, oldsite);
        }
    }
}
