/*
 * Bank reconciliation: vouchers for an account, company, year, currency and tag are read over
 * site, cost-centre and date ranges, then marked or reversed using one voucher's keys and tag
 * dates.
 */
using System;

namespace iSherp_Core.GL
{
    public interface IBLBankReconciliation { }

    public interface IDBBankReconciliation
    {
        int BankRecociliation(string issu, string recog, string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno,
            string recon_tag, DateTime recon_dt, string issued_tag, DateTime issued_dt, string issuedBy);
        /// <summary>
        /// The reverse call takes exactly BankRecociliation's thirteen positional parameters, two
        /// of them DateTime, so a call can switch between the two without other changes.
        /// </summary>
        int BankRecociliationReverse(string issu, string recog, string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno,
            string recon_tag, DateTime recon_dt, string issued_tag, DateTime issued_dt, string issuedBy);
        IEnvelope GetCurrency();
        IEnvelope GetVouchersForReconciliation(string acc_code, string cocode, string year, string Curr_code, string recon_tag,
            string Fromsite, string Tosite, string FrCostCntr, string ToCostCntr, DateTime FrDate, DateTime ToDate, int per);
    }
}
