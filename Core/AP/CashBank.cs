/*
 * Cash and bank record access: the data interface lists create, read, update, delete and paging
 * calls that move rows in an IEnvelope, while the business interface has no members.
 */
namespace iSherp_Core.AP
{
    public interface IBLCashBank { }

    public interface IDBCashBank
    {
        int DeleteCshBnk(string CshBnk_Acc);
        int Update(IEnvelope _envelope);
        IEnvelope GetallBanks(string cocode);
        IEnvelope SelectByID(IEnvelope _envelope);
        IEnvelope GetSpecificBank(string cocode, string bank_code);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        int Create(IEnvelope _envelope);
    }
}
