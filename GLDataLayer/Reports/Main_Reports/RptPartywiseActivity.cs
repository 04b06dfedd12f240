using iSherp_Core;
using iSherp_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    public class RptPartywiseActivity : IDBPartywiseActivity
    {
        /// <summary>
        /// Per party (the voucher's payee, VM_PAYEE, a GL_PARTY code): DEBIT and CREDIT of the lines
        /// that the main pair picks, OPENING of those that the opening pair picks when OpeningBal.
        /// </summary>
        public IEnvelope RptPartyWise(string SearchExpression, object[] objList, bool OpeningBal, string OpnSearchExpression, object[] OpnledObjList)
        {
            Report r = new Report();
            return r.Balances("VM_PAYEE", r.Title("GL_PARTY", "PT", "DESC", "VM_PAYEE"), r.Cond(SearchExpression, objList),
                OpeningBal ? r.Cond(OpnSearchExpression, OpnledObjList) : "0", "");
        }

        /// <summary>The monthly statement of the withholding tax deducted from the payables' cheques (CHQ_APP_CODE 'AP').</summary>
        public IEnvelope AP_RptMonthlyStat442(string SearchExpression, object[] objList)
        {
            return Monthly("AP", SearchExpression, objList);
        }

        /// <summary>The monthly statement of the withholding tax deducted from the general ledger's cheques (CHQ_APP_CODE 'GL').</summary>
        public IEnvelope RptMonthlyStat442(string SearchExpression, object[] objList)
        {
            return Monthly("GL", SearchExpression, objList);
        }

        /// <summary>Per month (CHQ_MONTH, of the cheque's date) and tax, the count, taxable amount and tax of the deductions picked.</summary>
        static IEnvelope Monthly(string app, string exp, object[] list)
        {
            Report r = new Report();
            return r.Query("GL_CHQWHT", "SELECT strftime('%Y-%m', CHQ_DT) AS CHQ_MONTH, CQW_WHT_CODE, WT_DESC, PS_SECTION, COUNT(*) AS CQW_COUNT, "
                + "TOTAL(CQW_TAXABLE_AMT) AS CQW_TAXABLE_AMT, TOTAL(CQW_AMOUNT) AS CQW_AMOUNT FROM " + ApReport.Wht + " WHERE EXISTS (SELECT 1 FROM GL_CHEQUE WHERE "
                + ApReport.Same("CHQ_", "CQW_", "CO_CODE", "YEAR", "BANK_CODE", "VCHR_TYPE", "NO") + " AND CHQ_APP_CODE = " + r.Param(app) + ") AND "
                + r.Cond(exp, list) + " GROUP BY CHQ_MONTH, CQW_WHT_CODE ORDER BY CHQ_MONTH, CQW_WHT_CODE");
        }

        /// <summary>The deposits into the bank accounts: the debit lines of accounts of type 'B'.</summary>
        public IEnvelope RptBankDeposits(string SearchExpression, object[] objList)
        {
            Report r = new Report();
            return r.Query("GL_VCHRDETAIL", "SELECT * FROM " + r.Ledger + " WHERE COA_ACC_TYPE = 'B' AND VD_DEBIT > 0 AND " + r.Cond(SearchExpression, objList)
                + " ORDER BY VD_ACC_CODE, VM_DT, VD_VCHR_TYPE, VD_NO, VD_SEQ");
        }
    }
}
