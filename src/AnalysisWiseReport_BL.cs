/*
 * Passes two search expressions, each with its own argument array, to a new AnalysisWiseReport_DL
 * and returns its envelope without adding any logic.
 */
using iSherp_Core;
using iSherp_Core.GL;

namespace GLSetup
{
   public class AnalysisWiseReport_BL :IBLAnalysisWiseReport
    {

        public IEnvelope GetAnalysisWise_report(string SearchExpression, object[] objList, string SearchExpressionBal,
            object[] objListBal)
        {

            IDBAnalysisWiseReport objDL = new GLDataLayer.AnalysisWiseReport_DL();
            return objDL.GetAnalysisWise_report(SearchExpression, objList, SearchExpressionBal, objListBal);
        }
    }
}
