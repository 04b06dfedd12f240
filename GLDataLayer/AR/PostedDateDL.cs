/*
 * Maps the post-dated cheque contract onto the CodeTable base, bound to table AR_PSTDTDCHQ with
 * column prefix RPC_. Each method passes its arguments unchanged to a single base method and
 * returns its result.
 */
using GLDataLayer.AP;
using iSherp_Core;
using iSherp_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>The receivables' post-dated cheques (AR_PSTDTDCHQ), each under a code of its own.</summary>
    public class PostedDateDL : CodeTable, IDLPstDtdChqAR
    {
        /// <summary>
        /// The base receives the table and prefix here; the methods below add no SQL of their own.
        /// </summary>
        public PostedDateDL() : base("AR_PSTDTDCHQ", "RPC_") { }

        /// <summary>Deletes the current company's cheque PstDtdChq_Acc.</summary>
        public int DeleteBPstDtdChq(string PstDtdChq_Acc)
        {
            return Remove(PstDtdChq_Acc);
        }

        public int Update(IEnvelope _envelope)
        {
            return Save(_envelope);
        }

        public IEnvelope GetallBPstDtdChq(string cocode)
        {
            return All(cocode);
        }

        public IEnvelope GetSpecificBPstDtdChq(string cocode, string bank_code)
        {
            return One(cocode, bank_code);
        }

        /// <summary>
        /// The page index, size and both filters go to Grid unchanged.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int Create(IEnvelope _envelope)
        {
            return Add(_envelope);
        }
    }
}
