/*
 * Declares an empty marker and a data interface in which three report methods take a search
 * expression and an opening-balance expression, each with its own argument array, and two take
 * nothing.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLCashBank { }

    public interface IDBCashBank
    {
        IEnvelope RptCashBook(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList);
        IEnvelope RptCashBookWithoutActivity(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList);
        IEnvelope RptCashPosition(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList);
        IEnvelope FromBankCode();
        IEnvelope ToBankCode();
    }
}
