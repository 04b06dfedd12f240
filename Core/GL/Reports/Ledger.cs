/*
 * Declares an empty marker and a data interface in which GetLedger and GetSecLedger share one
 * signature (search and opening-balance expressions with argument arrays, two flags, year);
 * GetCurrency takes nothing.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface RptIBLLedger { }

    public interface RptIDBLedger
    {
        IEnvelope GetLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList);
        IEnvelope GetSecLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList);
        IEnvelope GetCurrency();
    }
}
