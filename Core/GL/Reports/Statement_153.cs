/*
 * Declares an empty marker and one query: ledger and WHT filters with argument arrays, plus
 * chkbxIncldZero.
 */
namespace iSherp_Core.GL.Reports.Main_Reports
{
    public interface IBLStatement_153 { }

    public interface IDBStatement_153
    {
        IEnvelope GetStatement_153(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero);
    }
}
