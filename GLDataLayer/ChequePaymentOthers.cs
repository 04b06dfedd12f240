/*
 * Reads and writes the cheque-payment tables (the cheque with its detail, withholding-tax,
 * sales-tax, advice and reference rows), the voucher lines behind each cheque, suppliers' yearly
 * withholding-tax totals and knock-off records, each call being one SQL statement through
 * SqlHelper. A cheque's rows share one key of company, year, bank, voucher type and serial, built
 * by ChqKey and Keys. Its voucher is keyed by company, year, period, type and number through
 * VchKey. The cheque reaches its voucher through CHQ_PER and CHQ_VCHR_NO. Ledger queries read only
 * lines of live, posted vouchers, so cancelling or deleting a voucher by marking it deleted takes
 * it out of bank balances and knock-off lists. Callers supply the order of steps for saving,
 * editing and cancelling; these methods only run the statements.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Cheque payments to other parties: the cheque (GL_CHEQUE) with its detail, withholding-tax, sales-tax,
    /// advice and reference rows, its voucher in the ledger, the suppliers' running withholding-tax totals
    /// (GL_SUPPWHT) and the knock-off of its lines (GL_TRACKKNOCKOFF). The cheque screen's settings are
    /// preferences of program CHQ: ALLOWTRANS, WHTCHECK, PARTYHEAD, RATETYPE, DECIMALS, CCVIS1, CCVIS2.
    /// </summary>
    public class ChequePaymentOthers : IDBChequePaymentOthers
    {
        /// <summary>
        /// Program code under which the cheque screen's preferences are stored in GL_PREFMASTER and
        /// GL_PREFDETAIL; Pref and PrefRows both read under it.
        /// </summary>
        const string Prg = "CHQ";

        /// <summary>Lines of the live, posted vouchers.</summary>
        const string Posted = Ledger.Lines + " AND VM_DELETED = '0' AND VM_PST_TAG = '1'";

        /// <summary>The cheque's key in a table of prefix p: company, year, bank, voucher type and serial as @0..@4.</summary>
        static string ChqKey(string p)
        {
            // Callers must pass arguments in exactly this order (company, year, bank, type,
            // serial), and the public methods below reorder their own parameters to fit, e.g.
            // GetEditChequeDetails takes the serial before the type but passes it last.
            return p + "CO_CODE = @0 AND " + p + "YEAR = @1 AND " + p + "BANK_CODE = @2 AND " + p + "VCHR_TYPE = @3 AND " + p + "NO = @4";
        }

        /// <summary>
        /// Builds the key column names for SqlHelper.Update: the five cheque key columns with
        /// prefix p, then any extra columns, e.g. Keys("CQD_", "CQD_SEQ") gives CQD_CO_CODE,
        /// CQD_YEAR, CQD_BANK_CODE, CQD_VCHR_TYPE, CQD_NO, CQD_SEQ.
        /// </summary>
        static string[] Keys(string p, params string[] more)
        {
            return new[] { "CO_CODE", "YEAR", "BANK_CODE", "VCHR_TYPE", "NO" }.Select(k => p + k).Concat(more).ToArray();
        }

        /// <summary>
        /// Reads every row of a cheque-child table (or the cheque itself) that carries the cheque's
        /// key; the table name goes into both the query and the envelope.
        /// </summary>
        static Envelope ChqRows(string table, string p, string co, string year, string bank, string type, decimal no)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + " WHERE " + ChqKey(p), co, year, bank, type, no);
        }

        static int ChqDelete(string table, string p, string co, string year, string bank, string type, decimal no, string cond = "", object arg = null)
        {
            return SqlHelper.Execute("DELETE FROM " + table + " WHERE " + ChqKey(p) + cond, co, year, bank, type, no, arg);
        }

        /// <summary>A voucher's key in GL_VCHRMASTER (p VM_) or GL_VCHRDETAIL (VD_): company, year, period, type and number as @0..@4.</summary>
        static string VchKey(string p)
        {
            // The same parameter order holds as in ChqKey: company, year, period, type, number.
            // Callers whose own parameters come in another order, such as
            // GetReconciledEntriesCount, rearrange them when passing them on.
            return p + "CO_CODE = @0 AND " + p + "YEAR = @1 AND " + p + "PER = @2 AND " + p + "VCHR_TYPE = @3 AND " + p + "NO = @4";
        }

        /// <summary>Writes the rows into table with column set to value.</summary>
        static int InsertWith(string table, IEnvelope env, string column, string value)
        {
            // Takes the envelope's rows as a DataTable, so a line kind can be stamped on them
            // before they are inserted.
            DataTable dt = SqlHelper.Rows(env);
            // The column is added when missing, so the caller's envelope does not have to carry
            // it.
            if (!dt.Columns.Contains(column)) dt.Columns.Add(column, typeof(string));
            foreach (DataRow r in dt.Rows) r[column] = value;
            return SqlHelper.Insert(table, dt);
        }

        static decimal Dec(string sql, params object[] args)
        {
            // Returns 0 for a null result or DBNull, so MAX or SUM over no rows gives 0 rather
            // than failing. CreateMaxChq therefore starts a year at 1, and GetMaxSerialNo returns
            // 0 when there is no knock-off.
            return Convert.ToDecimal(SqlHelper.Scalar(sql, args) is object v && v != DBNull.Value ? v : 0m);
        }

        static string Pref(string property)
        {
            // Reads a single cheque preference through Company_DL, with the last two arguments
            // left null.
            return new Company_DL().GetPref(property, Prg, null, null);
        }

        /// <summary>The cheque program's preferences (only property when given) with the current company and site's values.</summary>
        static Envelope PrefRows(string property)
        {
            // LEFT JOIN plus IFNULL lets the current company and site's PD_VALUE override the
            // master default PM_VALUE, and the result keeps the name PD_VALUE either way. A null
            // property matches every property, since IFNULL(@3, PM_PROPERTY_CODE) then compares
            // the column with itself.
            return SqlHelper.Query("GL_PREFMASTER", "SELECT PM_PROPERTY_CODE, PM_DESC, IFNULL(PD_VALUE, PM_VALUE) AS PD_VALUE FROM GL_PREFMASTER "
                + "LEFT JOIN GL_PREFDETAIL ON PD_PROPERTY_CODE = PM_PROPERTY_CODE AND PD_PRG_CODE = PM_PRG_CODE AND PD_CO_CODE = @0 "
                + "AND PD_SITE_CODE = @1 WHERE PM_PRG_CODE = @2 AND PM_PROPERTY_CODE = IFNULL(@3, PM_PROPERTY_CODE)",
                UXUtilities.CompanyCode, UXUtilities.SiteCode, Prg, property);
        }

        /// <summary>Supplier code of company co (else the current one), with its marked withholding tax.</summary>
        static Envelope Supplier(string columns, string co, string code)
        {
            // LEFT JOIN keeps a supplier with no withholding tax, whose WT_ columns then come back
            // null. The columns string is spliced into the SQL text as is.
            return SqlHelper.Query("GL_CUSTSUPP", "SELECT " + columns + " FROM GL_CUSTSUPP LEFT JOIN GL_WHTAX ON WT_CO_CODE = CS_CO_CODE "
                + "AND WT_CODE = CS_WHT_CODE WHERE CS_CO_CODE = @0 AND CS_CODE = @1", co ?? UXUtilities.CompanyCode, code);
        }

        static Envelope WhTax(string columns, string code)
        {
            // A null code matches every tax type of the current company. A given code returns at
            // most that code's rows, ordered by WT_CODE.
            return SqlHelper.Query("GL_WHTAX", "SELECT " + columns + " FROM GL_WHTAX WHERE WT_CO_CODE = @0 AND IFNULL(@1, WT_CODE) = WT_CODE ORDER BY WT_CODE",
                UXUtilities.CompanyCode, code);
        }

        static Envelope SuppWht(string co, string supp, string year, string type)
        {
            // Reads the supplier's running total for one tax type and year, the row kept by
            // UpdateSuppWHT.
            return SqlHelper.Query("GL_SUPPWHT", "SELECT * FROM GL_SUPPWHT WHERE SW_CO_CODE = @0 AND SW_SUPP_CODE = @1 AND SW_YEAR = @2 AND SW_WHT_CODE = @3",
                co, supp, year, type);
        }

        /// <summary>The movement (debit less credit) of bank's account on the live, posted ledger lines that meet cond.</summary>
        static decimal BankSum(string co, string bank, string currency, string cond, params object[] args)
        {
            // The bank's account code is looked up from GL_BANK inside the query. Lines with no
            // currency code count toward any requested currency, because IFNULL(VD_FC_CODE, @2) =
            // @2 holds for them. Extra conditions use @3 onward, since args are appended after
            // company, bank and currency. Example: posted lines of 500 debit and 200 credit on the
            // bank's account give 300.
            return Dec("SELECT SUM(VD_DEBIT - VD_CREDIT) FROM " + Posted + " WHERE VD_CO_CODE = @0 AND VD_ACC_CODE = (SELECT BK_ACC_CODE "
                + "FROM GL_BANK WHERE BK_CO_CODE = @0 AND BK_CODE = @1) AND IFNULL(VD_FC_CODE, @2) = @2" + cond,
                new object[] { co, bank, currency }.Concat(args).ToArray());
        }

        /// <summary>The account's open lines on side (VD_DEBIT or VD_CREDIT) in the currency and site range, with what is left to set off.</summary>
        static Envelope KnockOff(string side, string acc, string co, string curr, string siteFrom, string siteTo)
        {
            // VD_BALANCE is the side's amount less what is already set off; lines fully set off
            // are dropped, and the rest come oldest first by voucher date, then number and
            // sequence. Example: a 1000 credit with 400 set off shows a balance of 600; with 1000
            // set off it is not returned.
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.*, CAST(" + side + " - IFNULL(VD_SETOFF_AMT, 0) AS REAL) AS VD_BALANCE FROM " + Posted
                + " WHERE VD_CO_CODE = @0 AND VD_ACC_CODE = @1 AND IFNULL(VD_FC_CODE, @2) = @2 AND VD_SITE_CODE BETWEEN @3 AND @4 AND "
                + side + " - IFNULL(VD_SETOFF_AMT, 0) > 0 ORDER BY VM_DT, VD_NO, VD_SEQ", co, acc, curr, siteFrom, siteTo);
        }

        /// <summary>Takes setoff back from the set-off of a line on side (VD_DEBIT or VD_CREDIT) of account code.</summary>
        static int SetOffEdit(string side, string year, int period, string co, string type, string no, decimal seq, string code, decimal setoff)
        {
            // Subtracts rather than sets, so taking back 250 from a line set off by 650 leaves
            // 400. Restricting to side > 0 touches only the line on the requested side, and a
            // missing set-off counts as 0.
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = IFNULL(VD_SETOFF_AMT, 0) - @7 WHERE " + VchKey("VD_")
                + " AND VD_SEQ = @5 AND VD_ACC_CODE = @6 AND " + side + " > 0", co, year, period, type, no, seq, code, setoff);
        }

        /// <summary>The lines of kind (VD_LINE_TYPE) of the voucher of the company's cheque serial no, with their account and cost centre.</summary>
        static Envelope LinesOfKind(string kind, string co, string year, decimal per, decimal no, string type)
        {
            // Finds the voucher through the cheque row (CHQ_VCHR_NO and CHQ_PER), so callers give
            // the cheque serial, not the voucher number. The kind is the VD_LINE_TYPE stamped by
            // the Create*VchrDetail methods: B bank, P payee, W withholding tax, S sales tax.
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.*, COA_TITLE, CC_DESC FROM GL_VCHRDETAIL JOIN GL_CHEQUE ON CHQ_CO_CODE = VD_CO_CODE "
                + "AND CHQ_YEAR = VD_YEAR AND CHQ_PER = VD_PER AND CHQ_VCHR_TYPE = VD_VCHR_TYPE AND CHQ_VCHR_NO = VD_NO "
                + "LEFT JOIN GL_COA ON COA_CO_CODE = VD_CO_CODE AND COA_CODE = VD_ACC_CODE LEFT JOIN GL_COSTCENTER ON CC_CO_CODE = VD_CO_CODE "
                + "AND CC_CODE = VD_CC_CODE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_PER = @2 AND CHQ_NO = @3 AND CHQ_VCHR_TYPE = @4 "
                + "AND VD_LINE_TYPE = @5 ORDER BY VD_SEQ", co, year, per, no, type, kind);
        }

        /// <summary>Marks the voucher deleted: it leaves the ledger.</summary>
        static int MarkDeleted(string co, string year, int per, string type, string no)
        {
            // The header row stays in GL_VCHRMASTER; only the flag changes, and with VM_DELETED
            // '1' its lines no longer meet the Posted filter.
            return SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_DELETED = '1' WHERE " + VchKey("VM_"), co, year, per, type, no);
        }

        /// <summary>
        /// The interface's update and create of a cheque go to the GL_CHEQUE methods below.
        /// </summary>
        public int Update(IEnvelope _envelope)
        {
            return UpdateCheque(_envelope);
        }

        public int Create(IEnvelope _envelope)
        {
            return CreateCheque(_envelope);
        }

        public IEnvelope GetallRecords()
        {
            // Every year's cheques of the current company, ordered by year and then serial.
            return SqlHelper.Query("GL_CHEQUE", "SELECT * FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 ORDER BY CHQ_YEAR, CHQ_NO", UXUtilities.CompanyCode);
        }

        /// <summary>The current company and year's cheque of serial Code.</summary>
        public IEnvelope GetDataByCode(string Code)
        {
            // Matches on serial only within the current company and year, so cheques of different
            // banks or types that share a serial all come back.
            return SqlHelper.Query("GL_CHEQUE", "SELECT * FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_NO = @2",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year, Code);
        }

        public int DeleteByCode(string Code)
        {
            // Deletes every current-year cheque with that serial, whatever its bank or type; child
            // rows and the voucher are left in place.
            return SqlHelper.Execute("DELETE FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_NO = @2",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year, Code);
        }

        public IEnvelope GetVoucherType()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 ORDER BY VT_CODE", UXUtilities.CompanyCode);
        }

        public IEnvelope GetVoucherTypeByCode(string vouchercode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1", UXUtilities.CompanyCode, vouchercode);
        }

        public IEnvelope GetVoucherTypeUserWise(string user, string company)
        {
            // VoucherType.UserTypes is given the company as @0 and the user as @1.
            return SqlHelper.Query("GL_VCHRTYPE", VoucherType.UserTypes + " ORDER BY VT_CODE", company, user);
        }

        /// <summary>"0" when user may not use (nor edit) vouchers of the type, else the number of grants.</summary>
        public string CheckifUserEditAuthorize(string ls_ChqVchrType, string user)
        {
            // The count comes back as a string; "0" means no GL_VCHRTYPEUSER row grants the type
            // to the user in the current company.
            return Convert.ToString(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRTYPEUSER WHERE VTU_CO_CODE = @0 AND VTU_VCHRTYPE = @1 AND VTU_USR_ID = @2",
                UXUtilities.CompanyCode, ls_ChqVchrType, user));
        }

        /// <summary>Whether vouchers of the type have a financial effect.</summary>
        public string GetVchFinInforCancel(string ls_ChqVchrType)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT VT_FIN_EFFECT FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1",
                UXUtilities.CompanyCode, ls_ChqVchrType));
        }

        /// <summary>The banks whose account is one of the voucher type's accounts.</summary>
        public IEnvelope GetBankAccVchTypeWise(string vchrtype, string company)
        {
            return SqlHelper.Query("GL_BANK", "SELECT GL_BANK.* FROM GL_BANK JOIN GL_VCHRTYPEDRCR ON VTD_CO_CODE = BK_CO_CODE AND VTD_ACC_CODE = BK_ACC_CODE "
                + "WHERE BK_CO_CODE = @0 AND VTD_VCHRTYPE = @1 ORDER BY BK_CODE", company, vchrtype);
        }

        /// <summary>The bank's last cheque number.</summary>
        public string GetMaximumCheque(string cocode, string bank_code)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT BK_LAST_CHQ FROM GL_BANK WHERE BK_CO_CODE = @0 AND BK_CODE = @1", cocode, bank_code));
        }

        /// <summary>Sets the bank's last cheque number.</summary>
        public int UpdateBankAccount(string company, string bank, string lastchq)
        {
            return SqlHelper.Execute("UPDATE GL_BANK SET BK_LAST_CHQ = @2 WHERE BK_CO_CODE = @0 AND BK_CODE = @1", company, bank, lastchq);
        }

        /// <summary>True when the bank has issued cheque number chequeno.</summary>
        public bool CheckifDuplcateCheque(string company, string bankcode, string chequeno)
        {
            // Counts across every year and voucher type of the bank, so a bank cheque number
            // already used in any earlier year is reported as a duplicate.
            return Dec("SELECT COUNT(*) FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_BANK_CODE = @1 AND CHQ_BANK_CHQ_NO = @2", company, bankcode, chequeno) > 0;
        }

        /// <summary>The bank's allowance for a negative balance (BK_ALLOW_NEG) on account acc.</summary>
        public IEnvelope IsAllowNegative(string company, string acc)
        {
            return SqlHelper.Query("GL_BANK", "SELECT BK_CODE, BK_ALLOW_NEG FROM GL_BANK WHERE BK_CO_CODE = @0 AND BK_ACC_CODE = @1", company, acc);
        }

        /// <summary>The latest date of the period's vouchers of the type.</summary>
        public string GetMaximumVoucherDate(string co_code, string chq_vchr_type, string chq_year, int chq_per)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MAX(VM_DT) FROM GL_VCHRMASTER WHERE VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1 AND VM_YEAR = @2 AND VM_PER = @3",
                co_code, chq_vchr_type, chq_year, chq_per));
        }

        public string GetMaximumVoucherNoByPeriod(string company, string vchrtype, string year, int period)
        {
            // VoucherEntry.Next is called with an empty prefix and the period; the by-year variant
            // below passes null for the period instead.
            return VoucherEntry.Next("", company, vchrtype, year, period);
        }

        public string GetMaximumVoucherNoByYear(string company, string vchrtype, string year)
        {
            return VoucherEntry.Next("", company, vchrtype, year, null);
        }

        /// <summary>The next number in the period among those that start with the day (dd) of date.</summary>
        public string GetMaximumVoucherNoByDate(string company, string vchrtype, string year, int period, DateTime? date)
        {
            // A null date formats to an empty string, so the call then behaves like
            // GetMaximumVoucherNoByPeriod. Otherwise the day, e.g. "07", becomes the prefix.
            return VoucherEntry.Next(string.Format("{0:dd}", date), company, vchrtype, year, period);
        }

        public string GetMaximumVoucherNoAnyway(string company, string vchrtype)
        {
            // Looks across all years and periods of the company's voucher type, with an empty
            // prefix.
            return SqlHelper.NextCode("GL_VCHRMASTER", "VM_NO", "", "VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1", company, vchrtype);
        }

        public bool CheckIfVoucherExist(string company, string site, string year, int period, string vchrtype, string vchrno)
        {
            // Site is the sixth argument @5, after the five voucher-key values.
            return Dec("SELECT COUNT(*) FROM GL_VCHRMASTER WHERE " + VchKey("VM_") + " AND VM_SITE_CODE = @5", company, year, period, vchrtype, vchrno, site) > 0;
        }

        public IEnvelope GetSupplierbyCode(string Code)
        {
            return new Customer_DL().ByCode(Code);
        }

        public IEnvelope IsSTSP(string company, string supplier)
        {
            return Supplier("CS_STSP", company, supplier);
        }

        public IEnvelope GetSupplierRent(string code)
        {
            return Supplier("CS_RENT", null, code);
        }

        public IEnvelope GetMarkedWhtRate(string supplier)
        {
            return Supplier("WT_CODE, WT_RATE", null, supplier);
        }

        /// <summary>The supplier's withholding tax with the account its tax is credited to.</summary>
        public IEnvelope GetCreditAccountWHT(string Supplier, string company)
        {
            return ChequePaymentOthers.Supplier("WT_CODE, WT_RATE, WT_ACC_CODE", company, Supplier);
        }

        public IEnvelope GetSupplierWhtType()
        {
            return WhTax("*", null);
        }

        public IEnvelope GetSupplierWhtRate(string whtType)
        {
            return WhTax("WT_CODE, WT_RATE", whtType);
        }

        public IEnvelope GetSupplierWhtRateLimit(string type)
        {
            return WhTax("WT_CODE, WT_RATE, WT_LIMIT", type);
        }

        public IEnvelope GetPreviousWhtAmount(string CompanyCode, string SupplierCode, string Year, string WhtType)
        {
            return SuppWht(CompanyCode, SupplierCode, Year, WhtType);
        }

        public IEnvelope GetSupplierWithHolding(string type, string year, string supcode, string cocode)
        {
            return SuppWht(cocode, supcode, year, type);
        }

        /// <summary>The current company's rate range of the status that holds the amount.</summary>
        public IEnvelope GetWHTRange(decimal ld_WHTPreviousAmount, string ls_status)
        {
            return SqlHelper.Query("GL_WHTRANGE", "SELECT * FROM GL_WHTRANGE WHERE WR_CO_CODE = @0 AND WR_STATUS = @1 AND @2 BETWEEN WR_FROM AND WR_TO",
                UXUtilities.CompanyCode, ls_status, ld_WHTPreviousAmount);
        }

        public int CreateSupplierWht(IEnvelope setVchrDetail)
        {
            return SqlHelper.Insert("GL_SUPPWHT", setVchrDetail);
        }

        /// <summary>Adds the amount to the supplier's running total of the tax in the year (a new total when none).</summary>
        public int UpdateSuppWHT(decimal ld_TaxableAmt, string company, string code, string ls_Year, string ls_WhtType)
        {
            // When the supplier already has a total for the year and tax, the upsert adds the new
            // amount to it (excluded.SW_AMOUNT is the value just offered, and a null total counts
            // as 0); otherwise it inserts a row holding the amount. Example: an existing 5000 plus
            // 1200 gives 6200.
            return SqlHelper.Execute("INSERT INTO GL_SUPPWHT (SW_CO_CODE, SW_SUPP_CODE, SW_YEAR, SW_WHT_CODE, SW_AMOUNT) VALUES (@0, @1, @2, @3, @4) "
                + "ON CONFLICT DO UPDATE SET SW_AMOUNT = IFNULL(SW_AMOUNT, 0) + excluded.SW_AMOUNT", company, code, ls_Year, ls_WhtType, ld_TaxableAmt);
        }

        /// <summary>Takes the amount back from the supplier's running total.</summary>
        public int RemoveSuppWHT(decimal whtamt, string company, string whttype, string supplier, string year)
        {
            // Passes the negated amount and reorders the arguments to UpdateSuppWHT's order
            // (company, supplier, year, type). Example: a 6200 total less 1200 gives 5000.
            return UpdateSuppWHT(-whtamt, company, supplier, year, whttype);
        }

        public string GetPrefPerm(string appcode, string prdgcode, string propcode)
        {
            // appcode is not used; only the program and property codes reach Company_DL.
            return new Company_DL().GetPref(propcode, prdgcode, null, null);
        }

        public string GetPrefNoOfDays(string appcode, string prdgcode, string propcode)
        {
            return GetPrefPerm(appcode, prdgcode, propcode);
        }

        public IEnvelope GetChequePreferences()
        {
            return PrefRows(null);
        }

        public IEnvelope GetNoOfDecimals()
        {
            return PrefRows("DECIMALS");
        }

        public bool pf_GetAllowTrans()
        {
            return Pref("ALLOWTRANS") == "1";
        }

        public string GetWhtTaxCheck()
        {
            return Pref("WHTCHECK");
        }

        public string GetPartyHeading()
        {
            return Pref("PARTYHEAD");
        }

        public string GetExchangeRateType()
        {
            return Pref("RATETYPE");
        }

        public string GetCCVisParam1()
        {
            return Pref("CCVIS1");
        }

        public string GetCCVisParam2()
        {
            return Pref("CCVIS2");
        }

        /// <summary>The current company and site's cost-centre levels: cost centres show when there are any.</summary>
        public IEnvelope GetCCVisParam()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT PAR_CC_NO_OF_LVL FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        public decimal? GetIsMultiSite(string User)
        {
            object v = SqlHelper.Scalar("SELECT USR_MULTISITE FROM GL_USER WHERE USR_ID = @0", User);
            // Null when the user is unknown or the flag is null, so callers can tell that apart
            // from 0.
            return v == null || v == DBNull.Value ? (decimal?)null : Convert.ToDecimal(v);
        }

        public string GetMinSite()
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MIN(ST_CODE) FROM GL_SITE WHERE ST_CO_CODE = @0", UXUtilities.CompanyCode));
        }

        public string GetMaxSite()
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MAX(ST_CODE) FROM GL_SITE WHERE ST_CO_CODE = @0", UXUtilities.CompanyCode));
        }

        /// <summary>True when the account is a detail (posting) account.</summary>
        public bool ChkDetailCode(string company, string creditAcc)
        {
            return Dec("SELECT COUNT(*) FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1 AND COA_TYPE = 'D'", company, creditAcc) > 0;
        }

        /// <summary>The account's status: 'I' when inactive.</summary>
        public string ValidateInactiveAccCode(string company, string creditAcc)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COA_STATUS FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1", company, creditAcc));
        }

        /// <summary>The current company's account title.</summary>
        public string GetSpecificAccount(string Code)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COA_TITLE FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1", UXUtilities.CompanyCode, Code));
        }

        /// <summary>The bank's balance in the currency on the ledger, to the date when one is given.</summary>
        public decimal GetTotalDebitAmt(string bankcode, string company, DateTime? dtDate, string currency)
        {
            // With a null date the condition @3 IS NULL lets every date through. Otherwise lines
            // up to and including that day count, compared by date() so the time of day is
            // ignored.
            return BankSum(company, bankcode, currency, " AND (@3 IS NULL OR date(VM_DT) <= date(@3))", dtDate);
        }

        /// <summary>The bank's movement in the currency within one voucher.</summary>
        public decimal GetTotalDebitAmtPayee(string company, string bankcode, int period, string year, string vchrtype, string vchr_no, string currency)
        {
            // Narrows BankSum to one voucher; the year, period, type and number take @3 to @6.
            return BankSum(company, bankcode, currency, " AND VD_YEAR = @3 AND VD_PER = @4 AND VD_VCHR_TYPE = @5 AND VD_NO = @6", year, period, vchrtype, vchr_no);
        }

        /// <summary>The company's next cheque serial in the year.</summary>
        public decimal CreateMaxChq(string company, string year)
        {
            // With no cheque in the year, MAX is null, Dec gives 0 and the first serial is 1. It
            // reads without a lock, so two callers can get the same next serial.
            return Dec("SELECT MAX(CHQ_NO) FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1", company, year) + 1;
        }

        /// <summary>The highest cheque serial of the period.</summary>
        public decimal GetMaxChequeByNumber(string company, string year, int period)
        {
            // Returns 0 when the period has no cheque.
            return Dec("SELECT MAX(CHQ_NO) FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_PER = @2", company, year, period);
        }

        /// <summary>The latest cheque date of the period.</summary>
        public string GetChequeLastDate(string company, string year, int period)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MAX(CHQ_DT) FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_PER = @2",
                company, year, period));
        }

        /// <summary>The date of the period's highest-serial cheque; null when the period has none.</summary>
        public DateTime? GetChequeDate(string company, string year, int period)
        {
            // Takes the date of the highest serial, which need not be the latest date;
            // GetChequeLastDate takes MAX(CHQ_DT) instead.
            object v = SqlHelper.Scalar("SELECT CHQ_DT FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_PER = @2 ORDER BY CHQ_NO DESC LIMIT 1",
                company, year, period);
            return v == null || v == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
        }

        /// <summary>A new cheque's date: the current date when is_Refreshdate is "1" or the period has no cheque, else its last cheque's.</summary>
        public DateTime GetCurrentDateonLoad(string is_Refreshdate, string ls_CurrentDate, string company, string year, int period)
        {
            DateTime? last = GetChequeDate(company, year, period);
            // Example: with is_Refreshdate "0" and a last cheque in the period dated the 12th, the
            // new cheque gets the 12th; with "1", or with no cheque yet, ls_CurrentDate is parsed
            // in the invariant culture.
            return is_Refreshdate == "1" || last == null ? Convert.ToDateTime(ls_CurrentDate, CultureInfo.InvariantCulture) : last.Value;
        }

        public string f_ls_CurrentDate()
        {
            // Today's date from the database's local clock, as yyyy-mm-dd text.
            return Convert.ToString(SqlHelper.Scalar("SELECT date('now', 'localtime')"));
        }

        /// <summary>The period's temporary-closed flag ('1' closed).</summary>
        public string GetTemporaryClosed(string year, int period, string company)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT CP_TEMP_CLOSED FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                company, year, period));
        }

        /// <summary>The number of the current company's locks on the date for the application: above 0 when closed.</summary>
        public int CheckClosedDate(DateTime ldt_Date, string appcode)
        {
            // Compares by date() so time parts on either side do not matter; the count is cast to
            // int.
            return (int)Dec("SELECT COUNT(*) FROM GL_CLOSEDDATE WHERE CD_CO_CODE = @0 AND date(CD_DATE) = date(@1) AND CD_APP_CODE = @2",
                UXUtilities.CompanyCode, ldt_Date, appcode);
        }

        public int CreateCheque(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CHEQUE", _envelope);
        }

        public int CreateChequeDet(IEnvelope setChequeDet)
        {
            return SqlHelper.Insert("GL_CHQDETAIL", setChequeDet);
        }

        public int CreateChequeWhtDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CHQWHT", _envelope);
        }

        public int CreateChequeSTSP(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CHQSTSP", _envelope);
        }

        public int CreateChequeAdvice(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CHQADVICE", _envelope);
        }

        /// <summary>Writes the cheque's references: the documents it pays.</summary>
        public int CreateVchrTrack(IEnvelope setVchrTrack)
        {
            return SqlHelper.Insert("GL_CHQREF", setVchrTrack);
        }

        public int UpdateCheque(IEnvelope setCheque)
        {
            // Updates GL_CHEQUE by the five cheque key columns. The child-table updates below add
            // their row's own column (sequence or tax code), except advice, which uses the cheque
            // key alone.
            return SqlHelper.Update("GL_CHEQUE", setCheque, Keys("CHQ_"));
        }

        public int UpdateChequeDet(IEnvelope setChequeDet)
        {
            return SqlHelper.Update("GL_CHQDETAIL", setChequeDet, Keys("CQD_", "CQD_SEQ"));
        }

        public int UpdateChequeWhtDetail(IEnvelope setChqWhtDet)
        {
            return SqlHelper.Update("GL_CHQWHT", setChqWhtDet, Keys("CQW_", "CQW_WHT_CODE"));
        }

        public int UpdateChequeSTSP(IEnvelope setChqSTSP)
        {
            return SqlHelper.Update("GL_CHQSTSP", setChqSTSP, Keys("CQS_", "CQS_SEQ"));
        }

        public int UpdateChequeAdvice(IEnvelope setChequeAdvice)
        {
            return SqlHelper.Update("GL_CHQADVICE", setChequeAdvice, Keys("CQA_"));
        }

        public IEnvelope GetEditChequeDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            // Reorders the arguments, serial and type, into ChqRows' order; the next three methods
            // do the same for their tables.
            return ChqRows("GL_CHQDETAIL", "CQD_", cmp, yrr, bnkcd, vcty, chkno);
        }

        public IEnvelope GetEditWHTDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            return ChqRows("GL_CHQWHT", "CQW_", cmp, yrr, bnkcd, vcty, chkno);
        }

        public IEnvelope GetEditSTSPDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            return ChqRows("GL_CHQSTSP", "CQS_", cmp, yrr, bnkcd, vcty, chkno);
        }

        public IEnvelope GetEditReferenceDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            return ChqRows("GL_CHQREF", "CQR_", cmp, yrr, bnkcd, vcty, chkno);
        }

        public int DeleteWhtDetail(string cmp, string yrr, string bnkcd, string vcty, decimal chkno, string whtcode)
        {
            // Removes only the cheque's row for one withholding-tax code, through the @5 condition
            // of ChqDelete. The ForCancel deletes below remove every row the cheque has in their
            // table.
            return ChqDelete("GL_CHQWHT", "CQW_", cmp, yrr, bnkcd, vcty, chkno, " AND CQW_WHT_CODE = @5", whtcode);
        }

        public int DeleteReferenceForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            return ChqDelete("GL_CHQREF", "CQR_", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        public int DeleteWhtDetailForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            return ChqDelete("GL_CHQWHT", "CQW_", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        public int DeleteSTSPForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            return ChqDelete("GL_CHQSTSP", "CQS_", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        public int DeleteChequeDetailForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            return ChqDelete("GL_CHQDETAIL", "CQD_", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        public int DeleteCheque(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            return ChqDelete("GL_CHEQUE", "CHQ_", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        public int UpdateChequeStatusForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            // Keeps the cheque row and sets its status to 'C', unlike DeleteCheque, which removes
            // it.
            return SqlHelper.Execute("UPDATE GL_CHEQUE SET CHQ_STATUS = 'C' WHERE " + ChqKey("CHQ_"), gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        /// <summary>How many of the bank's cheques of the type in the year come after the voucher's cheque: 0 when it is the last.</summary>
        public decimal ValidateLastCheque(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, int gs_CurrentPeriod, string ls_VchrNo)
        {
            // If the voucher has no cheque, the subquery is null, CHQ_NO > NULL holds for no row
            // and the count is 0. Example: cheques 4, 5 and 6 of the bank, type and year, with the
            // voucher's cheque being 4, give 2.
            return Dec("SELECT COUNT(*) FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_BANK_CODE = @2 AND CHQ_VCHR_TYPE = @3 "
                + "AND CHQ_NO > (SELECT CHQ_NO FROM GL_CHEQUE WHERE CHQ_CO_CODE = @0 AND CHQ_YEAR = @1 AND CHQ_BANK_CODE = @2 AND CHQ_VCHR_TYPE = @3 "
                + "AND CHQ_PER = @4 AND CHQ_VCHR_NO = @5)", gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, gs_CurrentPeriod, ls_VchrNo);
        }

        /// <summary>A page of the cheques of the company's year (of the period, or every period when shpf_bb is "1"), of the voucher
        /// types open to User and of the site range, whose columns hold the filters.</summary>
        public IEnvelope GetReviseDetails(int PageIndex, int PageSizeCount, string dated, string ChqNum, string VchrType, string VchrNum, string BankChqNo, string CATitle1, string ChqSiteCode, string ChqStatus, string CATitle, string ChqPaidTo, string ChqTotalCost, string ChqVchrPer, string company, string year, int period, string User, string sitefrom, string siteto, string shpf_bb)
        {
            // The twelve filter columns, in the same order as the filter parameters dated to
            // ChqVchrPer, which become @0 to @11.
            string[] cols = { "CHQ_DT", "CHQ_NO", "CHQ_VCHR_TYPE", "CHQ_VCHR_NO", "CHQ_BANK_CHQ_NO", "COA_TITLE", "CHQ_SITE_CODE", "CHQ_STATUS",
                "BK_TITLE", "CHQ_PAID_TO", "CHQ_AMOUNT", "CHQ_PER" };
            // Each filter is a case-insensitive substring test. A null or empty filter becomes '',
            // which instr finds at position 1, so that filter lets every row through. The fixed
            // conditions use company @12, year @13, period @14, user @15, sites @16 and @17, and
            // shpf_bb @18. Only voucher types granted to the user in GL_VCHRTYPEUSER appear.
            return SqlHelper.Page("GL_CHEQUE", "SELECT GL_CHEQUE.*, BK_TITLE, COA_TITLE FROM GL_CHEQUE LEFT JOIN GL_BANK ON BK_CO_CODE = CHQ_CO_CODE "
                + "AND BK_CODE = CHQ_BANK_CODE LEFT JOIN GL_COA ON COA_CO_CODE = CHQ_CO_CODE AND COA_CODE = CHQ_ACC_CODE WHERE CHQ_CO_CODE = @12 "
                + "AND CHQ_YEAR = @13 AND (CHQ_PER = @14 OR @18 = '1') AND CHQ_VCHR_TYPE IN (SELECT VTU_VCHRTYPE FROM GL_VCHRTYPEUSER WHERE "
                + "VTU_CO_CODE = @12 AND VTU_USR_ID = @15) AND CHQ_SITE_CODE BETWEEN @16 AND @17"
                + string.Concat(cols.Select((c, i) => " AND instr(lower(IFNULL(" + c + ", '')), lower(IFNULL(@" + i + ", ''))) > 0")) + " ORDER BY CHQ_NO",
                PageIndex, PageSizeCount, dated, ChqNum, VchrType, VchrNum, BankChqNo, CATitle1, ChqSiteCode, ChqStatus, CATitle, ChqPaidTo,
                ChqTotalCost, ChqVchrPer, company, year, period, User, sitefrom, siteto, shpf_bb);
        }

        /// <summary>Writes the voucher header, posted and verified: the cheque has no posting step of its own.</summary>
        public int CreateVchrMaster(IEnvelope _envelope)
        {
            return Ledger.SavePosted(_envelope);
        }

        public int UpdateVchrMaster(IEnvelope setVchrMaster)
        {
            // The key includes VM_SITE_CODE, which VchKey does not, so the envelope must carry the
            // voucher's site.
            return SqlHelper.Update("GL_VCHRMASTER", setVchrMaster, "VM_CO_CODE", "VM_SITE_CODE", "VM_VCHR_TYPE", "VM_YEAR", "VM_PER", "VM_NO");
        }

        public int CreateBankVchrDetail(IEnvelope setVchrDetail)
        {
            // Each of these four inserts stamps its line kind on every row (B bank, P payee, W
            // withholding tax, S sales tax); LinesOfKind later reads the lines back by that kind.
            return InsertWith("GL_VCHRDETAIL", setVchrDetail, "VD_LINE_TYPE", "B");
        }

        public int CreatePayeeVchrDetail(IEnvelope setVchrDetail)
        {
            return InsertWith("GL_VCHRDETAIL", setVchrDetail, "VD_LINE_TYPE", "P");
        }

        public int CreateWHTVchrDetail(IEnvelope setVchrDetail)
        {
            return InsertWith("GL_VCHRDETAIL", setVchrDetail, "VD_LINE_TYPE", "W");
        }

        public int CreateSTSPVchrDetail(IEnvelope setVchrDetail)
        {
            return InsertWith("GL_VCHRDETAIL", setVchrDetail, "VD_LINE_TYPE", "S");
        }

        public IEnvelope GetEditBankCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            // Bank lines of the cheque's voucher; the next three read the payee, withholding-tax
            // and sales-tax lines the same way.
            return LinesOfKind("B", cmp, yrr, per, chkno, vcty);
        }

        public IEnvelope GetEditPayeeCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            return LinesOfKind("P", cmp, yrr, per, chkno, vcty);
        }

        public IEnvelope GetEditWHTCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            return LinesOfKind("W", cmp, yrr, per, chkno, vcty);
        }

        public IEnvelope GetEditStspCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            return LinesOfKind("S", cmp, yrr, per, chkno, vcty);
        }

        public int DeleteAllVoucherDetails(string comp, string yer, int pre, string type, string vcr)
        {
            // Removes every line of the voucher regardless of kind; the header is left as it is.
            return SqlHelper.Execute("DELETE FROM GL_VCHRDETAIL WHERE " + VchKey("VD_"), comp, yer, pre, type, vcr);
        }

        /// <summary>How many of the voucher's lines the bank reconciliation has marked (VD_RECON_TAG '1').</summary>
        public int GetReconciledEntriesCount(string gs_CompanyCode, string ls_ChqVchrType, string gs_CurrentYear, int gi_CurrentPeriod, string ls_VchrNo)
        {
            // Counts the reconciled lines; the arguments are reordered from this method's
            // parameters into VchKey's order.
            return (int)Dec("SELECT COUNT(*) FROM GL_VCHRDETAIL WHERE " + VchKey("VD_") + " AND VD_RECON_TAG = '1'",
                gs_CompanyCode, gs_CurrentYear, gi_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>How much of the voucher's lines is set off.</summary>
        public decimal GetSetOffAmountonEdit(string gs_CompanyCode, string ls_ChqVchrType, string gs_CurrentYear, int gs_CurrentPeriod, string ls_VchrNo)
        {
            // Sum over all of the voucher's lines and both sides; 0 when nothing is set off or
            // there are no lines.
            return Dec("SELECT SUM(VD_SETOFF_AMT) FROM GL_VCHRDETAIL WHERE " + VchKey("VD_"), gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>The voucher's debit and credit by account.</summary>
        public IEnvelope GetAccSumForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            // TOTAL gives 0.0 rather than null when an account has no amounts on a side, so both
            // columns are always numbers; there is one row per account.
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, TOTAL(VD_DEBIT) AS VD_DEBIT, TOTAL(VD_CREDIT) AS VD_CREDIT FROM GL_VCHRDETAIL WHERE "
                + VchKey("VD_") + " GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE", gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>The account's debit and credit on the ledger.</summary>
        public IEnvelope GetCreDebForCancel(string gs_CompanyCode, string ls_AccountCode)
        {
            // As an aggregate with no GROUP BY it always returns one row, 0.0 on both sides when
            // the account has no posted lines.
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT TOTAL(VD_DEBIT) AS VD_DEBIT, TOTAL(VD_CREDIT) AS VD_CREDIT FROM " + Posted
                + " WHERE VD_CO_CODE = @0 AND VD_ACC_CODE = @1", gs_CompanyCode, ls_AccountCode);
        }

        public decimal GetMaxSerialNoForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            // 0 when the voucher has no lines.
            return Dec("SELECT MAX(VD_SEQ) FROM GL_VCHRDETAIL WHERE " + VchKey("VD_"), gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public IEnvelope GetVoucherMasterForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER WHERE " + VchKey("VM_"), gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public IEnvelope GetVoucherDetailForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM GL_VCHRDETAIL WHERE " + VchKey("VD_") + " ORDER BY VD_SEQ",
                gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public int InsertDelVchMaster(IEnvelope setDelVchrMaster)
        {
            return SqlHelper.Insert("GL_DELVCHRMASTER", setDelVchrMaster);
        }

        public int InsertDelVchDetail(IEnvelope setDelVchrDetail)
        {
            return SqlHelper.Insert("GL_DELVCHRDETAIL", setDelVchrDetail);
        }

        public int UpdateVchrMasterForCancel(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            // Cancel and delete both only flag the header through MarkDeleted; DeleteVoucherMaster
            // below is the one that removes the row.
            return MarkDeleted(gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public int UpdateVchrMasterForDelete(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            return MarkDeleted(gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public int DeleteVoucherMaster(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            // Removes the header row itself; its lines are deleted separately by
            // DeleteAllVoucherDetails.
            return SqlHelper.Execute("DELETE FROM GL_VCHRMASTER WHERE " + VchKey("VM_"), gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        public IEnvelope GetKnockOffCreditRecords(string Supplier, string company, string currcode, string sitefrom, string siteto)
        {
            // Open credit lines of the supplier's account; the debit variant below reads the other
            // side.
            return KnockOff("VD_CREDIT", Supplier, company, currcode, sitefrom, siteto);
        }

        public IEnvelope GetKnockOffDebitRecords(string Supplier, string company, string currcode, string sitefrom, string siteto)
        {
            return KnockOff("VD_DEBIT", Supplier, company, currcode, sitefrom, siteto);
        }

        /// <summary>Sets the credit line's set-off to what was set off before plus the knock-off.</summary>
        public int UpdateCreditSetOff(string year, int period, string company, string sitefr, string vchtype, string vmno, decimal tranno, string curr, decimal knockoffamt, decimal amtsetoff)
        {
            // Sets rather than adds: the new set-off is amtsetoff plus knockoffamt, e.g. 400
            // already set off plus 250 gives 650. Site is @6, the two amounts @7 and @8, and
            // currency @9, where a line without a currency matches any. Only credit lines are
            // touched.
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = @8 + @7 WHERE " + VchKey("VD_") + " AND VD_SEQ = @5 AND VD_SITE_CODE = @6 "
                + "AND IFNULL(VD_FC_CODE, @9) = @9 AND VD_CREDIT > 0", company, year, period, vchtype, vmno, tranno, sitefr, knockoffamt, amtsetoff, curr);
        }

        public int UpdateCreditSetOffEdit(string year, int period, string company, string vchtype, string vmno, decimal tranno, string code, decimal setoffamt)
        {
            // Takes the amount back from a credit line; the debit variant below does the same on
            // the debit side.
            return SetOffEdit("VD_CREDIT", year, period, company, vchtype, vmno, tranno, code, setoffamt);
        }

        public int UpdateDebitSetOffEdit(string year, int period, string company, string vchtype, string vmno, decimal tranno, string code, decimal setoffamt)
        {
            return SetOffEdit("VD_DEBIT", year, period, company, vchtype, vmno, tranno, code, setoffamt);
        }

        public int CreateTrackKnockOff(IEnvelope SetTrackKnockOff)
        {
            return SqlHelper.Insert("GL_TRACKKNOCKOFF", SetTrackKnockOff);
        }

        /// <summary>The highest knock-off serial between the cheque voucher's line and the target voucher's line.</summary>
        public decimal GetMaxSerialNo(string company, string year, int period, string VchType, string chqvoucherno, int transno, string tgtyr, int tgtper, string tgtvchtype, string tgtvchnum, decimal tgttransno)
        {
            // Matches one pair of source and target lines, so each pair has its own serial count;
            // 0 when the pair has none.
            return Dec("SELECT MAX(TK_SERIAL) FROM GL_TRACKKNOCKOFF WHERE TK_CO_CODE = @0 AND TK_SR_YEAR = @1 AND TK_SR_PER = @2 AND TK_VCHR_TYPE = @3 "
                + "AND TK_SR_VCHR_NO = @4 AND TK_SR_SEQ = @5 AND TK_TGT_YEAR = @6 AND TK_TGT_PER = @7 AND TK_TGT_VCHR_TYPE = @8 AND TK_TGT_VCHR_NO = @9 "
                + "AND TK_TGT_SEQ = @10", company, year, period, VchType, chqvoucherno, transno, tgtyr, tgtper, tgtvchtype, tgtvchnum, tgttransno);
        }

        public IEnvelope GetEditTrackKnockoff(string company, string chequeyr, string bankcode, string vchrtype, decimal chqno, string knocktype)
        {
            return SqlHelper.Query("GL_TRACKKNOCKOFF", "SELECT * FROM GL_TRACKKNOCKOFF WHERE " + ChqKey("TK_") + " AND TK_TYPE = @5",
                company, chequeyr, bankcode, vchrtype, chqno, knocktype);
        }

        public int DeleteTrackKnockoffEdit(string year, string company, string bank, string vchtype, decimal chqno, string tktyp)
        {
            // Removes only the cheque's knock-off rows of one type, passed as @5.
            return ChqDelete("GL_TRACKKNOCKOFF", "TK_", company, year, bank, vchtype, chqno, " AND TK_TYPE = @5", tktyp);
        }

        /// <summary>How much of the cheque's knock-off of type tk_type came from the source voucher.</summary>
        public decimal GetKnockoffAmountonEdit(string gs_CompanyCode, string tk_CurrentYear, string tk_BankCode, string tk_ChqVchrType, decimal tk_ChqSrNo, string tk_type, string sr_CurrentYear, int sr_CurrentPeriod, string sr_ChqVchrType, string sr_VchrNo)
        {
            // TK_VCHR_TYPE is compared with both @3 (from ChqKey) and @8, so rows are summed only
            // when tk_ChqVchrType and sr_ChqVchrType are equal; otherwise the result is 0.
            return Dec("SELECT SUM(TK_AMOUNT) FROM GL_TRACKKNOCKOFF WHERE " + ChqKey("TK_") + " AND TK_TYPE = @5 AND TK_SR_YEAR = @6 AND TK_SR_PER = @7 "
                + "AND TK_VCHR_TYPE = @8 AND TK_SR_VCHR_NO = @9", gs_CompanyCode, tk_CurrentYear, tk_BankCode, tk_ChqVchrType, tk_ChqSrNo, tk_type,
                sr_CurrentYear, sr_CurrentPeriod, sr_ChqVchrType, sr_VchrNo);
        }
    }
}
