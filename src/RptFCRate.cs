/*
 * Serves currency rate reports: each method creates a new GLDataLayer.RptFCRate and returns its
 * envelope unchanged.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class RptFCRate : RptIBLFCRate
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBFCRate _dal = new GLDataLayer.RptFCRate();
            return _dal.rptGetAll();
        }

        /// <summary>
        /// The date-wise, currency-list and period-wise queries share one shape, a search
        /// expression plus params values handed on untouched, so the caller's expression and values
        /// decide which dates or periods apply.
        /// </summary>
        public iSherp_Core.IEnvelope rptGetDateWiseCurrency(string SerachExpression, params object[] objList)
        {
            iSherp_Core.GL.RptIDBFCRate _dal = new GLDataLayer.RptFCRate();
            return _dal.rptGetDateWiseCurrency(SerachExpression, objList);
        }

        public iSherp_Core.IEnvelope rptGetForeignCurrencyList(string SerachExpression, params object[] objList)
        {
            iSherp_Core.GL.RptIDBFCRate _dal = new GLDataLayer.RptFCRate();
            return _dal.rptGetForeignCurrencyList(SerachExpression, objList);
        }

        public iSherp_Core.IEnvelope rptGetPeriodWiseCurrency(string SerachExpression, params object[] objList)
        {
            iSherp_Core.GL.RptIDBFCRate _dal = new GLDataLayer.RptFCRate();
            return _dal.rptGetPeriodWiseCurrency(SerachExpression, objList);
        }
    }
}
