/*
 * Receipt summary report query that takes a search expression and an object array.
 */
namespace iSherp_Core.AR.Reports.MainReports
{
    public interface IBLReceiptSummary { }

    public interface IDBReceiptSummary
    {
        IEnvelope ReceiptSummary(string SearchExp, object[] ledObjList);
    }
}
