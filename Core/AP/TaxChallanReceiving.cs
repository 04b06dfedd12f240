/*
 * Tax challan receiving: a paged grid read and an envelope update.
 */
namespace syveVia_Core.AP
{
    public interface IBLTaxChallanReceiving { }

    public interface IDBTaxChallanReceiving
    {
        int Update(IEnvelope _envelope);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
    }
}
