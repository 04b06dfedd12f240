/*
 * Lists receipts joined to their customer's title, filtered by the caller's expression and its
 * arguments, and sorted either by customer then date or by date alone.
 */
using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>Receipts (AR_RECEIPTMST) with their customer's title, by customer or by date.</summary>
    public class ListOfReceiptsDL : IDBListOfReceipts
    {
        public IEnvelope ListOfReceiptsCustWise(string SearchExp, object[] ledObjList)
        {
            return Receipts(SearchExp, ledObjList, "RM_CS_CODE, RM_DT, RM_NO");
        }

        public IEnvelope ListOfReceiptsDateWise(string SearchExp, object[] ledObjList)
        {
            return Receipts(SearchExp, ledObjList, "RM_DT, RM_NO");
        }

        /// <summary>
        /// Both listings share this query and differ only in the ORDER BY; RM_NO comes last in each
        /// so that receipts on the same date keep a fixed order.
        /// </summary>
        static IEnvelope Receipts(string search, object[] args, string order)
        {
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT * FROM " + Receivables.WithTitle("AR_RECEIPTMST", "RM_") + SqlHelper.Where(search)
                + " ORDER BY " + order, args);
        }
    }
}
