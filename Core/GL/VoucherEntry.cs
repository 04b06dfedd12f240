/*
 * Declares the voucher entry data interface, with no marker interface here. It covers creating,
 * updating, verifying, posting and deleting vouchers and their documents; numbering by period,
 * year or date; configuration flags returned as short; exchange rates by period or date; and a
 * closed-date check. Several lookups key a voucher by company, type, year, period and number.
 */
using System;

namespace iSherp_Core.GL
{
    public interface IDBVoucherEntry
    {
        IEnvelope GetProtecAccounts_All(string as_Company, string as_VchrType);
        IEnvelope GetVoucherDoc();
        IEnvelope Period_Validation();
        int Create(IEnvelope _envelope);
        string tag(IEnvelope _evn);
        IEnvelope GetVocuherForVerification();
        IEnvelope GetVoucherDoc(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo);
        IEnvelope GridPopulationResultMaster(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string verifyTag);
        /// <summary>
        /// Verification and UnVerification take and return an envelope, while Posting returns an
        /// int.
        /// </summary>
        IEnvelope Verification(IEnvelope _evn);
        IEnvelope UnVerification(IEnvelope _evn);
        int Posting(IEnvelope _envelope);
        int CreateDefaultVoucher(IEnvelope _envelope);
        /// <summary>
        /// The seven Configure methods share a property code and program code and each return a
        /// short.
        /// </summary>
        short GetLastVchrConfigure(string asPropertyCode, string asPrgCode);
        short GetShowAttachementConfigure(string asPropertyCode, string asPrgCode);
        short GetShowListOfChartOfAccountConfigure(string asPropertyCode, string asPrgCode);
        short GetAutoCopyAccountCodeConfigure(string asPropertyCode, string asPrgCode);
        short GetAutoCopyAnalysisCodeConfigure(string asPropertyCode, string asPrgCode);
        short GetAllowDuplicateAccCodeConfigure(string asPropertyCode, string asPrgCode);
        short GetAutoCopyRefCodeConfigure(string asPropertyCode, string asPrgCode);
        int CreateVoucher(IEnvelope _envelope);
        string GetMaxCode();
        /// <summary>
        /// The three GetMaxVchrMaster methods share the company, type and year key and narrow it by
        /// period, by year alone, or by period and a date.
        /// </summary>
        string GetMaxVchrMasterperiodWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period);
        string GetMaxVchrMasterYearWiseCode(string as_Company, string as_VchrType, string as_Year);
        string GetMaxVchrMasterDateWiseCode(string as_Company, string as_VchrType, string as_Year, int ai_Period, DateTime adt_date);
        string GetCostCenterTitle(string p_AccCode);
        int CreateDoc(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        int Delete_Doc(IEnvelope _envelope);
        int DeleteByCodes(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo, int ai_TRANSNO);
        IEnvelope GetGL_DfltAccVchrs(string as_Company);
        IEnvelope GetGL_DfltAccVchrs(string as_Company, string as_VchrType);
        IEnvelope TrackLog(IEnvelope _evn);
        IEnvelope Track();
        IEnvelope GetGLConfigureCurrencies();
        IEnvelope GetGLVoucherParameters();
        IEnvelope GetVoucherDetail();
        IEnvelope GetPeriodInitialisationValue(string p_VchrType);
        IEnvelope GetVoucherMaster();
        IEnvelope GetVoucherMaster(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo);
        IEnvelope GetVoucherDetail(string as_Company, string as_VchrType, string as_Year, int ai_Period, string as_VchrNo);
        IEnvelope GetDefultVOucher(string as_VchrType, string as_VchrNo);
        IEnvelope GetProtecAccounts(string as_Company, string as_AccCodefr, string as_AccCodeto, string as_VchrType);
        /// <summary>
        /// Rates come either for a period code or for a date, each within p_YearCode;
        /// GetParExchRateBase returns an int.
        /// </summary>
        IEnvelope GetExchangeRatePerWise(int p_PerCode, string p_YearCode);
        IEnvelope GetExchangeRateDateWise(DateTime p_Date, string p_YearCode);
        int GetParExchRateBase();
        bool CheckClosedDate(DateTime p_Date);
        int Update(IEnvelope _envelope);
        int UpdateVchrDetail(IEnvelope _envelope);
        int updateVchrMaster(IEnvelope _envelope);
        IEnvelope GetMaxDate(string vchtype, string mastervchno);
        /// <summary>
        /// DeleteVocuher is overloaded with and without an envelope; SaveDetils_Del and
        /// SaveMaster_Del take the same id, type and envelope triple.
        /// </summary>
        int DeleteVocuher(string id, string type, IEnvelope _envelope);
        /// <summary>
        /// GetDetailsAndMaster and GetDelDetailsAndMaster share one key and take the period as
        /// decimal, unlike the int ai_Period elsewhere.
        /// </summary>
        IEnvelope GetDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper);
        IEnvelope GetDelDetailsAndMaster(string vchtype, string vchno, string companyCode, string sitecode, string currentyear, decimal currentper);
        int SaveDetils_Del(string id, string type, IEnvelope _envelope);
        int SaveMaster_Del(string id, string type, IEnvelope _envelope);
        string GetMaxLog(decimal proid, string doctype);
        IEnvelope autonumber(string vchtype, string companyCode, string sitecode);
        IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period);
        /// <summary>
        /// This GetVoucherDetail overload takes an account, a nature and new and old credit and
        /// debit amounts rather than a voucher key.
        /// </summary>
        IEnvelope GetVoucherDetail(string as_Company, string acc_code, string nature, decimal add_cr, decimal add_dr, decimal add_old_cr, decimal add_old_dr);
        int DeleteVocuher(string id, string type);
    }
}
