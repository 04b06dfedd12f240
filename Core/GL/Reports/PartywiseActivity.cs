/*
 * Declares an empty marker and a data interface of four filtered report queries; only RptPartyWise
 * adds an opening-balance flag and its own expression pair.
 */
namespace iSherp_Core.GL.Reports.Main_Reports
{
    public interface IBLPartywiseActivity { }

    public interface IDBPartywiseActivity
    {
        IEnvelope RptPartyWise(string SearchExpression, object[] objList, bool OpeningBal, string OpnSearchExpression, object[] OpnledObjList);
        IEnvelope AP_RptMonthlyStat442(string SearchExpression, object[] objList);
        IEnvelope RptMonthlyStat442(string SearchExpression, object[] objList);
        IEnvelope RptBankDeposits(string SearchExpression, object[] objList);
    }
}
