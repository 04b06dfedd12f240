/*
 * Routes each post-dated cheque call to CodeTable's shared queries over AP_PSTDTDCHQ with prefix
 * PDC_, so inserts, updates and lookups all work on PDC_CO_CODE and PDC_CODE. Listing and single
 * lookups take the company as an argument, while the delete and the paged grid use the current
 * company.
 */
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>The payables' post-dated cheques (AP_PSTDTDCHQ), each under a code of its own.</summary>
    public class PstDtdChq_DL : CodeTable, IDBPstDtdChq
    {
        public PstDtdChq_DL() : base("AP_PSTDTDCHQ", "PDC_") { }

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
            // bank_code is matched against PDC_CODE, the cheque's own code, and cocode against
            // PDC_CO_CODE.
            return One(cocode, bank_code);
        }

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
