/*
 * Declares an empty IBLCostOfCenters and IDBCostOfCenters. IDBCostOfCenters offers three ways to
 * get a next code, level-width queries, paged grid reads and hierarchy checks.
 * ChildAccountsHierarchy returns a DataSet, which is why System.Data is imported.
 */
using System.Data;

namespace iSherp_Core.GL
{
    public interface IBLCostOfCenters { }

    public interface IDBCostOfCenters
    {
        int Update(IEnvelope _envelope);
        bool GetParentExist(string code);
        /// <summary>
        /// The next-code members differ by argument: GetNextCode with a level, code and selected
        /// code; GetNextCode with a level and code; and NextCode with a level, code and selected
        /// code.
        /// </summary>
        string GetNextCode(int lvl, string Code, string selectedCode);
        IEnvelope GetallRecords();
        IEnvelope GetCostDesc();
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int GetMaxLevelWidthCC();
        int GetCurrentLevelWidthGroupCC(int Level);
        /// <summary>
        /// Takes an array of level widths, one int per level, and returns a string.
        /// </summary>
        string GetMaskedStringCC(int[] Levelwidth);
        IEnvelope GetCostOfCntr();
        IEnvelope GetCurrRate();
        IEnvelope GetDataByCode(string Code);
        string GetNextCode(int level, string AccCode);
        int DeleteByCode(string Code);
        IEnvelope GetSpecificAccount(string Code);
        bool CheckIfVoucherExist(string Code);
        IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc);
        bool ChildExistForCopyCC(string Code);
        DataSet ChildAccountsHierarchy(string Code);
        bool CheckIfChildExist(string Code);
        string NextCode(int level, string AccCode, string SelectedCode);
        /// <summary>
        /// Takes the same arguments as GridPopulationResult plus an rbStatuscc string.
        /// </summary>
        IEnvelope GridPopulationResultPaging(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string rbStatuscc);
    }
}
