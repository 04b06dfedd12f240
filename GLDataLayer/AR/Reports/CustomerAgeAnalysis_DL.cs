using System.Linq;
using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;

namespace GLDataLayer.AR.Reports.MainReports
{
    /// <summary>
    /// Each customer's open amount (what its lines leave after knock-off) on date Dt (yyyy-MM-dd), BALANCE, and by
    /// the age in days of the lines' vouchers, over the posted lines up to Dt that the expression picks.
    /// </summary>
    public class CustomerAgeAnalysis_DL : IDBCustomerAgeAnalysis
    {
        static readonly string[] Buckets = { "DAYS_0_30", "DAYS_31_60", "DAYS_61_90", "DAYS_OVER_90" };

        public IEnvelope Customer_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT CS_CODE, CS_TITLE, TOTAL(VD_OPEN) AS BALANCE"
                + string.Concat(Buckets.Select((b, i) => ", TOTAL(CASE WHEN MIN(3, (AGE - 1) / 30) = " + i + " THEN VD_OPEN END) AS " + b))
                + " FROM (SELECT *, CAST(julianday(@" + ledObjList.Length + ") - julianday(date(VM_DT)) AS INTEGER) AS AGE FROM " + Receivables.Lines + ")"
                + Receivables.Where("CS_TYPE = 'C' AND AGE >= 0", SearchExp) + " GROUP BY CS_CODE ORDER BY CS_CODE", ledObjList.Concat(new object[] { Dt }).ToArray());
        }
    }
}
