/*
 * Sales tax certificate report query that takes a search expression and an object array.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLSalesTaxCertificate { }

    public interface IDBSalesTaxCertificate
    {
        IEnvelope SalesTaxCertificate(string SearchExp, object[] ledObjList);
    }
}
