/*
 * Declares an empty IBLKNOCKOFF and IDBKNOCKOFF. Its members cover envelope-based select, create
 * and delete, paged grids, separate debit and credit fetches, detail updates, posting, and amount
 * tracking.
 */
namespace iSherp_Core.GL
{
    public interface IBLKNOCKOFF { }

    public interface IDBKNOCKOFF
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem);
        /// <summary>
        /// FetchDataForDebit and FetchDataForCridit share one signature: account, currency, a
        /// cost-centre range, company, site, and post and verified strings.
        /// </summary>
        IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified);
        IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified);
        /// <summary>
        /// Takes an envelope and returns the code as a string.
        /// </summary>
        string GetMaxCode(IEnvelope evn);
        int UpdateVchrDetail(IEnvelope _envelope);
        int Posting(IEnvelope _envelope);
        IEnvelope CheckIfVoucherExist(string as_CurrencyCode);
        IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList);
    }
}
