using System.Linq;
using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.AP.Reports.MainReports;
using syveVia_01;

namespace GLDataLayer.AP.Reports.MainReports
{
    /// <summary>
    /// The supplier ledger: the lines that the first search picks, after a row per supplier of the opening balance
    /// (the debit and credit totals of the lines that the opening search picks).
    /// </summary>
    public class SupplierLedger_DL : ApReport, IDBSupplierLedger
    {
        public IEnvelope Supplier_Ledger(string SearchExp, object[] ledObjList, string OpnSearchExpression, object[] OpnledObjList)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, CS_TITLE, VM_DT, VD_VCHR_TYPE, VD_NO, VD_SEQ, VD_DESC, VD_DEBIT, VD_CREDIT FROM "
                + SupplierLines + " WHERE " + Cond(SearchExp, 1) + " UNION ALL SELECT VD_ACC_CODE, CS_TITLE, NULL, NULL, NULL, NULL, 'Opening balance', "
                + "TOTAL(VD_DEBIT), TOTAL(VD_CREDIT) FROM " + SupplierLines + " WHERE " + Cond(OpnSearchExpression, 1 + ledObjList.Length)
                + " GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE, VM_DT, VD_VCHR_TYPE, VD_NO, VD_SEQ",
                new object[] { UXUtilities.CompanyCode }.Concat(ledObjList).Concat(OpnledObjList).ToArray());
        }
    }

    /// <summary>
    /// Each supplier's balance (credit less debit) as at Dt (yyyy-MM-dd), and what is due of it by age in days: the
    /// payments (debits) settle the oldest credits first, and each credit's rest falls in its age's bucket.
    /// </summary>
    public class SupplierAgeAnalysis_DL : ApReport, IDBSupplierAgeAnalysis
    {
        static readonly string[] Buckets = { "DAYS_0_30", "DAYS_31_60", "DAYS_61_90", "DAYS_OVER_90" };

        public IEnvelope Supplier_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt)
        {
            return Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, CS_TITLE, TOTAL(VD_CREDIT - VD_DEBIT) AS BALANCE"
                + string.Concat(Buckets.Select((b, i) => ", TOTAL(CASE WHEN MIN(3, (AGE - 1) / 30) = " + i + " THEN DUE END) AS " + b))
                + " FROM (SELECT *, CAST(julianday(@1) - julianday(date(VM_DT)) AS INTEGER) AS AGE, MAX(0, MIN(VD_CREDIT, SUM(VD_CREDIT) OVER "
                + "(PARTITION BY VD_ACC_CODE ORDER BY VM_DT, VD_YEAR, VD_PER, VD_NO, VD_SEQ ROWS UNBOUNDED PRECEDING) - TOTAL(VD_DEBIT) OVER "
                + "(PARTITION BY VD_ACC_CODE))) AS DUE FROM " + SupplierLines + " WHERE date(VM_DT) <= date(@1) AND ", SearchExp, ledObjList,
                ") GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE", Dt);
        }
    }
}
