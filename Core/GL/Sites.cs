/*
 * Declares site contracts: an empty marker and a data interface with create, update, delete by
 * code, lookups, a string GetMaxCode and a paged grid, plus a report pair whose data side lists
 * all sites.
 */
namespace iSherp_Core.GL
{
    public interface IBLSites { }

    public interface IDBSites
    {
        int DeleteSite(string SiteCode);
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        int rptGetAllCount();
        IEnvelope GlParameter();
        IEnvelope GetallSites();
        string GetMaxCode();
        IEnvelope GetSiteByCode(string Site_code);
        IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface RptIBLSites { }

    public interface RptIDBSites
    {
        IEnvelope rptGetAll();
    }
}
