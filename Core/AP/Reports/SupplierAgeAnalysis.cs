/*
 * Supplier age analysis query. The Dt argument is a string, not a DateTime, so callers format it
 * themselves.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLSupplierAgeAnalysis { }

    public interface IDBSupplierAgeAnalysis
    {
        IEnvelope Supplier_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt);
    }
}
