/*
 * Sales tax annexure report query that takes a search expression and an object array.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLSalesTaxAnnextureA { }

    public interface IDBSalesTaxAnnextureA
    {
        IEnvelope GetSalesTaxAnnextureA(string SearchExp, object[] ledObjList);
    }
}
