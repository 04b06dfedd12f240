/*
 * Sales tax withholding report query that takes a search expression and an object array.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLSalesTaxWithHolding { }

    public interface IDBSalesTaxWithHolding
    {
        IEnvelope SalesTaxWHT(string SearchExp, object[] ledObjList);
    }
}
