using GLDataLayer.Reports;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer
{
    /// <summary>Lists of the current company's cheques (ApReport.Cheques) and of its deleted vouchers with their lines.</summary>
    public class CancelledCheq : IDBCancelledCheq
    {
        public IEnvelope RptGetCancelledCheq(string SearchExpression, object[] objList)
        {
            return Cheques(new Report(), "= 'C'", "1", SearchExpression, objList);
        }

        /// <summary>The cheques that application CBapp ('GL', 'AP') wrote.</summary>
        public IEnvelope RptGetCheq(string SearchExpression, object[] objList, string CBapp)
        {
            Report r = new Report();
            return Cheques(r, "IS NOT NULL", "CHQ_APP_CODE = " + r.Param(CBapp), SearchExpression, objList);
        }

        static IEnvelope Cheques(Report r, string status, string where, string exp, object[] list)
        {
            return r.Query("GL_CHEQUE", "SELECT * FROM " + ApReport.Cheques(status) + " WHERE " + where + " AND " + r.Cond(exp, list) + " ORDER BY CHQ_BANK_CODE, CHQ_DT, CHQ_NO");
        }

        public IEnvelope RptListOfDeletedVchrWithoutSE()
        {
            return RptListOfDeletedVchr(null, null);
        }

        /// <summary>The lines of the deleted vouchers (GL_DELVCHRDETAIL) with their headers.</summary>
        public IEnvelope RptListOfDeletedVchr(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("GL_DELVCHRMASTER", "SELECT * FROM (SELECT * FROM " + Ledger.Lines.Replace("GL_VCHR", "GL_DELVCHR") + " WHERE VM_CO_CODE = " + r.Co
                + ") WHERE " + r.Cond(SearchExpression, objList) + " ORDER BY VM_YEAR, VM_PER, VM_VCHR_TYPE, VM_NO, VD_SEQ");
        }
    }
}
