/*
 * Declares an empty marker and a trial balance interface: main and secondary reports share one
 * signature with current period and year; opening balance takes one filter.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLTrialBalance { }

    public interface RptIDBTrialBalance
    {
        IEnvelope rptTrialBalance(string SerachExpression, object[] objList, string rbTrialBal, string rbPeriod, string OpnSearchExpression,
            object[] OpnledObjList, int currentPer, string Curr_Year);
        IEnvelope rptSecTrialBalance(string SerachExpression, object[] objList, string rbTrialBal, string rbPeriod, string OpnSearchExpression,
            object[] OpnledObjList, int currentPer, string Curr_Year);
        IEnvelope rptOpeningBalance(string SearchExpres, object[] objList1);
    }
}
