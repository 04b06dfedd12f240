using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using syveVia_Core;
using syveVia_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Look-ups, explorers, summaries and copies over the ledger (see Ledger), in the session's company.</summary>
    public class Voucher_DL : IDBVoucher
    {
        /// <summary>The users of voucher type Vchr_code with the level at which each verifies.</summary>
        public IEnvelope GetVerifyLvl(string Vchr_code)
        {
            return SqlHelper.Query("GL_VCHRTYPEUSER", "SELECT * FROM GL_VCHRTYPEUSER WHERE VTU_CO_CODE = @0 AND VTU_VCHRTYPE = @1 ORDER BY VTU_VERLVL",
                UXUtilities.CompanyCode, Vchr_code);
        }

        /// <summary>Writes the vouchers back: headers from the master, lines from the detail.</summary>
        public int ReInsert(IEnvelope _envelope)
        {
            return Ledger.Save(_envelope);
        }

        /// <summary>Deletes (into the deleted-voucher data) the type's vouchers whose year, period and number the rows hold.</summary>
        public int DelDataRec(IEnvelope _envelope, string Vchr_Type, string CompanyCode)
        {
            return Ledger.Each(_envelope, key => Ledger.Remove(Ledger.Where("VM", 5), CompanyCode, key[1], key[2], Vchr_Type, key[4]));
        }

        /// <summary>The voucher of that number in the year, whatever its period.</summary>
        public IEnvelope RecDataExist(string Vchr_Type, string CompanyCode, string Year, string VchrNum)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER WHERE VM_VCHR_TYPE = @0 AND VM_CO_CODE = @1 AND VM_YEAR = @2 AND VM_NO = @3",
                Vchr_Type, CompanyCode, Year, VchrNum);
        }

        /// <summary>The periods of year (period per alone unless null).</summary>
        internal static iSherp_Core.Envelope Periods(string year, decimal? per)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = IFNULL(@2, CP_PER) "
                + "ORDER BY CP_PER", UXUtilities.CompanyCode, year, per);
        }

        public IEnvelope PeriodName(int per)
        {
            return Periods(UXUtilities.Curr_Year, per);
        }

        public IEnvelope PeriodBind()
        {
            return Periods(UXUtilities.Curr_Year, null);
        }

        public IEnvelope GetPeriod(string Year)
        {
            return Periods(Year, null);
        }

        public IEnvelope YearBind()
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 ORDER BY CAL_CODE", UXUtilities.CompanyCode);
        }

        /// <summary>The type's default vouchers, to be entered again.</summary>
        public IEnvelope RecurringData(string Vchr_Type, string CompanyCode)
        {
            return VoucherEntry.Defaults(CompanyCode, Vchr_Type, null);
        }

        /// <summary>The chart's levels (LVL 1 to the parameters' PAR_NO_OF_LVL).</summary>
        public IEnvelope CALevelBind()
        {
            return SqlHelper.Query("GL_PARAMETER", "WITH RECURSIVE L(LVL) AS (SELECT 1 UNION ALL SELECT LVL + 1 FROM L WHERE LVL < (SELECT PAR_NO_OF_LVL "
                + "FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1)) SELECT LVL FROM L", UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>The accounts of the chart's first level: codes as wide as level 1.</summary>
        public IEnvelope TopChartOfAccount()
        {
            return SqlHelper.Query("GL_COA", "SELECT * FROM GL_COA WHERE COA_CO_CODE = @0 AND length(COA_CODE) = (SELECT PAR_LVL1_SIZE FROM GL_PARAMETER "
                + "WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1) ORDER BY COA_CODE", UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>
        /// The lines of the year and period's live vouchers (of the type unless empty), an account's lines summed per
        /// voucher; with Grplvl, accounts are taken at chart level `level` (their code cut to its width). DebFrst
        /// puts each voucher's debit lines first.
        /// </summary>
        public IEnvelope RptVoucherExplorerData(bool DebFrst, bool Grplvl, string level, string Year, int Per, string _Vouchertype, string SearchExpression, object[] objList)
        {
            string acc = Grplvl ? "substr(VD_ACC_CODE, 1, @4)" : "VD_ACC_CODE";
            return Ledger.Search("GL_VCHRDETAIL", "SELECT VM_VCHR_TYPE, VM_NO, VM_DT, VM_DESC, " + acc + " AS VD_ACC_CODE, MIN(VD_SEQ) AS VD_SEQ, "
                + "TOTAL(VD_DEBIT) AS VD_DEBIT, TOTAL(VD_CREDIT) AS VD_CREDIT FROM " + Ledger.Lines + Ledger.Where("VM", 3)
                + " AND VM_VCHR_TYPE = IFNULL(NULLIF(@3, ''), VM_VCHR_TYPE) AND VM_DELETED = '0' GROUP BY VM_VCHR_TYPE, VM_NO, " + acc,
                SearchExpression, objList, "VM_VCHR_TYPE, length(VM_NO), VM_NO, " + (DebFrst ? "VD_DEBIT = 0, " : "") + "VD_SEQ", 0, 0,
                UXUtilities.CompanyCode, Year, Per, _Vouchertype, Grplvl ? Width(int.Parse(level)) : 0);
        }

        /// <summary>The width of account codes at chart level: the parameters' sizes of levels 1 to level.</summary>
        static int Width(int level)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT " + string.Join(" + ", Enumerable.Range(1, level).Select(i => "IFNULL(PAR_LVL" + i + "_SIZE, 0)"))
                + " FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1", UXUtilities.CompanyCode, UXUtilities.SiteCode));
        }

        public IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period)
        {
            return Ledger.MasterDetail(VchrType, VchrNo, Year, Period);
        }

        public IEnvelope GetVoucherMaster(string VchrType, string VchrNo, string Year, int Period)
        {
            return Ledger.Find("GL_VCHRMASTER", "VM", UXUtilities.CompanyCode, Year, Period, VchrType, VchrNo);
        }

        /// <summary>The session year's vouchers of type code in period per.</summary>
        public IEnvelope GetVchrs(string code, int per)
        {
            return Ledger.Find("GL_VCHRMASTER", "VM", UXUtilities.CompanyCode, UXUtilities.Curr_Year, per, code);
        }

        /// <summary>
        /// A page of each account's posted debits, credits and BALANCE (debit less credit) at a company's site, in
        /// year (all years when null), with its title.
        /// </summary>
        static IEnvelope Summary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex, string Year)
        {
            return Ledger.Search("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, COA_TITLE, TOTAL(VD_DEBIT) AS VD_DEBIT, TOTAL(VD_CREDIT) AS VD_CREDIT, "
                + "TOTAL(VD_DEBIT) - TOTAL(VD_CREDIT) AS BALANCE FROM " + Ledger.Lines + " LEFT JOIN GL_COA ON COA_CO_CODE = VD_CO_CODE AND COA_CODE = VD_ACC_CODE "
                + "WHERE VM_CO_CODE = @0 AND VM_SITE_CODE = @1 AND VM_YEAR = IFNULL(@2, VM_YEAR) AND VM_DELETED = '0' AND VM_PST_TAG = '1' GROUP BY VD_ACC_CODE",
                SearchExpression, objList, "VD_ACC_CODE", intPgIndex, intPgCount, CompanyCode, SiteCode, Year);
        }

        public IEnvelope GetAccountSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex, string Year)
        {
            return Summary(SearchExpression, objList, CompanyCode, SiteCode, intPgCount, intPgIndex, Year);
        }

        public IEnvelope GetBalanceSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex)
        {
            return Summary(SearchExpression, objList, CompanyCode, SiteCode, intPgCount, intPgIndex, null);
        }

        /// <summary>A page of the live vouchers' lines with their headers at a company's site.</summary>
        public IEnvelope GetVoucherDetail(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex)
        {
            return Ledger.Search("GL_VCHRDETAIL", "SELECT * FROM " + Ledger.Lines + " WHERE VM_CO_CODE = @0 AND VM_SITE_CODE = @1 AND VM_DELETED = '0'",
                SearchExpression, objList, "VM_YEAR, VM_PER, VM_VCHR_TYPE, length(VM_NO), VM_NO, VD_SEQ", intPgIndex, intPgCount, CompanyCode, SiteCode);
        }

        /// <summary>The next live voucher (by number) that the search selects; the detail counts all it selects.</summary>
        public IEnvelope CodeIncrement(string SearchExpression, object[] objList)
        {
            return Ledger.Search("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER WHERE VM_CO_CODE = @0 AND VM_DELETED = '0'", SearchExpression, objList,
                "length(VM_NO), VM_NO", 0, 1, UXUtilities.CompanyCode);
        }

        /// <summary>The previous live voucher (by number) that the search selects; the detail counts all it selects.</summary>
        public IEnvelope CodeDecrement(string SearchExpression, object[] objList)
        {
            return Ledger.Search("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER WHERE VM_CO_CODE = @0 AND VM_DELETED = '0'", SearchExpression, objList,
                "length(VM_NO) DESC, VM_NO DESC", 0, 1, UXUtilities.CompanyCode);
        }

        /// <summary>The deleted vouchers whose numbers the ledger has not used again.</summary>
        public IEnvelope rptListOfUnusedVchrs(string SearchExpression, object[] objList)
        {
            return Ledger.Search("GL_DELVCHRMASTER", "SELECT * FROM GL_DELVCHRMASTER WHERE VM_CO_CODE = @0 AND (VM_CO_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO) "
                + "NOT IN (SELECT VM_CO_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO FROM GL_VCHRMASTER)", SearchExpression, objList,
                "VM_VCHR_TYPE, VM_YEAR, VM_PER, length(VM_NO), VM_NO", 0, 0, UXUtilities.CompanyCode);
        }

        /// <summary>True when number vchrno is taken in either type at the site in the year and period.</summary>
        public bool CheckIfVoucherExist(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRMASTER" + Ledger.Where("VM", 3) + " AND VM_VCHR_TYPE IN (@3, @4) "
                + "AND VM_NO = @5 AND VM_SITE_CODE = @6", CoCode, Year, Per, FrmVchrTyp, ToVchrTyp, vchrno, SiteCode)) > 0;
        }

        /// <summary>
        /// Copies the headers (part "MASTER") or lines ("DETAIL") of the vouchers of type from whose numbers list
        /// (comma-separated) names into type to: as number no (each its own when null), in period newper, dated dt
        /// (each its own date when null), tagged posted and verified as given.
        /// </summary>
        static int Copy(string part, string from, string to, string list, string no, string co, string year, int per, int newper, DateTime? dt,
            string site, string posted, string verified)
        {
            string table = "GL_VCHR" + part, p = part == "MASTER" ? "VM" : "VD";
            Dictionary<string, string> set = new Dictionary<string, string> { { p + "_VCHR_TYPE", "@6" }, { p + "_NO", "IFNULL(@7, " + p + "_NO)" },
                { p + "_PER", "@8" }, { "VM_DT", "IFNULL(@9, VM_DT)" }, { "VM_PST_TAG", "@10" }, { "VM_VERIFIED", "@11" } };
            IEnumerable<string> cols = SqlHelper.Rows(SqlHelper.Query(table, "SELECT name FROM pragma_table_info(@0)", table)).Rows.Cast<DataRow>()
                .Select(r => (string)r[0]).Select(c => set.TryGetValue(c, out string v) ? v : c);
            return SqlHelper.Execute("INSERT INTO " + table + " SELECT " + string.Join(", ", cols) + " FROM " + table + Ledger.Where(p, 4)
                + " AND instr(',' || @4 || ',', ',' || " + p + "_NO || ',') > 0 AND " + p + "_SITE_CODE = @5",
                co, year, per, from, list, site, to, no, newper, dt, posted, verified);
        }

        public int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            return Copy("MASTER", FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, Per, null, SiteCode, posted, verified);
        }

        public int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified)
        {
            return Copy("MASTER", FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, newper, _CurrDt, SiteCode, posted, verified);
        }

        public int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            return Copy("DETAIL", FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, Per, null, SiteCode, posted, verified);
        }

        public int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified)
        {
            return Copy("DETAIL", FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, newper, _CurrDt, SiteCode, posted, verified);
        }

        /// <summary>Copies the headers of the vouchers vchrno lists (comma-separated) into type ToVchrTyp, keeping their numbers.</summary>
        public int CopyVouchers(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            return Copy("MASTER", FrmVchrTyp, ToVchrTyp, vchrno, null, CoCode, Year, Per, Per, null, SiteCode, posted, verified);
        }

        public int CopyVouchersDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            return Copy("DETAIL", FrmVchrTyp, ToVchrTyp, vchrno, null, CoCode, Year, Per, Per, null, SiteCode, posted, verified);
        }

        public IEnvelope GetAllCompanies()
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY ORDER BY CO_CODE");
        }

        /// <summary>The company's voucher types open to the user.</summary>
        public IEnvelope GetAllVoucherType(string UserId, string CoCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", VoucherType.UserTypes + " ORDER BY VT_CODE", CoCode, UserId);
        }

        public IEnvelope GetVoucherType(string UserId, string CoCode, string vchrtyp)
        {
            return SqlHelper.Query("GL_VCHRTYPE", VoucherType.UserTypes + " AND VT_CODE = @2", CoCode, UserId, vchrtyp);
        }

        /// <summary>A page of the company's voucher types open to the user, whose code and title hold the filters.</summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string user, string companycode)
        {
            return SqlHelper.Page("GL_VCHRTYPE", VoucherType.UserTypes + " AND instr(lower(VT_CODE), lower(@2)) > 0 AND instr(lower(IFNULL(VT_TITLE, '')), "
                + "lower(@3)) > 0 ORDER BY VT_CODE", PageIndex, PageSizeCount, companycode, user, FilterCode ?? "", FilterDesc ?? "");
        }

        /// <summary>The type's voucher headers in the year and period at the sites from FrSiteCode to ToSiteCode, deleted ones too.</summary>
        public IEnvelope GetVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            return GetVoucherMaster(null, null, VchrTyp, CoCode, Year, Per, FrSiteCode, ToSiteCode);
        }

        public IEnvelope GetNotDltdVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            return GetVoucherMaster("VM_DELETED = '0'", null, VchrTyp, CoCode, Year, Per, FrSiteCode, ToSiteCode);
        }

        public IEnvelope GetVoucherMaster(string SearchExpression, object[] objList, string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            return Ledger.Search("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER" + Ledger.Where("VM", 4) + " AND VM_SITE_CODE BETWEEN @4 AND @5",
                SearchExpression, objList, "VM_SITE_CODE, length(VM_NO), VM_NO", 0, 0, CoCode, Year, Per, VchrTyp, FrSiteCode, ToSiteCode);
        }
    }
}
