/*
 * Declared in syveVia_Core.GL.Reports.Main_Reports. The month-wise query adds a year and a second
 * expression and object-list pair for opening data.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLAgeAnalysis { }

    public interface IDBAgeAnalysis
    {
        IEnvelope AgeAnalysisMonthWise(string SearchExp, object[] ledObjList, string Curr_year, string OpnSearchExpression, object[] OpnledObjList);
        IEnvelope GetAgeAnalysis(string SearchExp, object[] ledObjList);
    }
}
