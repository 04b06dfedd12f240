/*
 * Declares two pairs of interfaces. IDBParties holds envelope-based writes, a paged grid and a
 * pick list, and RptIDBParties holds only rptGetAll.
 */
namespace iSherp_Core.GL
{
    public interface IBLParties { }

    public interface IDBParties
    {
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        /// <summary>
        /// Takes an int page index and page size, plus code and description filters.
        /// </summary>
        IEnvelope GridPopulation(int PageIndex, int PageSize, string code, string description);
        IEnvelope getpicklist();
    }

    public interface RptIBLParties { }

    public interface RptIDBParties
    {
        IEnvelope rptGetAll();
    }
}
