/*
 * Reads the rate types through FCRateType, and reads the currency list and the dated or period
 * rates straight from the tables. Each list takes an optional search expression whose values are
 * @0 onward.
 */
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Reports of rate types, currencies and their rates; rates carry their currency's title.</summary>
    public class RptFCRate : RptIDBFCRate
    {
        public IEnvelope rptGetAll()
        {
            return new FCRateType().GetAllFcRateType();
        }

        public IEnvelope rptGetDateWiseCurrency(string SerachExpression, params object[] objList)
        {
            // The left join keeps rates whose currency has no GL_CURRRATE row, leaving CR_TITLE
            // null. The expression applies after the join, so it may test columns of either table.
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT GL_FCRATEDATE.*, CR_TITLE FROM GL_FCRATEDATE LEFT JOIN GL_CURRRATE ON CR_CODE = FRD_CURR_CODE"
                + SqlHelper.Where(SerachExpression) + " ORDER BY FRD_CURR_CODE, FRD_DATE", objList);
        }

        public IEnvelope rptGetForeignCurrencyList(string SerachExpression, params object[] objList)
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE" + SqlHelper.Where(SerachExpression) + " ORDER BY CR_CODE", objList);
        }

        public IEnvelope rptGetPeriodWiseCurrency(string SerachExpression, params object[] objList)
        {
            return SqlHelper.Query("GL_FCRATEPERIOD", "SELECT GL_FCRATEPERIOD.*, CR_TITLE FROM GL_FCRATEPERIOD LEFT JOIN GL_CURRRATE ON CR_CODE = FRP_CURR_CODE"
                + SqlHelper.Where(SerachExpression) + " ORDER BY FRP_CURR_CODE, FRP_YEAR, FRP_PER", objList);
        }
    }
}
