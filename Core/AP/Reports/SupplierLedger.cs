/*
 * Supplier ledger query that takes two expression-and-array pairs, the main one and the Opn one,
 * and each array belongs to its own expression.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLSupplierLedger { }

    public interface IDBSupplierLedger
    {
        IEnvelope Supplier_Ledger(string SearchExp, object[] ledObjList, string OpnSearchExpression, object[] OpnledObjList);
    }
}
