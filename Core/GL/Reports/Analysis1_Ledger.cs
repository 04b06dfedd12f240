/*
 * Declared in syveVia_Core.GL.Reports.Main_Reports; its one query adds two bool flags and a second
 * expression and object-list pair.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLAnalysis1_Ledger { }

    public interface IDBAnalysis1_Ledger
    {
        IEnvelope GetAnalysis1_Ledger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string OpnSearchExpression, object[] OpnledObjList);
    }
}
