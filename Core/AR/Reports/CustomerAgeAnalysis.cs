/*
 * Customer age analysis query. Dt is passed as a string, so callers format the date themselves.
 */
namespace iSherp_Core.AR.Reports.MainReports
{
    public interface IBLCustomerAgeAnalysis { }

    public interface IDBCustomerAgeAnalysis
    {
        IEnvelope Customer_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt);
    }
}
