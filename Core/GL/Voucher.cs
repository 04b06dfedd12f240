/*
 * Declares an empty marker and the voucher data interface: lookups of periods, years, voucher
 * types, masters and details, paged summaries, code stepping and copy operations. DateTime is used
 * only by the CopySingleVoucher and CopySingleVoucherDetail overloads that take newper and
 * _CurrDt.
 */
using System;

namespace syveVia_Core.GL
{
    public interface IBLVoucher { }

    public interface IDBVoucher
    {
        IEnvelope GetVerifyLvl(string Vchr_code);
        int ReInsert(IEnvelope _envelope);
        int DelDataRec(IEnvelope _envelope, string Vchr_Type, string CompanyCode);
        IEnvelope RecDataExist(string Vchr_Type, string CompanyCode, string Year, string VchrNum);
        IEnvelope PeriodName(int per);
        IEnvelope PeriodBind();
        IEnvelope RecurringData(string Vchr_Type, string CompanyCode);
        IEnvelope CALevelBind();
        IEnvelope RptVoucherExplorerData(bool DebFrst, bool Grplvl, string level, string Year, int Per, string _Vouchertype, string SearchExpression, object[] objList);
        /// <summary>
        /// GetVoucherMaster is overloaded: here by type, number, year and period, and further down
        /// by filter with a site range.
        /// </summary>
        IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period);
        IEnvelope GetVoucherMaster(string VchrType, string VchrNo, string Year, int Period);
        IEnvelope YearBind();
        IEnvelope TopChartOfAccount();
        /// <summary>
        /// GetAccountSummary, GetBalanceSummary and GetVoucherDetail are paged by intPgCount and
        /// intPgIndex within a company and site; only GetAccountSummary also takes a year.
        /// </summary>
        IEnvelope GetAccountSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex, string Year);
        /// <summary>
        /// CodeIncrement and CodeDecrement share one filter shape, an expression with its argument
        /// array.
        /// </summary>
        IEnvelope CodeIncrement(string SearchExpression, object[] objList);
        IEnvelope CodeDecrement(string SearchExpression, object[] objList);
        IEnvelope rptListOfUnusedVchrs(string SearchExpression, object[] objList);
        IEnvelope GetVchrs(string code, int per);
        IEnvelope GetBalanceSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex);
        IEnvelope GetVoucherDetail(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex);
        /// <summary>
        /// CheckIfVoucherExist takes the same from and to types, number, company, year, period and
        /// site as CopySingleVoucher, so the copy can be checked beforehand.
        /// </summary>
        bool CheckIfVoucherExist(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode);
        /// <summary>
        /// Each master copy has a detail copy with identical parameters; the longer overloads add
        /// newper and _CurrDt to the same arguments.
        /// </summary>
        int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified);
        int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified);
        int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified);
        int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified);
        /// <summary>
        /// CopyVouchers and CopyVouchersDetail take no vchrno_new, unlike the single-voucher
        /// copies.
        /// </summary>
        int CopyVouchers(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified);
        int CopyVouchersDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified);
        IEnvelope GetAllCompanies();
        IEnvelope GetAllVoucherType(string UserId, string CoCode);
        IEnvelope GetPeriod(string Year);
        /// <summary>
        /// GetVouchers and GetNotDltdVouchers take a site range from FrSiteCode to ToSiteCode, as
        /// does the filtered GetVoucherMaster overload.
        /// </summary>
        IEnvelope GetVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode);
        IEnvelope GetNotDltdVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode);
        IEnvelope GetVoucherType(string UserId, string CoCode, string vchrtyp);
        IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string user, string companycode);
        IEnvelope GetVoucherMaster(string SearchExpression, object[] objList, string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode);
    }
}
