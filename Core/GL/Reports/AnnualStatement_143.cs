/*
 * Declares an empty marker and a single query taking a search expression with its object array.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLAnnualStatement_143 { }

    public interface IDBAnnualStatement_143
    {
        IEnvelope GetAnnualStatement_143(string SearchExp, object[] ledObjList);
    }
}
