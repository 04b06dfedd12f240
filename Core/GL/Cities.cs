/*
 * Declares two pairs of interfaces. The IBL markers are empty, IDBCities holds the grid, lookup
 * and write members, and RptIDBCities holds a single rptGetAll.
 */
namespace iSherp_Core.GL
{
    public interface IBLCities { }

    public interface IDBCities
    {
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        int CountSegment();
        IEnvelope CheckSegment(string SegmentCode);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        /// <summary>
        /// Takes a page index and page size as ints, plus a code filter and a city filter.
        /// </summary>
        IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterCity);
        IEnvelope SelectFreightzone();
        string SelectNextCodeForCity();
        int DeleteByCode(string Code);
    }

    public interface RptIBLCities { }

    public interface RptIDBCities
    {
        IEnvelope rptGetAll();
    }
}
