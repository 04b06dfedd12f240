/*
 * Routes cash payment work to two data layer classes. Bank lookups, bank edits and bank grid
 * paging go to CashBank_DL with the same mappings as CashBank_BL. Payment masters, details,
 * InsertSuppWHT and UpdateSuppWHT records, cheque advice and bank types go to CashPayment_DL. Each
 * forwarding method builds its own data layer object per call and returns its result unchanged.
 * Nothing is kept between calls, so writing a master and then its details takes separate calls,
 * and the caller decides their order and grouping.
 */
using System;
using iSherp_Core;
using iSherp_Core.AP;
using GLDataLayer.AP;

namespace GLSetup.AP
{
   public class CashPayment_BL : IBLCashPayment
    {

        /// <summary>
        /// Deletes through the cash bank data layer by account string, the same path that
        /// CashBank_BL.DeleteCshBnk takes.
        /// </summary>
        public int DeleteCshBnk(string CshBnk_Acc)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.DeleteCshBnk(CshBnk_Acc);
        }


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
            throw new NotImplementedException();
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            IDBCashBank dbcb = new CashBank_DL();
            return dbcb.GetSpecificBank(cocode, bank_code);
        }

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

        /// <summary>
        /// Reads through CashPayment_DL rather than the bank data layer. The five keys go through
        /// unchanged, with period as an int.
        /// </summary>
        public IEnvelope GetDetails(string bm_no, string company, string site, string year, int period)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.GetDetails(bm_no, company, site, year, period);
        }

        /// <summary>
        /// The master and detail inserts each open a new CashPayment_DL, so this layer does not tie
        /// a master row to its details; the caller must send both.
        /// </summary>
        public int InsertCashMaster(IEnvelope setCashMaster)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.InsertCashMaster(setCashMaster);

        }

        public int InsertCashDetail(IEnvelope setCashDetail)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.InsertCashDetail(setCashDetail);
        }

        public int InsertSuppWHT(IEnvelope setSuppWht)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.InsertSuppWHT(setSuppWht);
        }

        /// <summary>
        /// Takes two envelopes and hands both, in the same order, to the data layer's
        /// UpdateSuppWHT; how the second one is used is decided there.
        /// </summary>
        public int UpdateSuppWHT(IEnvelope setSuppWht, IEnvelope dtinsertion)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.UpdateSuppWHT(setSuppWht, dtinsertion);
        }

        public IEnvelope GetBankType()
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.GetBankType();
        }
        /// <summary>
        /// The updates mirror the inserts above: one envelope each, a fresh data layer object each
        /// time, and the data layer's int result returned untouched.
        /// </summary>
        public int UpdateCashMaster(IEnvelope SetCashMaster)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.UpdateCashMaster(SetCashMaster);
        }

        public int UpdateCashDetail(IEnvelope SetCashMaster)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.UpdateCashDetail(SetCashMaster);
        }

        public int InsertChequeAdvice(IEnvelope _envelope)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.InsertChequeAdvice(_envelope);
        }

        public int UpdateChequeAdvice(IEnvelope setChequeAdvice)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
            return dbcp.UpdateChequeAdvice(setChequeAdvice);
        }

        /// <summary>
        /// Here the period is a decimal, unlike the int period in GetDetails; all six keys are
        /// forwarded in their declared order.
        /// </summary>
        public IEnvelope GetEditPayMst(string cmp, string yrr, decimal per, string payno, string vcty, string vcno)
        {
            IDBCashPayment dbcp = new CashPayment_DL();
               return  dbcp.GetEditPayMst(cmp, yrr, per, payno,vcty,vcno);
        }

        public IEnvelope GetEditPayDetails(string cmp, string yrr, decimal per, decimal payno)
        {
            throw new NotImplementedException();
        }

    }

}
