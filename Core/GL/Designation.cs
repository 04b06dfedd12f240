/*
 * Declares two pairs of interfaces. IDBDesignation holds the lookup, paging and write members, and
 * RptIDBDesignations holds only rptGetAll.
 */
namespace iSherp_Core.GL
{
    public interface IBLDesignation { }

    public interface IDBDesignation
    {
        /// <summary>
        /// Takes a single designation string as the whole delete key.
        /// </summary>
        int DeleteDesgination(string Desgination);
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GetallDesginations();
        IEnvelope GetDesgByCode(string desg_code);
        string GetMaxCode();
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface RptIBLDesignations { }

    public interface RptIDBDesignations
    {
        IEnvelope rptGetAll();
    }
}
