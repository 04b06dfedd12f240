/*
 * Forwards post-dated cheque operations behind IBLPstDtdChq to a fresh PstDtdChq_DL for each call
 * and returns its result unchanged, with Edit routed to Update and Insert to Create.
 */
using syveVia_Core;
using syveVia_Core.AP;

namespace GLSetup.AP
{
    public class PstDtdChq_BL : syveVia_Core.AP.IBLPstDtdChq
    {
        /// <summary>
        /// Calls the data layer's DeleteBPstDtdChq, passing the account string as the only key.
        /// </summary>
        public int DeletePstDtdChq(string PstDtdChq_Acc)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.DeleteBPstDtdChq(PstDtdChq_Acc);
        }

        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.Update(_envelope);
        }

        /// <summary>
        /// GetallBanks and GetSpecificBank call the data layer's GetallBPstDtdChq and
        /// GetSpecificBPstDtdChq.
        /// </summary>
        public IEnvelope GetallBanks(string cocode)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.GetallBPstDtdChq(cocode);
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.GetSpecificBPstDtdChq(cocode,bank_code);
        }

        /// <summary>
        /// Paging and filter values are forwarded without range checks.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBPstDtdChq _idbDC = new GLDataLayer.AP.PstDtdChq_DL();
            return _idbDC.Create(_envelope);
        }
    }
}
