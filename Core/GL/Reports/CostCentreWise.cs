/*
 * Declares an empty marker and a data interface for cost centre reporting: a filtered query with
 * budget and opening-balance options, a site code and a year lookup.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLCostCentreWise { }

    public interface IDBCostCentreWise
    {
        IEnvelope GetCostCentre(string SearchExp, object[] ledObjList, string BtnBgt, string BgtExp, object[] Bgtlist, bool ShwUptoMnth, bool ShwLstYr,
            string OpnSearchExpression, object[] OpnledObjList);
        string GetSiteCode();
        IEnvelope GetYear(string Year);
    }
}
