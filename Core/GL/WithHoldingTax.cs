/*
 * Declares withholding tax contracts in two namespaces: syveVia_Core.GL holds the setup data
 * interface with create, update, delete, a string next code, lookups and two filtered report
 * queries, and iSherp_Core.GL holds a report pair listing all.
 */
namespace syveVia_Core.GL
{
    public interface IBLWithHoldingTax { }

    public interface IDBWithHoldingTax
    {
        int Update(IEnvelope _envelope);
        IEnvelope SuppCode();
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        string SelectNextCode();
        int Delete(IEnvelope _envelope);
        IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterSection);
        IEnvelope DocumentGridData();
        IEnvelope PaymentSection();
        IEnvelope SupplierType(string Code);
        IEnvelope TaxCrtRpt(string SearchExpression, object[] objList);
        IEnvelope NestedQueryTax(string SearchExpression, object[] objList);
    }
}

namespace iSherp_Core.GL
{
    public interface RptIBLWHTax { }

    public interface RptIDBWHTax
    {
        IEnvelope rptGetAll();
    }
}
