using System.Linq;
using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>
    /// Customers' open amounts on date Dt (yyyy-MM-dd) by the age of their voucher: AGE_0_30, AGE_31_60,
    /// AGE_61_90 and AGE_OVER_90 days, and BALANCE, over the posted lines up to Dt that the expression picks.
    /// </summary>
    public class CustomerAgeAnalysis_DL : IDBCustomerAgeAnalysis
    {
        public IEnvelope Customer_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt)
        {
            return SqlHelper.Query("AGE", "SELECT CS_CODE, CS_TITLE, SUM(CASE WHEN AGE <= 30 THEN VD_OPEN ELSE 0 END) AS AGE_0_30, "
                + "SUM(CASE WHEN AGE > 30 AND AGE <= 60 THEN VD_OPEN ELSE 0 END) AS AGE_31_60, SUM(CASE WHEN AGE > 60 AND AGE <= 90 THEN VD_OPEN ELSE 0 END) "
                + "AS AGE_61_90, SUM(CASE WHEN AGE > 90 THEN VD_OPEN ELSE 0 END) AS AGE_OVER_90, SUM(VD_OPEN) AS BALANCE FROM (SELECT *, julianday(@"
                + ledObjList.Length + ") - julianday(date(VM_DT)) AS AGE FROM " + Receivables.Lines + ")" + Receivables.Where("CS_TYPE = 'C' AND AGE >= 0", SearchExp)
                + " GROUP BY CS_CODE ORDER BY CS_CODE", ledObjList.Concat(new object[] { Dt }).ToArray());
        }
    }
}
