/*
 * Exposes Invoice's detail and master queries under the IDBNew_Invoice contract; each explicit
 * method hands its arguments unchanged to the inherited one.
 */
using iSherp_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>The invoice look-ups of Invoice, under the iSherp contract.</summary>
    public class New_Invoice : Invoice, IDBNew_Invoice
    {
        /// <summary>
        /// Explicit implementations are reachable only through an IDBNew_Invoice reference.
        /// </summary>
        iSherp_Core.IEnvelope IDBNew_Invoice.GetInvoiceDetail(string SearchExp, object[] ledObjList)
        {
            return GetInvoiceDetail(SearchExp, ledObjList);
        }

        iSherp_Core.IEnvelope IDBNew_Invoice.GetInvoiceMaster(string SearchExp, object[] ledObjList)
        {
            return GetInvoiceMaster(SearchExp, ledObjList);
        }
    }
}
