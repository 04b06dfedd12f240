/*
 * Declares an empty IBLCompany and IDBCompany. IDBCompany mixes envelope-based create, update,
 * delete and select members with lookups keyed by company and site codes.
 */
namespace iSherp_Core.GL
{
    public interface IBLCompany { }

    public interface IDBCompany
    {
        int Update(IEnvelope _envelope);
        int CreatePrefrences(string Code, string newSite);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope Lic();
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        /// <summary>
        /// Takes a property code, a program code, a company and a site, and returns a string.
        /// </summary>
        string GetPref(string asPropertyCode, string asPrgCode, string coCode, string siteCode);
        IEnvelope Cities(string coCode, string siteCode);
        IEnvelope VoucherType(string coCode, string siteCode);
        IEnvelope GetGLConfigureCurrencies(string coCode, string siteCode);
        /// <summary>
        /// Co_Code and Co_Name each take a single string and return a decimal.
        /// </summary>
        decimal Co_Code(string _envelope);
        decimal Co_Name(string _envelope);
        bool CHECK_CHART_ACCOUNT(string CODE, string CO_CODE);
    }
}
