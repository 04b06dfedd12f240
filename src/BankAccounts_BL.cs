/*
 * Forwards bank-account requests to the BankAccounts_DL data-layer class. Each call creates a new
 * instance through IDBBankAccounts and returns its result unchanged. Reads come back as IEnvelope
 * objects: the bank list for a company, a single bank by company and bank code, and paged grids.
 * Inserts, updates and deletes return integers.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using System;

namespace GLSetup
{
    public class BankAccounts_BL : IBLBankAccounts
    {

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope BanSelectAll(string Code)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.BanSelectAll(Code);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetallBanks(string cocode)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.GetallBanks(cocode);
        }

        public IEnvelope GetPeriodUser()
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.GetPeriodUser();
        }

        /// <summary>
        /// Pages through banks for reconciliation using a page index, a page size, a code and a
        /// description, all of which are handled by the data layer.
        /// </summary>
        public IEnvelope GetallBanksReconcillation(int PageIndex, int PageSizeCount, string code,string description)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.GetallBanksReconcillation(PageIndex, PageSizeCount, code, description);
        }
        /// <summary>
        /// There are two delete routes: Deleterecord removes a record by code, while Remove passes
        /// a whole envelope to the data layer's Delete.
        /// </summary>
        public int Deleterecord(string Code)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.Deleterecord(Code);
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

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            IDBBankAccounts objdb = new BankAccounts_DL();
            return objdb.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        /// <summary>
        /// Insert maps onto the data layer's Create.
        /// </summary>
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
    }
}
