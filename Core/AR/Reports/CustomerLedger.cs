/*
 * Customer ledger query that takes a main expression and an Opn expression, each with its own
 * object array.
 */
namespace iSherp_Core.AR.Reports.MainReports
{
    public interface IBLCustomerLedger { }

    public interface IDBCustomerLedger
    {
        IEnvelope ARCustomerLedger(string SearchExpression, object[] objList, string OpnSearchExpression, object[] OpnledObjList);
    }
}
