/*
 * Serves outstanding-bill requests by forwarding them to the GLDataLayer.OutstandingBills
 * data-layer class, creating a new instance per call and returning results unchanged. Bills are
 * listed by year, period, company and record type, inserted as voucher masters, updated, deleted
 * by their voucher key, paged for a grid and checked for existence. Several members forward to
 * BankAccounts_DL instead, so Insert, Remove, UpdateBankAccount and GetSpecificBank act on
 * bank-account data rather than bills.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using System;

namespace GLSetup
{
    public class OutstandingBills : IBLOutstandingBills
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            // The data-layer class shares this class's name, so it is fully qualified: inside
            // namespace GLSetup, a bare OutstandingBills would resolve to this class.
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.SelectAll(_envelope);
        }
        public IEnvelope GetallBills(string year, int period,string company,string rectype)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.GetallBills(year, period, company, rectype);
        }
        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.GetSpecificBank(cocode, bank_code);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.Delete(_envelope);
        }

        public int UpdateBankAccount(IEnvelope _envelope)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.UpdateBankAccount(_envelope);
        }

        /// <summary>
        /// This method and UpdateBills are the writes that reach the bills data layer; Insert goes
        /// to the bank-account data layer instead.
        /// </summary>
        public int InsertVchrMaster(IEnvelope setBills)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.InsertVchrMaster(setBills);
        }

        public int UpdateBills(IEnvelope setBills)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.UpdateBills(setBills);
        }

        /// <summary>
        /// Period is a decimal here but an int in GetallBills and CheckIfVoucherExist, so callers
        /// may need to convert it.
        /// </summary>
        public int DeleteBills(string rectype, string cmp, string vouchertype, string yr, decimal pr, string vchno)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.DeleteBills(rectype, cmp, vouchertype, yr, pr, vchno);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string filterCode, string filterDecription)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.GridPopulationResult(_Pageindex, _pagesize, filterCode, filterDecription);
        }

        /// <summary>
        /// Returns a string from the data layer rather than a bool; what that string means is set
        /// there.
        /// </summary>
        public string CheckIfVoucherExist(string company, string site, string year, int period, string vouchertype, string voucherno, string rectype)
        {
            IDBOutstandingBills objdb = new GLDataLayer.OutstandingBills();
            return objdb.CheckIfVoucherExist(company, site, year, period, vouchertype, voucherno, rectype);
        }
     

    }
}
