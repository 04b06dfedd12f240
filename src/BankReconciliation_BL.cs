/*
 * Forwards bank-reconciliation work to the BankReconciliation_DL data-layer class, creating a new
 * instance through IDBBankReconciliation for each call. Marking vouchers as reconciled and
 * reversing that mark take identical parameter lists: the voucher key, the reconciliation tag and
 * date, and the issue tag, date and issuer. Both return the data layer's integer result. The
 * voucher list and the currency list come back as envelopes.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using System;

namespace GLSetup
{
    public class BankReconciliation_BL : IBLBankReconciliation
    {
        public int BankRecociliation(string issu,string recog,string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno, string recon_tag, DateTime recon_dt,
         string issued_tag, DateTime issued_dt,string issuedBy)
        {
            IDBBankReconciliation objdb = new BankReconciliation_DL();
            // All thirteen arguments are passed positionally in declared order. Most are strings,
            // so swapping two of them would still compile but would send the wrong values.
            return objdb.BankRecociliation(issu, recog, CompanyCode, Year, Period, bankCode, vchrtype, vchrno, recon_tag, recon_dt, issued_tag, issued_dt,issuedBy);
        }
        public int BankRecociliationReverse(string issu, string recog, string CompanyCode, string Year, int Period, string bankCode, string vchrtype, string vchrno, string recon_tag, DateTime recon_dt,
      string issued_tag, DateTime issued_dt, string issuedBy)
        {
            IDBBankReconciliation objdb = new BankReconciliation_DL();
            return objdb.BankRecociliationReverse(issu, recog, CompanyCode, Year, Period, bankCode, vchrtype, vchrno, recon_tag, recon_dt, issued_tag, issued_dt, issuedBy);
        }

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetCurrency()
        {
            IDBBankReconciliation objdb = new BankReconciliation_DL();
            return objdb.GetCurrency();
        }

        public IEnvelope GetVouchersForReconciliation(string acc_code, string cocode, string year, string Curr_code, string recon_tag,
       string Fromsite, string Tosite, string FrCostCntr, string ToCostCntr, DateTime FrDate, DateTime ToDate, int per)
        {
            IDBBankReconciliation objdb = new BankReconciliation_DL();
            // The voucher search narrows by account, company, year, currency, reconciliation tag,
            // site range, cost-centre range, date range and period, all passed through unchanged.
            return objdb.GetVouchersForReconciliation(acc_code, cocode, year, Curr_code, recon_tag, Fromsite, Tosite, FrCostCntr, ToCostCntr, FrDate, ToDate, per);
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    }
}
