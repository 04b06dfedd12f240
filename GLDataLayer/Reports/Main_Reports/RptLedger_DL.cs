using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// The ledger by account (or secondary account): the lines that the main pair picks, of year
    /// Curr_year when chkrdoPeriod (periods rather than dates), each with its account's OPENING (the
    /// lines that the opening pair picks, when chkboxchkOpngBlnc) and the BALANCE running from it.
    /// </summary>
    public class RptLedger_DL : RptIDBLedger
    {
        public IEnvelope GetLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            return Ledger("VD_ACC_CODE", null, null, null, SearchExp, ledObjList, chkboxchkOpngBlnc, chkrdoPeriod, Curr_year, OpnSearchExpression, OpnledObjList);
        }

        public IEnvelope GetSecLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            return Ledger("SCD_SCOA_CODE", "GL_SECCOA", "SCOA", "TITLE", SearchExp, ledObjList, chkboxchkOpngBlnc, chkrdoPeriod, Curr_year, OpnSearchExpression, OpnledObjList);
        }

        /// <summary>The currencies (GL_CURRRATE) that a ledger can be shown in.</summary>
        public IEnvelope GetCurrency()
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        /// <summary>The ledger by key, with the column p_col of the key's row of table when a table is named.</summary>
        internal static IEnvelope Ledger(string key, string table, string p, string col, string exp, object[] list, bool opening, bool period, string year,
            string opnExp, object[] opnList)
        {
            Report r = new Report();
            string main = r.Cond(exp, list) + (period ? " AND VD_YEAR = " + r.Param(year) : "");
            return r.Lines(key, table == null ? null : r.Title(table, p, col, key), main, opening ? r.Cond(opnExp, opnList) : "0");
        }
    }
}
