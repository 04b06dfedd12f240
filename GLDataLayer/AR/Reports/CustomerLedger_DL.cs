using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>
    /// The customer ledger: the posted ledger lines on customers' accounts (columns of GL_VCHRDETAIL with
    /// VM_DT, VM_DESC, CS_CODE, CS_TITLE) that the expression picks, by customer and date; the detail
    /// holds each customer's opening balance (OPENING, debit positive) over the lines the opening expression picks.
    /// </summary>
    public class CustomerLedger_DL : IDBCustomerLedger
    {
        public IEnvelope ARCustomerLedger(string SearchExpression, object[] objList, string OpnSearchExpression, object[] OpnledObjList)
        {
            Envelope env = SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Receivables.Lines + Receivables.Where("CS_TYPE = 'C'", SearchExpression)
                + " ORDER BY CS_CODE, VM_DT, VD_NO, VD_SEQ", objList);
            env.SetDetail(SqlHelper.Rows(SqlHelper.Query("OPENING", "SELECT CS_CODE, CS_TITLE, SUM(VD_DEBIT - VD_CREDIT) AS OPENING FROM " + Receivables.Lines
                + Receivables.Where("CS_TYPE = 'C'", OpnSearchExpression) + " GROUP BY CS_CODE ORDER BY CS_CODE", OpnledObjList)));
            return env;
        }
    }
}
