/*
 * Declares an empty marker and a data interface with one filtered statement query.
 */
namespace iSherp_Core.GL.Reports.Main_Reports
{
    public interface IBLStatement50_3__3A_ { }

    public interface IDBStatement50_3__3A_
    {
        IEnvelope GetStatement(string SearchExp, object[] ledObjList);
    }
}
