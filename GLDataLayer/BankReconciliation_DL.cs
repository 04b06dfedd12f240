using System;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>
    /// Bank reconciliation marks the lines of a voucher on a bank's account (GL_BANK.BK_ACC_CODE) as reconciled
    /// (VD_RECON_TAG, VD_RECON_DT) when recog is '1', and as issued (VD_ISSUED_TAG, VD_ISSUED_DT, VD_ISSUED_BY) when issu is '1'.
    /// </summary>
    public class BankReconciliation_DL : IDBBankReconciliation
    {
        public int BankRecociliation(string issu, string recog, string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno,
            string recon_tag, DateTime recon_dt, string issued_tag, DateTime issued_dt, string issuedBy)
        {
            return Mark(issu, recog, CompanyCode, Year, Period, bankCode, vchrtype, vchrno, recon_tag, recon_dt, issued_tag, issued_dt, issuedBy);
        }

        /// <summary>Undoes the marks that issu and recog pick: the tags go back to '0', the dates and user to none.</summary>
        public int BankRecociliationReverse(string issu, string recog, string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno,
            string recon_tag, DateTime recon_dt, string issued_tag, DateTime issued_dt, string issuedBy)
        {
            return Mark(issu, recog, CompanyCode, Year, Period, bankCode, vchrtype, vchrno, "0", null, "0", null, null);
        }

        static int Mark(params object[] args)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_RECON_TAG = CASE @1 WHEN '1' THEN @8 ELSE VD_RECON_TAG END, "
                + "VD_RECON_DT = CASE @1 WHEN '1' THEN @9 ELSE VD_RECON_DT END, VD_ISSUED_TAG = CASE @0 WHEN '1' THEN @10 ELSE VD_ISSUED_TAG END, "
                + "VD_ISSUED_DT = CASE @0 WHEN '1' THEN @11 ELSE VD_ISSUED_DT END, VD_ISSUED_BY = CASE @0 WHEN '1' THEN @12 ELSE VD_ISSUED_BY END "
                + "WHERE VD_CO_CODE = @2 AND VD_YEAR = @3 AND VD_PER = @4 AND VD_VCHR_TYPE = @6 AND VD_NO = @7 "
                + "AND VD_ACC_CODE IN (SELECT BK_ACC_CODE FROM GL_BANK WHERE BK_CO_CODE = @2 AND BK_CODE = @5)", args);
        }

        public IEnvelope GetCurrency()
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        /// <summary>
        /// The account's lines in the currency with the reconciled tag (none is '0'), of live posted vouchers of the year up to period per,
        /// in the site, cost-centre and date ranges, with their voucher's date and description.
        /// </summary>
        public IEnvelope GetVouchersForReconciliation(string acc_code, string cocode, string year, string Curr_code, string recon_tag,
            string Fromsite, string Tosite, string FrCostCntr, string ToCostCntr, DateTime FrDate, DateTime ToDate, int per)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.*, VM_DT, VM_DESC FROM " + Ledger.Lines + " WHERE VD_ACC_CODE = @0 AND VD_CO_CODE = @1 "
                + "AND VD_YEAR = @2 AND " + Docs.Curr + " = @3 AND IFNULL(VD_RECON_TAG, '0') = @4 AND VD_SITE_CODE BETWEEN @5 AND @6 AND IFNULL(VD_CC_CODE, '') BETWEEN @7 AND @8 "
                + "AND date(VM_DT) BETWEEN date(@9) AND date(@10) AND VD_PER <= @11 AND VM_DELETED = '0' AND VM_PST_TAG = '1' ORDER BY VM_DT, VD_NO, VD_SEQ",
                acc_code, cocode, year, Curr_code, recon_tag, Fromsite, Tosite, FrCostCntr, ToCostCntr, FrDate, ToDate, per);
        }
    }
}
