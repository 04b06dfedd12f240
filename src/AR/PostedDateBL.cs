/*
 * Forwards IBLPstDtdChqAR requests to PostedDateDL, making a new data layer object for each call
 * and returning its result unchanged. Several method names match CashBank_BL, so they map to
 * differently named data layer members.
 */
using System;
using iSherp_Core;
using iSherp_Core.AR;
using GLDataLayer.AR;

namespace GLSetup.AR
{
   public class PostedDateBL : IBLPstDtdChqAR
    {

        /// <summary>
        /// Maps to DeleteBPstDtdChq, whose name carries a B that the method here lacks.
        /// </summary>
        public int DeletePstDtdChq(string PstDtdChq_Acc)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.DeleteBPstDtdChq(PstDtdChq_Acc);
        }

        public int Edit(IEnvelope _envelope)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();           
        }

        /// <summary>
        /// GetallBanks and GetSpecificBank keep the bank names but call GetallBPstDtdChq and
        /// GetSpecificBPstDtdChq, so a search in the bank data layer will not find them.
        /// </summary>
        public IEnvelope GetallBanks(string cocode)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.GetallBPstDtdChq(cocode);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.GetSpecificBPstDtdChq(cocode, bank_code);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDLPstDtdChqAR DL = new PostedDateDL();
            return DL.Create(_envelope);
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
