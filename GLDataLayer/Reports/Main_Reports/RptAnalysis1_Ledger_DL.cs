using syveVia_01;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// The ledger by analysis-1 code, as RptLedger_DL's by account, in the current year when
    /// chkrdoPeriod.
    /// </summary>
    public class RptAnalysis1_Ledger_DL : IDBAnalysis1_Ledger
    {
        public IEnvelope GetAnalysis1_Ledger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string OpnSearchExpression, object[] OpnledObjList)
        {
            return RptLedger_DL.Ledger("VD_ANA1_CODE", "GL_ANALYSIS1", "ANA1", "DESC", SearchExp, ledObjList, chkboxchkOpngBlnc, chkrdoPeriod, UXUtilities.Curr_Year,
                OpnSearchExpression, OpnledObjList);
        }
    }
}
