using iSherp_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>Receipt numbering: receipts (AR_RECEIPTMST) run in their document type per period.</summary>
    public class Receipt : IBLReceipt
    {
        /// <summary>The next free receipt number of the document type in the period, after the prefix.</summary>
        public string GetMaximumReceiptNo(string company, string site, string year, decimal period, string DocType, string prefix)
        {
            return Docs.Next("AR_RECEIPTMST", "RM_", "TYPE", prefix, company, site, year, period, DocType);
        }
    }
}
