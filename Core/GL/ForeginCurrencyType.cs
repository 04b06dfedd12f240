/*
 * Declared in iSherp_Core.Utility. Its GetAllFcRateType and GetFcRateTypeById have the same names
 * and signatures as members of IDBFCRateType, but the two interfaces are separate types.
 */
namespace iSherp_Core.Utility
{
    public interface IBLForeignCurrencyType { }

    public interface IDBForeignCurrencyType
    {
        IEnvelope GetGridCURRDATEWISE(string fcRate, string CurrencyCod, string CompanyCode, string SiteCode, string Curr_Year);
        int DeleteThenInsert(string currcode, string cocode, string fcratetype, string year);
        IEnvelope GetGLRptConfigureCurrencies();
        /// <summary>
        /// Takes a decimal; the edit-mode form below adds a cr_code string.
        /// </summary>
        int checkRepCurr(decimal repcur);
        int checkRepCurrEditMode(decimal repcur, string cr_code);
        int DeleteByCode(string Code);
        int Update(IEnvelope _envelope);
        IEnvelope GetAllFcRateType();
        IEnvelope GetFcRateTypeById(string Code);
        int Create(IEnvelope _envelope);
        string GetTitleWiseCode(string Title);
    }
}
