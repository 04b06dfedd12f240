/*
 * Declares an empty marker and a data interface of four report queries, three filtered by an
 * expression with its argument array and one taking no filter.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface RptIBLCancelledCheq { }

    public interface IDBCancelledCheq
    {
        IEnvelope RptGetCancelledCheq(string SearchExpression, object[] objList);
        IEnvelope RptGetCheq(string SearchExpression, object[] objList, string CBapp);
        IEnvelope RptListOfDeletedVchrWithoutSE();
        IEnvelope RptListOfDeletedVchr(string SearchExpression, object[] objList);
    }
}
