/*
 * Declares IDBTemporaryYearEnd twice, once in syveVia_Core.GL.Processes and once in
 * iSherp_Core.GL.Processes, with identical member lists; IBLTemporaryYearEnd exists only in the
 * first namespace. Members read company info, parameters, preferences and tracking data, both for
 * all records and filtered by company and site. Other members update the year-end state, sum
 * vouchers for a year and currency, remove a master, and create vouchers and voucher masters from
 * envelopes. A class that implements one of the interfaces is not assignable to the other, so the
 * caller's using directive decides which one it binds to.
 */
namespace syveVia_Core.GL.Processes
{
    /// <summary>
    /// Has no members and exists only in this namespace.
    /// </summary>
    public interface IBLTemporaryYearEnd { }

    public interface IDBTemporaryYearEnd
    {
        IEnvelope GetAllCoInfo();
        /// <summary>
        /// Overloads GetAllCoInfo with a company filter; the other All methods have filtered forms
        /// that also take site codes.
        /// </summary>
        IEnvelope GetAllCoInfo(string company_code);
        IEnvelope GetAllParameters();
        IEnvelope GetAllPreference();
        IEnvelope GetAllTrackProcess();
        IEnvelope GetParameters(string company_code, string site_codes);
        IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes);
        IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period);
        IEnvelope GetYearEnd();
        int YearEndUpdate(IEnvelope _env);
        IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList);
        /// <summary>
        /// Takes company, site, a post tag, two nature strings, a year and a currency code, all as
        /// strings.
        /// </summary>
        IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode);
        /// <summary>
        /// The key order is voucher number, company, year, voucher type, period and site, all as
        /// strings.
        /// </summary>
        int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site);
        int CreateVoucher(IEnvelope _envelope);
        int CreateVoucherMaster(IEnvelope _envelope);
    }
}

namespace iSherp_Core.GL.Processes
{
    /// <summary>
    /// Has the same members as the syveVia_Core declaration, but C# treats it as a different type.
    /// </summary>
    public interface IDBTemporaryYearEnd
    {
        IEnvelope GetAllCoInfo();
        IEnvelope GetAllCoInfo(string company_code);
        IEnvelope GetAllParameters();
        IEnvelope GetAllPreference();
        IEnvelope GetAllTrackProcess();
        IEnvelope GetParameters(string company_code, string site_codes);
        IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes);
        IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period);
        IEnvelope GetYearEnd();
        int YearEndUpdate(IEnvelope _env);
        IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList);
        IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode);
        int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site);
        int CreateVoucher(IEnvelope _envelope);
        int CreateVoucherMaster(IEnvelope _envelope);
    }
}
