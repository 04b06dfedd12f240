/*
 * Passes cash and bank account requests from callers to the data layer, one call per method. Every
 * method that does work builds a fresh CashBank_DL, forwards its arguments untouched and returns
 * the data layer's result as is. The class therefore keeps no state, and its calls need no set
 * order.
 */
using System;
using iSherp_Core;
using iSherp_Core.AP;
using GLDataLayer.AP;

namespace GLSetup.AP
{
    public class CashBank_BL : IBLCashBank
    {

        public int DeleteCshBnk(string CshBnk_Acc)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.DeleteCshBnk(CshBnk_Acc);
        }


        /// <summary>
        /// Edit is the name the business interface uses, but the work is done by the data layer's
        /// Update, just as Insert maps to Create and GetByID to SelectByID.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        
        }

        public IEnvelope GetallBanks(string cocode)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.GetallBanks(cocode);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.SelectByID(_envelope);
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.GetSpecificBank(cocode, bank_code);
        }

        /// <summary>
        /// The page index, page size and both filter strings reach the data layer unchanged, so any
        /// checks on paging or empty filters happen there.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int UpdateBankAccount(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    
    }

}
