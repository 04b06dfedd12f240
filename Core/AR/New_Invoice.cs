/*
 * Invoice master and detail queries with the IDBInvoice parameters, but returning
 * iSherp_Core.IEnvelope instead of the derived syveVia_Core one.
 */
namespace iSherp_Core.AR
{
    public interface IBLNew_Invoice { }

    public interface IDBNew_Invoice
    {
        IEnvelope GetInvoiceDetail(string SearchExp, object[] ledObjList);
        IEnvelope GetInvoiceMaster(string SearchExp, object[] ledObjList);
    }
}
