/*
 * Declares the secondary chart's contracts: an empty marker, its data interface and
 * IDBChartOfAccount. The data interface covers the secondary header (Create, Update,
 * GetDataByCode, DeleteByCode) and its detail rows (CreateSecCOA_dtl, UpdateDtl, DeleteDtlByCode,
 * DeleteDtlSecCOA), yes-or-no checks for parents, children and vouchers, and paged grids.
 */
namespace iSherp_Core.GL
{
    public interface IBLSecChartOfAccount { }

    public interface IDBSecChartOfAccount
    {
        IEnvelope NoRelCOA(string SearchExpression, object[] objList);
        IEnvelope NoRelSecCOA(string SearchExpression, object[] objList, string CompanyCode);
        /// <summary>
        /// GridPopulationResultSCOA takes the page size as a string, while GridPopulationResult and
        /// GridPopulationResultDetail take int page index and size.
        /// </summary>
        IEnvelope GridPopulationResultSCOA(string PageSizeCount, string FilterCode, string FilterDesc);
        int Update(IEnvelope _envelope);
        IEnvelope GetallRecords();
        IEnvelope GetallSiteCode();
        int Create(IEnvelope _envelope);
        string GetNextCode(int level, string AccCode, string COA, string SCOA_Code);
        IEnvelope GetDataByCode(string Code);
        int DeleteByCode(string Code);
        IEnvelope GetSecDtl(string Code);
        int CreateSecCOA_dtl(IEnvelope _envelope);
        bool GetParentExist(string code);
        int DeleteDtlByCode(string Code);
        IEnvelope GetDtlByCode(string Code, string Acc_code);
        int UpdateDtl(IEnvelope _envelope);
        int DeleteDtlSecCOA(string COA_Code, string Acc_code);
        /// <summary>
        /// CheckIfChildExist and CheckIfVoucherExist return bool, so a caller can test them before
        /// DeleteByCode or DeleteDtlSecCOA.
        /// </summary>
        bool CheckIfChildExist(string Code, string coa_code);
        bool CheckIfVoucherExist(string Code);
        IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc);
        IEnvelope GetAllSecDtlAccounts(string SecCode);
        IEnvelope GetAllSecDtlAccounts();
        IEnvelope GridPopulationResultDetail(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string Acc_Code);
        IEnvelope GetSecDetail(string SearchExpression, object[] objList);
    }

    /// <summary>What the secondary chart reads from the chart of accounts.</summary>
    public interface IDBChartOfAccount
    {
        int GetMaxLevelWidth();
        int GetCurrentLevelWidthGroup(int Level);
        IEnvelope GetCostOfCntr();
        IEnvelope GetCurrRate();
        IEnvelope GetDataByCode(string Code);
    }
}
