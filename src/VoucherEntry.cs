/*
 * Exposes general-ledger voucher operations (reading, numbering, verifying, posting, updating and
 * deleting) by forwarding each call to GLDataLayer.VoucherEntry through the IDBVoucherEntry
 * interface. The class holds no fields, and every method builds its own data-layer object, so no
 * state passes between calls on this side and the order of calls is left to the data layer.
 * Several interface members throw NotSupportedException rather than forwarding.
 * GridPopulationResult is the one method with its own logic: it queries the GL_DFLTACCVCHR entity
 * set directly, pages the distinct rows in memory and returns the page with a total count in an
 * envelope.
 */
using GLDataLayer;
using GLDataLayer.iSherpDataSql;
using iSherp_Core;
using iSherp_Core.GL;
using System;
using System.Data;
using System.Linq;

namespace GLSetup
{
    /// <summary>
    /// Implements both interfaces by delegation. Each wrapper holds the data-layer object in an
    /// IDBVoucherEntry variable, so only that interface's members can be called from here.
    /// </summary>
    public class VoucherEntry : IDBVoucherEntry, ICRUDOperations
    {
        /// <summary>
        /// Not supported: every call throws NotSupportedException whatever code is passed.
        /// </summary>
        public bool CheckVoucher(string Code)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like most members below, this creates a new data-layer instance for the call and returns
        /// its result unchanged, passing the arguments in the same order.
        /// </summary>
        public IEnvelope GetProtecAccounts_All(string as_Company, string as_VchrType)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetProtecAccounts_All(as_Company, as_VchrType);
        }

        /// <summary>
        /// This is the parameterless overload; the overload further down passes company, voucher
        /// type, year, period and voucher number.
        /// </summary>
        public IEnvelope GetVoucherDoc()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherDoc();
        }

        /// <summary>
        /// The validation result comes back inside the data layer's envelope; nothing is checked or
        /// thrown at this level.
        /// </summary>
        public IEnvelope Period_Validation()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Period_Validation();
        }

        /// <summary>
        /// The int returned is whatever the data layer reports; this wrapper adds no transaction or
        /// validation around the call.
        /// </summary>
        public int Create(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Create(_envelope);
        }

        public string tag(IEnvelope _evn)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.tag(_evn);
        }

        /// <summary>
        /// The envelope is returned as built by the data layer, with no filtering here.
        /// </summary>
        public IEnvelope GetVocuherForVerification()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVocuherForVerification();
        }

        public IEnvelope GetVoucherDoc(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherDoc(as_Company, as_VchrType, as_Year, ai_Period, as_VchrNo);
        }

        /// <summary>
        /// Paging and filtering for this grid happen entirely in the data layer, unlike
        /// GridPopulationResult below, which pages within this class.
        /// </summary>
        public IEnvelope GridPopulationResultMaster(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string verifyTag)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GridPopulationResultMaster(PageIndex, PageSizeCount, FilterCode, FilterDesc, verifyTag);
        }

        /// <summary>
        /// Verification and UnVerification each use their own data-layer instance, so a verify
        /// followed by an unverify shares nothing on this side beyond the envelopes passed in.
        /// </summary>
        public IEnvelope Verification(IEnvelope _evn)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Verification(_evn);
        }

        public IEnvelope UnVerification(IEnvelope _evn)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.UnVerification(_evn);
        }

        /// <summary>
        /// Posting passes the whole envelope through, and its int result comes straight from the
        /// data layer.
        /// </summary>
        public int Posting(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Posting(_envelope);
        }

        public int CreateDefaultVoucher(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.CreateDefaultVoucher(_envelope);
        }

        /// <summary>
        /// The configuration getters from here through GetAutoCopyRefCodeConfigure each take a
        /// property code and a program code and return the data layer's short value unchanged; no
        /// default is applied here.
        /// </summary>
        public short GetLastVchrConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetLastVchrConfigure(asPropertyCode, asPrgCode);
        }

        public short GetShowAttachementConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetShowAttachementConfigure(asPropertyCode, asPrgCode);
        }

        public short GetShowListOfChartOfAccountConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetShowListOfChartOfAccountConfigure(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyAccountCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetAutoCopyAccountCodeConfigure(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyAnalysisCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetAutoCopyAnalysisCodeConfigure(asPropertyCode, asPrgCode);
        }

        public short GetAllowDuplicateAccCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetAllowDuplicateAccCodeConfigure(asPropertyCode, asPrgCode);
        }

        public short GetAutoCopyRefCodeConfigure(string asPropertyCode, string asPrgCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetAutoCopyRefCodeConfigure(asPropertyCode, asPrgCode);
        }

        /// <summary>
        /// CreateVoucher, Create, CreateDefaultVoucher and CreateDoc are separate data-layer entry
        /// points; this class never routes one to another, so the caller picks the one it needs.
        /// </summary>
        public int CreateVoucher(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.CreateVoucher(_envelope);
        }

        /// <summary>
        /// GetMaxCode and the three GetMaxVchrMaster…Code methods return the data layer's string as
        /// is. The variants differ only in the keys they pass: company, type and year for
        /// year-wise, plus period for period-wise, and plus period and date for date-wise.
        /// </summary>
        public string GetMaxCode()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxCode();
        }

        public string GetMaxVchrMasterperiodWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxVchrMasterperiodWiseCode(as_Company,as_VchrType,as_Year,ai_Period);

        }

        public string GetMaxVchrMasterYearWiseCode(string as_Company, string as_VchrType, string as_Year)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxVchrMasterYearWiseCode(as_Company, as_VchrType, as_Year);
        }

        public string GetMaxVchrMasterDateWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period, DateTime adt_date)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxVchrMasterDateWiseCode(as_Company,as_VchrType,as_Year,ai_Period,adt_date);
        }

        public string GetCostCenterTitle(string p_AccCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetCostCenterTitle(p_AccCode);
        }

        public int CreateDoc(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.CreateDoc(_envelope);
        }

        /// <summary>
        /// Not supported: every call throws NotSupportedException; GetParExchRateBase is the member
        /// here that forwards an exchange-rate base query.
        /// </summary>
        public short CheckExchangeBaseRateConfigured()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Delete and Delete_Doc each forward the envelope to their own data-layer method; neither
        /// calls the other.
        /// </summary>
        public int Delete(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Delete(_envelope);
        }

        public int Delete_Doc(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Delete_Doc(_envelope);
        }

        /// <summary>
        /// Deletion by a single code throws NotSupportedException; DeleteByCodes below takes the
        /// full key of company, voucher type, year, period, voucher number and transaction number.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            throw new NotSupportedException();
        }

        public int DeleteByCodes(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo, int ai_TRANSNO)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.DeleteByCodes(as_Company, as_VchrType, as_Year, ai_Period, as_VchrNo, ai_TRANSNO);
        }

        /// <summary>
        /// Not supported: every call throws NotSupportedException.
        /// </summary>
        public IEnvelope GetAllVoucherEntry()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The one-argument overload passes only the company; the two-argument overload also passes
        /// a voucher type.
        /// </summary>
        public iSherp_Core.IEnvelope GetGL_DfltAccVchrs(string as_Company)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetGL_DfltAccVchrs(as_Company);
        }

        public iSherp_Core.IEnvelope GetGL_DfltAccVchrs(string as_Company, string as_VchrType)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetGL_DfltAccVchrs(as_Company, as_VchrType);
        }

        /// <summary>
        /// TrackLog takes an envelope and Track takes none; both return the data layer's envelope
        /// unchanged.
        /// </summary>
        public IEnvelope TrackLog(IEnvelope _evn)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.TrackLog(_evn);
        }

        public IEnvelope Track()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Track();
        }

        public IEnvelope GetGLConfigureCurrencies()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetGLConfigureCurrencies();
        }

        public IEnvelope GetGLVoucherParameters()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetGLVoucherParameters();
        }

        public IEnvelope GetVoucherDetail()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherDetail();
        }

        public IEnvelope GetPeriodInitialisationValue(string p_VchrType)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetPeriodInitialisationValue(p_VchrType);
        }

        public IEnvelope GetVoucherMaster()
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherMaster();
        }

        /// <summary>
        /// GetVoucherMaster and GetVoucherDetail each have an overload keyed by company, voucher
        /// type, year, period and voucher number; the parameterless forms pass no keys.
        /// </summary>
        public IEnvelope GetVoucherMaster(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherMaster(as_Company, as_VchrType, as_Year, ai_Period, as_VchrNo);
        }

        public IEnvelope GetVoucherDetail(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherDetail(as_Company, as_VchrType, as_Year, ai_Period, as_VchrNo);
        }

        /// <summary>
        /// Unlike its neighbours, this reads through GLDataLayer.VoucherType's
        /// GetAllVoucherTypeById, so the envelope holds whatever that lookup returns for the code.
        /// </summary>
        public IEnvelope GetAllVoucherEntryById(string Code)
        {
            IDBVoucherType objGL = new GLDataLayer.VoucherType();
            return objGL.GetAllVoucherTypeById(Code);
        }

        public IEnvelope GetDefultVOucher(string as_VchrType, string as_VchrNo)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetDefultVOucher(as_VchrType, as_VchrNo);
        }

        /// <summary>
        /// Passes a from and to pair of account codes along with the company and voucher type.
        /// </summary>
        public IEnvelope GetProtecAccounts(string as_Company, string as_AccCodefr, string as_AccCodeto, string as_VchrType)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetProtecAccounts(as_Company, as_AccCodefr, as_AccCodeto, as_VchrType);
        }

        /// <summary>
        /// Both exchange-rate lookups take a year code; this one keys on a period number, and the
        /// next one keys on a date.
        /// </summary>
        public IEnvelope GetExchangeRatePerWise(int p_PerCode, string p_YearCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetExchangeRatePerWise(p_PerCode, p_YearCode);
        }

        public IEnvelope GetExchangeRateDateWise(DateTime p_Date, string p_YearCode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetExchangeRateDateWise(p_Date, p_YearCode);
        }

        /// <summary>
        /// Returns the exchange-rate base parameter as an int.
        /// </summary>
        public int GetParExchRateBase()
        {
            // The int comes from the data layer as is; this wrapper performs no conversion.
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetParExchRateBase();
        }

        /// <summary>
        /// Pages GL_DFLTACCVCHR rows within this class rather than forwarding; PageIndex is
        /// zero-based. The returned envelope's master is a DataSet holding one table named
        /// GL_DFLTACCVCHR, and its detail is the total number of distinct matching rows.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            // The counting query and the DataTable conversion both finish inside this block,
            // before the context is disposed.
            using (ISHERPEntities ISHERP = iSherpDbContext.GetiSHerpDBContext())
            {
                // Turns the page number into the number of rows to skip. For example, PageIndex 2
                // with PageSizeCount 10 gives an offset of 20 and a count of 30, so
                // Take(30).Skip(20) keeps rows 20 to 29 of the ordered list. A PageSizeCount of 0
                // gives an empty page but still the full count.
                PageIndex = PageIndex * PageSizeCount;
                int count = PageIndex + PageSizeCount;
                IEnvelope _envelope = new Envelope();
                int recordCount = 0;
                DataSet dst = new DataSet();

                // The filtered branch runs when either filter is non-empty. Both StartsWith
                // conditions still apply, so the unused filter is matched as a prefix too; a null
                // filter is an empty prefix.
                FilterCode = FilterCode ?? ""; FilterDesc = FilterDesc ?? "";
                if (!string.IsNullOrEmpty(FilterCode) || !string.IsNullOrEmpty(FilterDesc))
                {
                    // Projecting to five columns and then calling Distinct collapses rows that
                    // agree on all five values, so both the page and the count run over those
                    // combinations rather than raw table rows.
                    var rows = ISHERP.GL_DFLTACCVCHR.Where(a => a.DAC_VCHR_NO.StartsWith(FilterCode) && a.DAC_VCHRTITLE.StartsWith(FilterDesc)).Select(m => new { DAC_CO_CODE = m.DAC_CO_CODE, DAC_VCHR_NO = m.DAC_VCHR_NO, DAC_VCHRTYPE = m.DAC_VCHRTYPE, DAC_VCHR_DESC = m.DAC_VCHR_DESC, DAC_VCHRTITLE = m.DAC_VCHRTITLE }).Distinct();
                    // ToList reads every matching row, ordered by voucher number, into memory
                    // before Take and Skip run, so the database returns the whole filtered set
                    // rather than one page.
                    var page = rows.OrderBy(x => x.DAC_VCHR_NO).ToList().Take(count).Skip(PageIndex);
                    // The count takes the same distinct rows as the page.
                    recordCount = rows.Count();
                    dst.Tables.Add(iSherp_Core.Utilities.LinqToDataTable(page, "GL_DFLTACCVCHR"));
                }
                else
                {
                    // With both filters empty, only rows whose title starts with the literal
                    // "Generic" are listed, so the unfiltered grid does not show the whole table.
                    var rows = ISHERP.GL_DFLTACCVCHR.Where(a => a.DAC_VCHRTITLE.StartsWith("Generic")).Select(m => new { DAC_CO_CODE = m.DAC_CO_CODE, DAC_VCHR_NO = m.DAC_VCHR_NO, DAC_VCHRTYPE = m.DAC_VCHRTYPE, DAC_VCHR_DESC = m.DAC_VCHR_DESC, DAC_VCHRTITLE = m.DAC_VCHRTITLE }).Distinct();
                    // Uses the same in-memory offset paging as the filtered branch.
                    var page = rows.OrderBy(x => x.DAC_VCHR_NO).ToList().Take(count).Skip(PageIndex);
                    // This total counts the same distinct rows, under the same title filter.
                    recordCount = rows.Count();
                    dst.Tables.Add(iSherp_Core.Utilities.LinqToDataTable(page, "GL_DFLTACCVCHR"));
                }

                // The page goes in the master and the total in the detail; the page alone holds at
                // most PageSizeCount rows, so the total is the only place the full size appears.
                _envelope.SetMaster(dst);
                _envelope.SetDetail(recordCount);
                return _envelope;
            }

        }

        /// <summary>
        /// Passes the date through and returns the data layer's true or false unchanged.
        /// </summary>
        public bool CheckClosedDate(DateTime p_Date)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.CheckClosedDate(p_Date);
        }

        /// <summary>
        /// Not supported: every call throws NotSupportedException.
        /// </summary>
        public short CheckPreferenceDuplicateVoucherAllow()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// SelectAll and SelectByID from the CRUD interface both throw NotSupportedException; reads
        /// go through the named Get methods.
        /// </summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Update, UpdateVchrDetail and updateVchrMaster are separate data-layer calls, and this
        /// class never calls one from another.
        /// </summary>
        public int Update(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.Update(_envelope);
        }

        public int UpdateByCode(string Code)
        {
            throw new NotSupportedException();
        }

        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.UpdateVchrDetail(_envelope);
        }

        public int updateVchrMaster(IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.updateVchrMaster(_envelope);
        }

        /// <summary>
        /// Throws NotSupportedException regardless of the search expression or parameter list.
        /// </summary>
        public IEnvelope rptListOfUnusedVchrs(string SearchExpression, object[] objList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Passes the voucher type and master voucher number through and returns the data layer's
        /// envelope.
        /// </summary>
        public IEnvelope GetMaxDate(string vchtype, string mastervchno)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxDate(vchtype,mastervchno);
        }

        /// <summary>
        /// This overload also passes an envelope; the two-argument overload at the end of the class
        /// passes only id and type.
        /// </summary>
        public int DeleteVocuher(string id, string type, IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.DeleteVocuher(id, type, _envelope);
        }

        /// <summary>
        /// GetDetailsAndMaster and GetDelDetailsAndMaster take identical keys, including the period
        /// as a decimal, and forward them in the same order.
        /// </summary>
        public IEnvelope GetDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetDetailsAndMaster(vchtype, vchno, companyCode, sitecode, currentyear, currentper);
        }

        public IEnvelope GetDelDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetDelDetailsAndMaster(vchtype, vchno, companyCode, sitecode, currentyear, currentper);
        }

        /// <summary>
        /// SaveDetils_Del and SaveMaster_Del are independent calls; a caller saving both makes two
        /// calls, each on a new data-layer instance.
        /// </summary>
        public int SaveDetils_Del(string id, string type, IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.SaveDetils_Del(id, type, _envelope);
        }

        public int SaveMaster_Del(string id, string type, IEnvelope _envelope)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.SaveMaster_Del(id, type, _envelope);
        }

        /// <summary>
        /// Forwards a decimal id and a document type; the returned string is the data layer's.
        /// </summary>
        public string GetMaxLog(decimal proid, string doctype)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetMaxLog(proid, doctype);
        }

        /// <summary>
        /// The data layer builds the numbering envelope entirely from the voucher type, company and
        /// site.
        /// </summary>
        public IEnvelope autonumber(string vchtype, string companyCode, string sitecode)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.autonumber(vchtype, companyCode, sitecode);
        }

        /// <summary>
        /// Keyed by type, number, year and period with no company argument, unlike the
        /// GetVoucherMaster and GetVoucherDetail overloads.
        /// </summary>
        public IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherMasterDetail(VchrType, VchrNo, Year, Period);
        }

        /// <summary>
        /// This GetVoucherDetail overload takes an account, its nature, and new and old credit and
        /// debit amounts rather than voucher keys; the amounts pass through unchanged.
        /// </summary>
        public IEnvelope GetVoucherDetail(string as_Company, string acc_code, string nature, decimal add_cr, decimal add_dr, decimal add_old_cr, decimal add_old_dr)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.GetVoucherDetail(as_Company,acc_code,nature,add_cr,add_dr,add_old_cr,add_old_dr);
        }
        /// <summary>
        /// Overload without an envelope; it forwards only id and type.
        /// </summary>
        public int DeleteVocuher(string id, string type)
        {
            IDBVoucherEntry oVouechrEntry;
            oVouechrEntry = new GLDataLayer.VoucherEntry();
            return oVouechrEntry.DeleteVocuher(id, type);
        }
    }



}
