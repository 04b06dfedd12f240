/*
 * Analysis-wise report query that takes two expression-and-array pairs, the second with the Bal
 * suffix.
 */
namespace iSherp_Core.GL
{
    public interface IBLAnalysisWiseReport { }

    public interface IDBAnalysisWiseReport
    {
        IEnvelope GetAnalysisWise_report(string SearchExpression, object[] objList, string SearchExpressionBal, object[] objListBal);
    }
}
