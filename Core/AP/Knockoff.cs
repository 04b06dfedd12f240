/*
 * Payables knock-off access: debit and credit rows are fetched with identical filters,
 * UpdateVchrDetail takes a set-off amount keyed by voucher number and transaction number, and
 * knock-off records are created, posted and deleted through envelopes.
 */
namespace syveVia_Core.AP
{
    public interface IBLKnockoff { }

    public interface IDBKnockoff
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem);
        /// <summary>
        /// The debit and credit fetches share one signature of nine strings, so arguments given in
        /// the wrong order still compile. The order is account, currency, cost-centre from and to,
        /// company, site, post, verified and cst_type.
        /// </summary>
        IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type);
        IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type);
        string GetMaxCode(IEnvelope evn);
        /// <summary>
        /// Takes eleven positional parameters, two of them decimals: ai_setoffamt comes before
        /// an_AmtSetOff, and swapping the two compiles silently.
        /// </summary>
        int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_AmtSetOff);
        int Posting(IEnvelope _envelope);
        bool CheckIfVoucherExist(string Code);
        IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear);
    }
}

namespace syveVia_Core.GL
{
    /// <summary>The general-ledger knock-off, as the payables' knock-off reaches it.</summary>
    public interface IDBKNOCKOFF
    {
        IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList);
    }
}
