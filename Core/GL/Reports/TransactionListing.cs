/*
 * Declares an empty marker and a data interface of transaction and cost centre history reports;
 * the two cost centre reports also take a ddlFrom to ddlTo range.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLTransactionListing { }

    public interface IDBTransactionListing
    {
        IEnvelope RptComparativeCostCentreHistoryWise(string SearchExpression, object[] objList, string ddlFrom, string ddlTo);
        IEnvelope RptCostCentreHistorySelection(string SearchExpression, object[] objList, string ddlFrom, string ddlTo);
        IEnvelope RptTransactionListing(string SearchExpression, object[] objList);
        IEnvelope RptTransactionListingSE();
    }
}
