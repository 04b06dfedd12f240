/*
 * Declares an empty marker and a data interface of three WHT report queries, each filtered by an
 * expression and argument array.
 */
namespace iSherp_Core.GL.Reports.Main_Reports
{
    public interface IBLRptWHTReport { }

    public interface IDBRptWHTReport
    {
        IEnvelope RptWHT(string SearchExpression, object[] objList);
        IEnvelope RptListofChallan(string SearchExpression, object[] objList);
        IEnvelope RptListofChallanDue(string SearchExpression, object[] objList);
    }
}
