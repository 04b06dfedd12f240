/*
 * Receivables knock-off access: credit and debit sides are fetched by currency, customer and
 * cst_type, and set-off amounts go to UpdateVchrDetail and ReversUpdateVchrDetail with the same
 * arguments. Knock-off records are created, posted and deleted through envelopes.
 */
namespace syveVia_Core.AR
{
    public interface IBLKnockOffAR { }

    public interface IDBKnockOffAR
    {
        int Update(IEnvelope _envelope);
        IEnvelope Getvchrinfo(string gs_CompanyCode, string is_SrcSiteCode, string is_SrcYear, int ii_SrcPeriod, string is_Src_DocNo, string is_SrcVchrNo, string ls_SrcDocType, string as_doctype);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope CreditSideData(string curr_Code, string cust_code, string cst_type);
        IEnvelope DebitSideData(string curr_Code, string cust_code, string cst_type);
        /// <summary>
        /// This method and ReversUpdateVchrDetail share eleven positional parameters. ai_setoffamt
        /// comes before an_setoffamtOld, and because both are decimals, a swap compiles silently.
        /// </summary>
        int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld);
        int ReversUpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld);
        int Posting(IEnvelope _envelope);
        string GetMaxCode(IEnvelope _envelope);
        /// <summary>
        /// Has the same signature and envelope type as the GL IDBKNOCKOFF method, so a class that
        /// implements both can satisfy them with one public method.
        /// </summary>
        IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem);
        IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear);
        bool CheckIfVoucherExist(string Code);
    }
}
