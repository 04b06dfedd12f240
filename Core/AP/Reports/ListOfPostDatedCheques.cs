/*
 * Post-dated cheque report query, filtered by a search expression and an object array. A class
 * named like the method would have to implement it explicitly.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLListOfPostDatedCheques { }

    public interface IDBListOfPostDatedCheques
    {
        IEnvelope ListOfPostDatedCheques(string SearchExp, object[] ledObjList);
    }
}
