/*
 * Post-dated cheque records: mirrors IDBCashBank's calls apart from SelectByID, with rows moved in
 * envelopes.
 */
namespace syveVia_Core.AP
{
    public interface IBLPstDtdChq { }

    public interface IDBPstDtdChq
    {
        int DeleteBPstDtdChq(string PstDtdChq_Acc);
        int Update(IEnvelope _envelope);
        IEnvelope GetallBPstDtdChq(string cocode);
        IEnvelope GetSpecificBPstDtdChq(string cocode, string bank_code);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        int Create(IEnvelope _envelope);
    }
}
