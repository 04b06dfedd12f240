using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Voucher entry on the ledger (see Ledger). A voucher's envelope carries its header rows (GL_VCHRMASTER's
    /// columns) as master and its lines (GL_VCHRDETAIL's) as detail. Calls that name a voucher by id and type
    /// mean one of the session's company, year and period.
    /// </summary>
    public class VoucherEntry : IDBVoucherEntry
    {
        /// <summary>The protected accounts (GL_PROTECACC) of a voucher type, from code fr to code to (either open when null).</summary>
        public IEnvelope GetProtecAccounts(string as_Company, string as_AccCodefr, string as_AccCodeto, string as_VchrType)
        {
            return SqlHelper.Query("GL_PROTECACC", "SELECT * FROM GL_PROTECACC WHERE PA_CO_CODE = @0 AND PA_VT_CODE = @3 AND PA_ACC_CODE "
                + "BETWEEN IFNULL(@1, PA_ACC_CODE) AND IFNULL(@2, PA_ACC_CODE) ORDER BY PA_ACC_CODE", as_Company, as_AccCodefr, as_AccCodeto, as_VchrType);
        }

        public IEnvelope GetProtecAccounts_All(string as_Company, string as_VchrType)
        {
            return GetProtecAccounts(as_Company, null, null, as_VchrType);
        }

        /// <summary>The documents attached to the session period's vouchers.</summary>
        public IEnvelope GetVoucherDoc()
        {
            return Ledger.Find("GL_VCHRDOC", "VDC", Ledger.Session());
        }

        public IEnvelope GetVoucherDoc(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            return Ledger.Find("GL_VCHRDOC", "VDC", as_Company, as_Year, ai_Period, as_VchrType, as_VchrNo);
        }

        public int CreateDoc(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRDOC", _envelope);
        }

        public int Delete_Doc(IEnvelope _envelope)
        {
            return SqlHelper.Delete("GL_VCHRDOC", _envelope, "VDC_CO_CODE", "VDC_VCHR_TYPE", "VDC_YEAR", "VDC_PER", "VDC_NO", "VDC_NAME");
        }

        /// <summary>The session's period (GL_CALPERIOD), whose dates a voucher's date must fall between.</summary>
        public IEnvelope Period_Validation()
        {
            return Voucher_DL.Periods(UXUtilities.Curr_Year, UXUtilities.Curr_Per);
        }

        /// <summary>Saves vouchers with their lines; gives the rows written.</summary>
        public int Create(IEnvelope _envelope)
        {
            return Ledger.Save(_envelope);
        }

        /// <summary>The same as Create.</summary>
        public int CreateVoucher(IEnvelope _envelope)
        {
            return Create(_envelope);
        }

        /// <summary>The posting tag ('0'/'1') of the voucher the envelope names.</summary>
        public string tag(IEnvelope _evn)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT VM_PST_TAG FROM GL_VCHRMASTER" + Ledger.Where("VM", 5), Ledger.Key(_evn)));
        }

        public IEnvelope GetVocuherForVerification()
        {
            return Ledger.Current(" AND VM_DELETED = '0' AND VM_VERIFIED = '0'");
        }

        /// <summary>A page of the session site and period's live vouchers, verified as verifyTag says (any when empty).</summary>
        public IEnvelope GridPopulationResultMaster(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string verifyTag)
        {
            return SqlHelper.Page("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER" + Ledger.Where("VM", 3) + " AND VM_SITE_CODE = @3 AND VM_DELETED = '0' "
                + "AND VM_VERIFIED = IFNULL(NULLIF(@4, ''), VM_VERIFIED) AND instr(VM_NO, @5) > 0 AND instr(lower(IFNULL(VM_DESC, '')), lower(@6)) > 0 "
                + "ORDER BY length(VM_NO), VM_NO", PageIndex, PageSizeCount, Ledger.Session(UXUtilities.SiteCode, verifyTag, FilterCode ?? "", FilterDesc ?? ""));
        }

        /// <summary>Marks the vouchers the envelope names verified (unposted ones); gives the first one's header.</summary>
        public IEnvelope Verification(IEnvelope _evn)
        {
            return Verify(_evn, "1");
        }

        public IEnvelope UnVerification(IEnvelope _evn)
        {
            return Verify(_evn, "0");
        }

        static IEnvelope Verify(IEnvelope env, string flag)
        {
            Ledger.Each(env, key => SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_VERIFIED = @5" + Ledger.Where("VM", 5) + " AND VM_PST_TAG = '0'",
                key[0], key[1], key[2], key[3], key[4], flag));
            return Ledger.Find("GL_VCHRMASTER", "VM", Ledger.Key(env));
        }

        /// <summary>Posts the vouchers the envelope names (see Ledger.Post); gives how many were posted.</summary>
        public int Posting(IEnvelope _envelope)
        {
            return Ledger.Post(_envelope);
        }

        public int CreateDefaultVoucher(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_DFLTACCVCHR", _envelope);
        }

        /// <summary>The company and site's value of a preference as a number, 0 when it has none.</summary>
        static short Pref(string asPropertyCode, string asPrgCode)
        {
            short.TryParse(new Company_DL().GetPref(asPropertyCode, asPrgCode, null, null), out short value);
            return value;
        }

        public short GetLastVchrConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetShowAttachementConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetShowListOfChartOfAccountConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyAccountCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyAnalysisCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetAllowDuplicateAccCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyRefCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            return Pref(asPropertyCode, asPrgCode);
        }

        /// <summary>The session company's next free default-voucher number.</summary>
        public string GetMaxCode()
        {
            return SqlHelper.NextCode("GL_DFLTACCVCHR", "DAC_VCHR_NO", "", "DAC_CO_CODE = @0", UXUtilities.CompanyCode);
        }

        /// <summary>The next number of a type within the year (within period per unless null) among those that start with prefix.</summary>
        internal static string Next(string prefix, string co, string type, string year, int? per)
        {
            return SqlHelper.NextCode("GL_VCHRMASTER", "VM_NO", prefix, "VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1 AND VM_YEAR = @2 AND VM_PER = IFNULL(@3, VM_PER)",
                co, type, year, per);
        }

        public string GetMaxVchrMasterperiodWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period)
        {
            return Next("", as_Company, as_VchrType, as_Year, ai_Period);
        }

        public string GetMaxVchrMasterYearWiseCode(string as_Company, string as_VchrType, string as_Year)
        {
            return Next("", as_Company, as_VchrType, as_Year, null);
        }

        /// <summary>Numbers that restart each day: the day of the month, then the day's own count (051, 052, …).</summary>
        public string GetMaxVchrMasterDateWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period, DateTime adt_date)
        {
            return Next(adt_date.ToString("dd"), as_Company, as_VchrType, as_Year, ai_Period);
        }

        /// <summary>
        /// Proposes (as master) the next number of a type in the session's year and period, restarting as the
        /// type's VT_PER_INIT says: each year ('Y'), each day ('D', today's) or each period.
        /// </summary>
        public IEnvelope autonumber(string vchtype, string companyCode, string sitecode)
        {
            string init = Convert.ToString(SqlHelper.Scalar("SELECT VT_PER_INIT FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1", companyCode, vchtype));
            Envelope env = new Envelope();
            env.SetMaster(Next(init == "D" ? DateTime.Today.ToString("dd") : "", companyCode, vchtype, UXUtilities.Curr_Year,
                init == "Y" ? null : (int?)UXUtilities.Curr_Per));
            return env;
        }

        public IEnvelope GetPeriodInitialisationValue(string p_VchrType)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT VT_CODE, VT_PER_INIT FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1",
                UXUtilities.CompanyCode, p_VchrType);
        }

        /// <summary>The title of cost centre p_AccCode.</summary>
        public string GetCostCenterTitle(string p_AccCode)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT CC_DESC FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND CC_CODE = @1",
                UXUtilities.CompanyCode, p_AccCode));
        }

        /// <summary>Deletes the vouchers the envelope names into the deleted-voucher data.</summary>
        public int Delete(IEnvelope _envelope)
        {
            return Ledger.Each(_envelope, key => Ledger.Remove(Ledger.Where("VM", 5), key));
        }

        /// <summary>Deletes line ai_TRANSNO (VD_SEQ) of a voucher.</summary>
        public int DeleteByCodes(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo, int ai_TRANSNO)
        {
            return SqlHelper.Execute("DELETE FROM GL_VCHRDETAIL" + Ledger.Where("VD", 5) + " AND VD_SEQ = @5",
                as_Company, as_Year, ai_Period, as_VchrType, as_VchrNo, ai_TRANSNO);
        }

        /// <summary>Removes voucher id of type from the ledger (SaveMaster_Del and SaveDetils_Del keep it first).</summary>
        public int DeleteVocuher(string id, string type)
        {
            return Ledger.Drop(Ledger.Where("VM", 5), Ledger.Session(type, id));
        }

        /// <summary>The same as DeleteVocuher(id, type): id and type name the voucher.</summary>
        public int DeleteVocuher(string id, string type, IEnvelope _envelope)
        {
            return DeleteVocuher(id, type);
        }

        /// <summary>Copies voucher id of type's lines into the deleted-voucher data.</summary>
        public int SaveDetils_Del(string id, string type, IEnvelope _envelope)
        {
            return Ledger.Keep("DETAIL", Ledger.Where("VM", 5), Ledger.Session(type, id));
        }

        public int SaveMaster_Del(string id, string type, IEnvelope _envelope)
        {
            return Ledger.Keep("MASTER", Ledger.Where("VM", 5), Ledger.Session(type, id));
        }

        /// <summary>The default vouchers (GL_DFLTACCVCHR lines) of a company, of type and number unless null.</summary>
        internal static Envelope Defaults(string co, string type, string no)
        {
            return SqlHelper.Query("GL_DFLTACCVCHR", "SELECT * FROM GL_DFLTACCVCHR WHERE DAC_CO_CODE = @0 AND DAC_VCHRTYPE = IFNULL(@1, DAC_VCHRTYPE) "
                + "AND DAC_VCHR_NO = IFNULL(@2, DAC_VCHR_NO) ORDER BY DAC_VCHR_NO, DAC_SEQ", co, type, no);
        }

        public IEnvelope GetGL_DfltAccVchrs(string as_Company)
        {
            return Defaults(as_Company, null, null);
        }

        public IEnvelope GetGL_DfltAccVchrs(string as_Company, string as_VchrType)
        {
            return Defaults(as_Company, as_VchrType, null);
        }

        public IEnvelope GetDefultVOucher(string as_VchrType, string as_VchrNo)
        {
            return Defaults(UXUtilities.CompanyCode, as_VchrType, as_VchrNo);
        }

        /// <summary>Logs what the envelope carries (GL_TRACKLOG's columns); gives the entry as kept.</summary>
        public IEnvelope TrackLog(IEnvelope _evn)
        {
            SqlHelper.Insert("GL_TRACKLOG", _evn);
            return SqlHelper.Find("GL_TRACKLOG", _evn, "TL_CO_CODE", "TL_PRGID", "TL_DOCTYPE", "TL_NO");
        }

        public IEnvelope Track()
        {
            return SqlHelper.Query("GL_TRACKLOG", "SELECT * FROM GL_TRACKLOG WHERE TL_CO_CODE = @0 ORDER BY rowid", UXUtilities.CompanyCode);
        }

        /// <summary>The next free log number of program proid's documents of type doctype.</summary>
        public string GetMaxLog(decimal proid, string doctype)
        {
            return SqlHelper.NextCode("GL_TRACKLOG", "TL_NO", "", "TL_CO_CODE = @0 AND TL_PRGID = @1 AND TL_DOCTYPE = @2", UXUtilities.CompanyCode, proid, doctype);
        }

        /// <summary>The base currency the session's parameters name.</summary>
        public IEnvelope GetGLConfigureCurrencies()
        {
            return new Company_DL().GetGLConfigureCurrencies(null, null);
        }

        public IEnvelope GetGLVoucherParameters()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>How rates are kept (PAR_EXCH_RATE_BASE), 0 when not set.</summary>
        public int GetParExchRateBase()
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL((SELECT PAR_EXCH_RATE_BASE FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 "
                + "AND PAR_SITE_CODE = @1), 0)", UXUtilities.CompanyCode, UXUtilities.SiteCode));
        }

        public IEnvelope GetExchangeRatePerWise(int p_PerCode, string p_YearCode)
        {
            return SqlHelper.Query("GL_FCRATEPERIOD", "SELECT * FROM GL_FCRATEPERIOD WHERE FRP_CO_CODE = @0 AND FRP_YEAR = @1 AND FRP_PER = @2 "
                + "ORDER BY FRP_CURR_CODE", UXUtilities.CompanyCode, p_YearCode, p_PerCode);
        }

        public IEnvelope GetExchangeRateDateWise(DateTime p_Date, string p_YearCode)
        {
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 AND FRD_YEAR = @1 AND date(FRD_DATE) = date(@2) "
                + "ORDER BY FRD_CURR_CODE, FRD_FCT_CODE", UXUtilities.CompanyCode, p_YearCode, p_Date);
        }

        /// <summary>True when the ledger is closed on p_Date (GL_CLOSEDDATE): no voucher may then be dated so.</summary>
        public bool CheckClosedDate(DateTime p_Date)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_CLOSEDDATE WHERE CD_CO_CODE = @0 AND date(CD_DATE) = date(@1) AND CD_APP_CODE = 'GL'",
                UXUtilities.CompanyCode, p_Date)) > 0;
        }

        /// <summary>Writes the headers and replaces the lines of the vouchers the envelope carries.</summary>
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() => updateVchrMaster(_envelope) + UpdateVchrDetail(_envelope));
        }

        /// <summary>Replaces the lines of the vouchers the master names with the detail's; gives the lines written.</summary>
        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() =>
            {
                Ledger.Each(_envelope, key => SqlHelper.Execute("DELETE FROM GL_VCHRDETAIL" + Ledger.Where("VD", 5), key));
                return SqlHelper.Insert("GL_VCHRDETAIL", _envelope.GetDetail());
            });
        }

        public int updateVchrMaster(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_VCHRMASTER", _envelope, "VM_CO_CODE", "VM_SITE_CODE", "VM_VCHR_TYPE", "VM_YEAR", "VM_PER", "VM_NO");
        }

        /// <summary>The latest date among the session period's vouchers of a type other than mastervchno.</summary>
        public IEnvelope GetMaxDate(string vchtype, string mastervchno)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT VM_DT FROM GL_VCHRMASTER" + Ledger.Where("VM", 4) + " AND VM_NO <> @4 "
                + "ORDER BY VM_DT DESC LIMIT 1", Ledger.Session(vchtype, mastervchno));
        }

        /// <summary>A voucher as master (header) and detail (lines), both DataSets.</summary>
        public IEnvelope GetDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper)
        {
            return Both("", companyCode, currentyear, currentper, vchtype, vchno, sitecode);
        }

        public IEnvelope GetDelDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper)
        {
            return Both("DEL", companyCode, currentyear, currentper, vchtype, vchno, sitecode);
        }

        static IEnvelope Both(string del, params object[] key)
        {
            Envelope env = Ledger.Find("GL_" + del + "VCHRMASTER", "VM", key);
            env.SetDetail(Ledger.Find("GL_" + del + "VCHRDETAIL", "VD", key).GetMaster());
            return env;
        }

        /// <summary>The session period's voucher headers.</summary>
        public IEnvelope GetVoucherMaster()
        {
            return Ledger.Current("");
        }

        /// <summary>The session period's voucher lines.</summary>
        public IEnvelope GetVoucherDetail()
        {
            return Ledger.Find("GL_VCHRDETAIL", "VD", Ledger.Session());
        }

        public IEnvelope GetVoucherMaster(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            return Ledger.Find("GL_VCHRMASTER", "VM", as_Company, as_Year, ai_Period, as_VchrType, as_VchrNo);
        }

        public IEnvelope GetVoucherDetail(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            return Ledger.Find("GL_VCHRDETAIL", "VD", as_Company, as_Year, ai_Period, as_VchrType, as_VchrNo);
        }

        public IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period)
        {
            return Ledger.MasterDetail(VchrType, VchrNo, Year, Period);
        }

        /// <summary>
        /// An account's balance (BALANCE) over the company's live vouchers once a line's amounts change from the old
        /// to the new: debit less credit, or credit less debit when the account's nature is 'C'.
        /// </summary>
        public IEnvelope GetVoucherDetail(string as_Company, string acc_code, string nature, decimal add_cr, decimal add_dr, decimal add_old_cr, decimal add_old_dr)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT @1 AS VD_ACC_CODE, (TOTAL(VD_DEBIT) - TOTAL(VD_CREDIT) + @4 - @3 - @6 + @5) "
                + "* (CASE @2 WHEN 'C' THEN -1 ELSE 1 END) AS BALANCE FROM " + Ledger.Lines + " WHERE VD_CO_CODE = @0 AND VD_ACC_CODE = @1 "
                + "AND VM_DELETED = '0'", as_Company, acc_code, nature, add_cr, add_dr, add_old_cr, add_old_dr);
        }
    }
}
