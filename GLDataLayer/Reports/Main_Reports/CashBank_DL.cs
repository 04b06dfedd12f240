using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// The cash book and cash position over the bank accounts (GL_COA.COA_ACC_TYPE 'B'): the main pair
    /// picks the lines, the opening pair those of the opening balance.
    /// </summary>
    public class CashBank_DL : IDBCashBank
    {
        const string Bank = " AND COA_ACC_TYPE = 'B'";

        public IEnvelope RptCashBook(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            Report r = new Report();
            return r.Lines("VD_ACC_CODE", null, r.Cond(SearchExp, ObjList) + Bank, r.Cond(OpnSearchExp, OpnObjList) + Bank);
        }

        /// <summary>The bank accounts with an opening balance and no lines in the range.</summary>
        public IEnvelope RptCashBookWithoutActivity(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            return Position(SearchExp, ObjList, OpnSearchExp, OpnObjList, " HAVING DEBIT = 0 AND CREDIT = 0");
        }

        public IEnvelope RptCashPosition(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            return Position(SearchExp, ObjList, OpnSearchExp, OpnObjList, "");
        }

        static IEnvelope Position(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList, string having)
        {
            Report r = new Report();
            return r.Balances("VD_ACC_CODE", r.AccTitle, r.Cond(SearchExp, ObjList) + Bank, r.Cond(OpnSearchExp, OpnObjList) + Bank, having);
        }

        public IEnvelope FromBankCode()
        {
            return Banks("ASC");
        }

        public IEnvelope ToBankCode()
        {
            return Banks("DESC");
        }

        static IEnvelope Banks(string order)
        {
            Report r = new Report();
            return r.Query("GL_BANK", "SELECT BK_CODE, BK_TITLE, BK_ACC_CODE FROM GL_BANK WHERE BK_CO_CODE = " + r.Co + " ORDER BY BK_CODE " + order);
        }
    }
}
