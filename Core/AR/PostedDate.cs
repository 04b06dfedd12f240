/*
 * Receivables post-dated cheque records with the same members as the payables IDBPstDtdChq, but
 * using iSherp_Core.IEnvelope rather than the syveVia_Core one.
 */
namespace iSherp_Core.AR
{
    public interface IBLPstDtdChqAR { }

    public interface IDLPstDtdChqAR
    {
        int DeleteBPstDtdChq(string PstDtdChq_Acc);
        int Update(IEnvelope _envelope);
        IEnvelope GetallBPstDtdChq(string cocode);
        IEnvelope GetSpecificBPstDtdChq(string cocode, string bank_code);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        int Create(IEnvelope _envelope);
    }
}
