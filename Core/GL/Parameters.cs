/*
 * Declares an empty marker and five write members, each taking a single envelope and returning an
 * int.
 */
namespace iSherp_Core.GL
{
    public interface IBLParameter { }

    public interface IDBParameters
    {
        int Update(IEnvelope _envelope);
        int CoinTableInsert(IEnvelope _envelope);
        int CurrRateInsert(IEnvelope _envelope);
        int SiteTableInsert(IEnvelope _envelope);
        int DeleteSiteRecord(IEnvelope _envelope);
    }
}
