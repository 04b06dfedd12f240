using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>
    /// Trial balances of the ledger: per account (or secondary account) the OPENING that the opening
    /// pair picks, the DEBIT and CREDIT of the lines that the main pair picks in year Curr_Year, of
    /// period currentPer alone when rbPeriod is "P", else of the periods up to it, and the CLOSING.
    /// rbTrialBal "A" keeps only the accounts with activity.
    /// </summary>
    public class RptTrialBalance : RptIDBTrialBalance
    {
        public IEnvelope rptTrialBalance(string SerachExpression, object[] objList, string rbTrialBal, string rbPeriod, string OpnSearchExpression,
            object[] OpnledObjList, int currentPer, string Curr_Year)
        {
            Report r = new Report();
            return TrialBalance(r, "VD_ACC_CODE", r.AccTitle, SerachExpression, objList, rbTrialBal, rbPeriod, OpnSearchExpression, OpnledObjList, currentPer, Curr_Year);
        }

        public IEnvelope rptSecTrialBalance(string SerachExpression, object[] objList, string rbTrialBal, string rbPeriod, string OpnSearchExpression,
            object[] OpnledObjList, int currentPer, string Curr_Year)
        {
            Report r = new Report();
            return TrialBalance(r, "SCD_SCOA_CODE", r.Title("GL_SECCOA", "SCOA", "TITLE", "SCD_SCOA_CODE"), SerachExpression, objList, rbTrialBal, rbPeriod,
                OpnSearchExpression, OpnledObjList, currentPer, Curr_Year);
        }

        /// <summary>Per account, the balance (OPENING) of the lines that the expression picks.</summary>
        public IEnvelope rptOpeningBalance(string SearchExpres, object[] objList1)
        {
            Report r = new Report();
            return r.Balances("VD_ACC_CODE", r.AccTitle, "0", r.Cond(SearchExpres, objList1), "");
        }

        static IEnvelope TrialBalance(Report r, string key, string title, string exp, object[] list, string rbTrialBal, string rbPeriod, string opnExp,
            object[] opnList, int currentPer, string year)
        {
            string main = r.Cond(exp, list) + " AND VD_YEAR = " + r.Param(year) + " AND VD_PER " + (rbPeriod == "P" ? "= " : "<= ") + r.Param(currentPer);
            return r.Balances(key, title, main, r.Cond(opnExp, opnList), rbTrialBal == "A" ? " HAVING DEBIT <> 0 OR CREDIT <> 0" : "");
        }
    }
}
