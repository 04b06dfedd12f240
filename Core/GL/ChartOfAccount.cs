/*
 * Declares an empty IBLChartOfAccount and IDBChartOfAccount, which sits in syveVia_Core.GL. Most
 * members take or return IEnvelope values, bools, ints or code strings. GetParentInfo and
 * ChildAccountsHierarchy return a System.Data DataSet instead, and that type is the reason for the
 * using directive. Several members take company and site codes as a pair, and level-based members
 * pair an int level with an account code.
 */
using System.Data;

namespace syveVia_Core.GL
{
    /// <summary>
    /// Has no members; it only gives a type identity to its implementers.
    /// </summary>
    public interface IBLChartOfAccount { }

    public interface IDBChartOfAccount
    {
        int CopyDataChartOfAccount(string coCode, string siteCode);
        int Update(IEnvelope _envelope);
        int GetVouherCount(string co_code, string site);
        IEnvelope GetallRecords_Expression(string coCode, string siteCode);
        bool checking_type(string coa_code);
        IEnvelope GetallRecords(string coCode, string siteCode);
        IEnvelope GetallBankRecords();
        IEnvelope GetGridPopulationResult_Bank(int PageIndex, int PageSize, string Code, string Title);
        IEnvelope GetResultBank();
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GetAll();
        int Create(IEnvelope _envelope);
        int GetCurrentLevelWidthGroup(int Level);
        IEnvelope GetCostOfCntr();
        IEnvelope GetCurrRate();
        IEnvelope GetDataByCode(string Code);
        bool GetVoucherDetailByAccCode(string Code);
        /// <summary>
        /// GetNextCode is overloaded: this form takes a level and an account code, and the next one
        /// adds a SelectedCode string.
        /// </summary>
        string GetNextCode(int level, string AccCode);
        string GetNextCode(int level, string AccCode, string SelectedCode);
        int DeleteByCode(string Code);
        IEnvelope GetSpecificAccount(string Code);
        /// <summary>
        /// CheckIfChildExist is overloaded; the second form also takes an int level.
        /// </summary>
        bool CheckIfChildExist(string Code);
        bool CheckIfChildExist(string Code, int lvl);
        bool CheckIfVoucherExist(string Code);
        bool CheckIfBudget(string Code);
        int GetParentActive(int level, string code);
        int GetParentNature(int level, string Code);
        /// <summary>
        /// Unlike most members, these two return a DataSet rather than an IEnvelope.
        /// </summary>
        DataSet GetParentInfo(int level, string Code);
        DataSet ChildAccountsHierarchy(string Code);
        bool GetParentExist(string code);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title);
        /// <summary>
        /// Takes a source code, a target code, a nature and two mask strings, and returns an int.
        /// </summary>
        int GetSubLevelsAccounts(string Code, string trgtCode, string nature, string sourcemask, string trgmskstring);
        bool ChildExistForCopyCOA(string Code);
        IEnvelope GetData_export();
        bool checkcoarights(string company_code);
        /// <summary>
        /// Each of the four datastore methods takes only a company string and returns an IEnvelope.
        /// </summary>
        IEnvelope bank_datastore(string as_Company);
        IEnvelope coa_datastore(string as_Company);
        IEnvelope supplier_datastore(string as_Company);
        IEnvelope coareal_datastore(string as_Company);
        int Delete_COA(string as_Company, string siteCode);
    }
}
