using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>
    /// The customer ledger: the lines on customers' accounts that the expression picks, by customer (VD_ACC_CODE, with
    /// CS_TITLE) and date, each with its customer's OPENING (the lines that the opening expression picks) and the
    /// BALANCE running from it.
    /// </summary>
    public class CustomerLedger_DL : IDBCustomerLedger
    {
        public IEnvelope ARCustomerLedger(string SearchExpression, object[] objList, string OpnSearchExpression, object[] OpnledObjList)
        {
            Report r = new Report();
            return r.Lines("VD_ACC_CODE", r.Title("GL_CUSTSUPP", "CS", "TITLE", "VD_ACC_CODE"), "VD_ACC_CODE IN (SELECT CS_CODE FROM GL_CUSTSUPP WHERE "
                + "CS_CO_CODE = " + r.Co + " AND CS_TYPE = 'C') AND " + r.Cond(SearchExpression, objList), r.Cond(OpnSearchExpression, OpnledObjList));
        }
    }
}
