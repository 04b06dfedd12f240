/*
 * Declares an empty marker and a single query taking a search expression with its object array.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLAnnualStatement_141 { }

    public interface IDBAnnualStatement_141
    {
        IEnvelope GetAnnualStatement_141(string SearchExp, object[] ledObjList);
    }
}
