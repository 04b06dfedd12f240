/*
 * Declares an empty marker and an FC rate report interface; the three filtered queries take params
 * object[], so callers may list values inline.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLFCRate { }

    public interface RptIDBFCRate
    {
        IEnvelope rptGetAll();
        IEnvelope rptGetDateWiseCurrency(string SerachExpression, params object[] objList);
        IEnvelope rptGetForeignCurrencyList(string SerachExpression, params object[] objList);
        IEnvelope rptGetPeriodWiseCurrency(string SerachExpression, params object[] objList);
    }
}
