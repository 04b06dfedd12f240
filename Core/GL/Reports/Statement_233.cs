/*
 * Declares an empty marker and one query: ledger and WHT filters with argument arrays, plus
 * chkbxIncldZero.
 */
namespace iSherp_Core.GL.Reports.Main_Reports
{
    public interface IBLStatement_233 { }

    public interface IDBStatement_233
    {
        IEnvelope GetStatement_233(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero);
    }
}
