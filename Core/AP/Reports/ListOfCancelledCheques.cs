/*
 * Cancelled-cheque report query: a search expression and an object array go in, and the rows come
 * back in an envelope.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IblListOfCancelledCheques { }

    public interface IdbListOfCancelledCheques
    {
        /// <summary>
        /// A class with this method's name would have to implement it explicitly, since C# forbids
        /// a member that shares its enclosing type's name.
        /// </summary>
        IEnvelope ListOfCancelledCheques(string SearchExp, object[] ledObjList);
    }
}
