using GLDataLayer.Reports;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer
{
    /// <summary>
    /// Lists of the current company's cheques (GL_CHEQUE, CHQ_STATUS 'C' cancelled, with the bank's
    /// title) and of its deleted vouchers (GL_DELVCHRMASTER with their lines).
    /// </summary>
    public class CancelledCheq : IDBCancelledCheq
    {
        public IEnvelope RptGetCancelledCheq(string SearchExpression, object[] objList)
        {
            return Cheques("CHQ_STATUS = 'C'", SearchExpression, objList);
        }

        /// <summary>The cheques that application CBapp ('GL', 'AP') wrote.</summary>
        public IEnvelope RptGetCheq(string SearchExpression, object[] objList, string CBapp)
        {
            return Cheques("CHQ_APP_CODE = @0", SearchExpression, objList, CBapp);
        }

        static IEnvelope Cheques(string where, string exp, object[] list, params object[] args)
        {
            Report r = new Report();
            return r.Query("GL_CHEQUE", "SELECT * FROM (SELECT c.*, BK_TITLE FROM GL_CHEQUE c LEFT JOIN GL_BANK ON BK_CO_CODE = CHQ_CO_CODE AND BK_CODE = CHQ_BANK_CODE "
                + "WHERE CHQ_CO_CODE = " + r.Co + ") WHERE " + r.Cond(where, args) + " AND " + r.Cond(exp, list) + " ORDER BY CHQ_BANK_CODE, CHQ_DATE, CHQ_NO");
        }

        public IEnvelope RptListOfDeletedVchrWithoutSE()
        {
            return RptListOfDeletedVchr(null, null);
        }

        public IEnvelope RptListOfDeletedVchr(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("GL_DELVCHRMASTER", "SELECT * FROM (SELECT m.*, VD_SEQ, VD_ACC_CODE, VD_CC_CODE, VD_DESC, VD_DEBIT, VD_CREDIT FROM GL_DELVCHRMASTER m "
                + "LEFT JOIN GL_DELVCHRDETAIL ON " + Report.VoucherKey + " WHERE VM_CO_CODE = " + r.Co + ") WHERE " + r.Cond(SearchExpression, objList)
                + " ORDER BY VM_YEAR, VM_PER, VM_VCHR_TYPE, VM_NO, VD_SEQ");
        }
    }
}
