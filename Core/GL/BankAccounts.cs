/*
 * Bank account setup: reads by company or code, a paged reconciliation list, two delete forms (one
 * by code string, one by envelope), and create and update. The report interfaces list all rows.
 */
namespace iSherp_Core.GL
{
    public interface IBLBankAccounts { }

    public interface IDBBankAccounts
    {
        IEnvelope BanSelectAll(string Code);
        IEnvelope GetallBanks(string cocode);
        IEnvelope GetPeriodUser();
        IEnvelope GetallBanksReconcillation(int PageIndex, int PageSizeCount, string code, string description);
        int Deleterecord(string Code);
        IEnvelope GetSpecificBank(string cocode, string bank_code);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        int UpdateBankAccount(IEnvelope _envelope);
    }

    public interface RptIBLBankAccounts { }

    public interface RptIDBBankAccounts
    {
        IEnvelope rptGetAll();
    }
}
