/*
 * Declares two pairs of interfaces. IDBPaymentSection covers search, grid, select and writes, and
 * RptIDBPaymentSection holds only rptGetAll.
 */
namespace iSherp_Core.GL
{
    public interface IBLPaymentSection { }

    public interface IDBPaymentSection
    {
        IEnvelope SearchbyCode(string Code);
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterSection);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        /// <summary>
        /// Takes no arguments and returns the next code as a string.
        /// </summary>
        string GetNextCode();
    }

    public interface RptIBLPaymentSection { }

    public interface RptIDBPaymentSection
    {
        IEnvelope rptGetAll();
    }
}
