using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>Each customer's count (RECEIPTS) and total (RM_AMOUNT) of the receipts the expression picks.</summary>
    public class ReceiptSummary_DL : IDBReceiptSummary
    {
        public IEnvelope ReceiptSummary(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT RM_CS_CODE, CS_TITLE, COUNT(*) AS RECEIPTS, SUM(RM_AMOUNT) AS RM_AMOUNT FROM "
                + Receivables.WithTitle("AR_RECEIPTMST", "RM_") + SqlHelper.Where(SearchExp) + " GROUP BY RM_CS_CODE ORDER BY RM_CS_CODE", ledObjList);
        }
    }
}
