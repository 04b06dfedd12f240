/*
 * Declares an empty marker and a single query taking a search expression with its object array.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLAnnualStatement_142 { }

    public interface IDBAnnualStatement_142
    {
        IEnvelope GetAnnualStatement_142(string SearchExp, object[] ledObjList);
    }
}
