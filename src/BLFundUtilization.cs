/*
 * Passes a fund-utilization query unchanged to the FundUtilization data-layer class and returns
 * its envelope; the query is two search expressions with their parameter arrays, plus filter and
 * title strings.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class BLFundUtilization : IBLFundUtilization
    {
        public IEnvelope GetFundUtilization(string SearchExpres, object[] objList, string SearchExpres2, object[] objList2, string vfilters, string ctitle)
        {
            IDBFundUtilization objTypes = new FundUtilization();
            return objTypes.GetFundUtilization(SearchExpres, objList, SearchExpres2, objList2, vfilters, ctitle);
        }
    }
}
