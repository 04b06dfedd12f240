/*
 * Receipt listing queries, one customer-wise and one date-wise, each taking a search expression
 * and an object array.
 */
namespace iSherp_Core.AR.Reports.MainReports
{
    public interface IBLListOfReceipts { }

    public interface IDBListOfReceipts
    {
        IEnvelope ListOfReceiptsCustWise(string SearchExp, object[] ledObjList);
        IEnvelope ListOfReceiptsDateWise(string SearchExp, object[] ledObjList);
    }
}
