using System;
using System.Collections.Generic;
using System.Data;
using syveVia_01;
using syveVia_Core;

namespace GLDataLayer
{
    /// <summary>
    /// The chart of accounts (GL_COA), one a company, the current one unless a company is named. An
    /// account at COA_LEVEL sits under COA_PARENT, its code the parent's followed by its level's digits.
    /// The chart is the company's, so a site code given beside it does not narrow it.
    /// </summary>
    public class ChartOfAccount : syveVia_Core.GL.IDBChartOfAccount, iSherp_Core.GL.IDBChartOfAccount
    {
        const string Cols = "COA_CODE, COA_TITLE, COA_PARENT, COA_LEVEL, COA_TYPE, COA_NATURE, COA_ACC_TYPE, COA_STATUS, COA_OPEN_ITEM";
        /// <summary>The parent of code @2 at level @1, in company @0: the account a level up whose code begins it.</summary>
        const string Parent = "COA_CO_CODE = @0 AND COA_LEVEL = @1 - 1 AND substr(@2, 1, length(COA_CODE)) = COA_CODE";
        /// <summary>The accounts under code @1, itself left out.</summary>
        const string Under = "substr(COA_CODE, 1, length(@1)) = @1 AND COA_CODE <> @1";

        internal static string Co
        {
            get { return UXUtilities.CompanyCode; }
        }

        internal static iSherp_Core.Envelope Accounts(string where, params object[] args)
        {
            return SqlHelper.Query("GL_COA", "SELECT * FROM GL_COA WHERE " + where + " ORDER BY COA_CODE", args);
        }

        internal static bool Any(string table, string where, params object[] args)
        {
            return Convert.ToInt64(SqlHelper.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where, args)) > 0;
        }

        /// <summary>The rows of sql whose coColumn is company and that meet SearchExpression, in which @0, @1, … are objList's.</summary>
        internal static iSherp_Core.Envelope Search(string table, string sql, string coColumn, string company, string SearchExpression, object[] objList)
        {
            List<object> args = new List<object>(objList ?? new object[0]);
            string where = " WHERE " + coColumn + " = @" + args.Count + (string.IsNullOrEmpty(SearchExpression) ? "" : " AND (" + SearchExpression + ")");
            args.Add(company);
            return SqlHelper.Query(table, "SELECT * FROM (" + sql + ")" + where, args.ToArray());
        }

        /// <summary>The width the current company and site's parameters give level.</summary>
        internal static int LevelSize(int level)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL(PAR_LVL" + level + "_SIZE, 0) FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                Co, UXUtilities.SiteCode));
        }

        /// <summary>
        /// The next free code at level under parent in table (columns p + CODE, CO_CODE, LEVEL): the highest
        /// child's digits plus one, as wide as the parameters make the level.
        /// </summary>
        internal static string Next(string table, string p, int level, string parent)
        {
            parent = parent ?? "";
            string next = SqlHelper.NextCode(table, p + "CODE", parent, p + "CO_CODE = @0 AND " + p + "LEVEL = @1", Co, level);
            return parent + next.Substring(parent.Length).PadLeft(LevelSize(level), '0');
        }

        /// <summary>Copies the current company's accounts into company coCode, beside those it has.</summary>
        public int CopyDataChartOfAccount(string coCode, string siteCode)
        {
            return SqlHelper.Execute("INSERT OR IGNORE INTO GL_COA (COA_CO_CODE, " + Cols + ") SELECT @0, " + Cols + " FROM GL_COA WHERE COA_CO_CODE = @1",
                coCode, Co);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_COA", _envelope, "COA_CO_CODE", "COA_CODE");
        }

        /// <summary>How many vouchers the company has at the site.</summary>
        public int GetVouherCount(string co_code, string site)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM (SELECT DISTINCT VD_YEAR, VD_PER, VD_VCHR_TYPE, VD_NO FROM GL_VCHRDETAIL "
                + "WHERE VD_CO_CODE = @0 AND VD_SITE_CODE = @1)", co_code, site));
        }

        /// <summary>The accounts, each with COA_EXPRESSION: its code and title in one.</summary>
        public IEnvelope GetallRecords_Expression(string coCode, string siteCode)
        {
            return SqlHelper.Query("GL_COA", "SELECT *, COA_CODE || ' - ' || COA_TITLE AS COA_EXPRESSION FROM GL_COA WHERE COA_CO_CODE = @0 ORDER BY COA_CODE",
                string.IsNullOrEmpty(coCode) ? Co : coCode);
        }

        /// <summary>True when the account is a detail (posting) account.</summary>
        public bool checking_type(string coa_code)
        {
            return Any("GL_COA", "COA_CO_CODE = @0 AND COA_CODE = @1 AND COA_TYPE = 'D'", Co, coa_code);
        }

        public IEnvelope GetallRecords(string coCode, string siteCode)
        {
            return coa_datastore(string.IsNullOrEmpty(coCode) ? Co : coCode);
        }

        public IEnvelope GetallBankRecords()
        {
            return bank_datastore(Co);
        }

        public IEnvelope GetGridPopulationResult_Bank(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid("COA_ACC_TYPE = 'B' AND ", PageIndex, PageSize, Code, Title);
        }

        /// <summary>The active bank accounts.</summary>
        public IEnvelope GetResultBank()
        {
            return Accounts("COA_CO_CODE = @0 AND COA_ACC_TYPE = 'B' AND COA_STATUS = 'A'", Co);
        }

        /// <summary>The accounts of the company (COA_CO_CODE) that the envelope carries.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_COA", _envelope, "COA_CO_CODE");
        }

        public IEnvelope GetAll()
        {
            return coa_datastore(Co);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_COA", _envelope);
        }

        /// <summary>The width of level as the stored accounts show it: the digits an account there adds to its parent's.</summary>
        public int GetCurrentLevelWidthGroup(int Level)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL(MAX(length(COA_CODE) - length(IFNULL(COA_PARENT, ''))), 0) FROM GL_COA "
                + "WHERE COA_CO_CODE = @0 AND COA_LEVEL = @1", Co, Level));
        }

        /// <summary>The deepest level the chart holds.</summary>
        public int GetMaxLevelWidth()
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL(MAX(COA_LEVEL), 0) FROM GL_COA WHERE COA_CO_CODE = @0", Co));
        }

        public IEnvelope GetCostOfCntr()
        {
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 ORDER BY CC_CODE", Co);
        }

        public IEnvelope GetCurrRate()
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return Accounts("COA_CO_CODE = @0 AND COA_CODE = @1", Co, Code);
        }

        iSherp_Core.IEnvelope iSherp_Core.GL.IDBChartOfAccount.GetCostOfCntr()
        {
            return GetCostOfCntr();
        }

        iSherp_Core.IEnvelope iSherp_Core.GL.IDBChartOfAccount.GetCurrRate()
        {
            return GetCurrRate();
        }

        iSherp_Core.IEnvelope iSherp_Core.GL.IDBChartOfAccount.GetDataByCode(string Code)
        {
            return GetDataByCode(Code);
        }

        /// <summary>True when vouchers use the account or an account under it.</summary>
        public bool GetVoucherDetailByAccCode(string Code)
        {
            return Any("GL_VCHRDETAIL", "VD_CO_CODE = @0 AND substr(VD_ACC_CODE, 1, length(@1)) = @1", Co, Code);
        }

        public string GetNextCode(int level, string AccCode)
        {
            return Next("GL_COA", "COA_", level, AccCode);
        }

        /// <summary>The first free code at level under AccCode that follows SelectedCode.</summary>
        public string GetNextCode(int level, string AccCode, string SelectedCode)
        {
            string code = SelectedCode;
            int width = LevelSize(level);
            do
            {
                code = AccCode + (long.Parse(code.Substring(AccCode.Length)) + 1).ToString().PadLeft(width, '0');
            }
            while (Any("GL_COA", "COA_CO_CODE = @0 AND COA_CODE = @1", Co, code));
            return code;
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1", Co, Code);
        }

        /// <summary>The same account as GetDataByCode gives.</summary>
        public IEnvelope GetSpecificAccount(string Code)
        {
            return GetDataByCode(Code);
        }

        /// <summary>True when an account has Code as its parent.</summary>
        public bool CheckIfChildExist(string Code)
        {
            return Any("GL_COA", "COA_CO_CODE = @0 AND COA_PARENT = @1", Co, Code);
        }

        /// <summary>True when an account deeper than level lvl lies under Code.</summary>
        public bool CheckIfChildExist(string Code, int lvl)
        {
            return Any("GL_COA", "COA_CO_CODE = @0 AND " + Under + " AND COA_LEVEL > @2", Co, Code, lvl);
        }

        public bool CheckIfVoucherExist(string Code)
        {
            return Any("GL_VCHRDETAIL", "VD_CO_CODE = @0 AND VD_ACC_CODE = @1", Co, Code);
        }

        public bool CheckIfBudget(string Code)
        {
            return Any("GL_BUDGET", "BG_CO_CODE = @0 AND BG_ACC_CODE = @1", Co, Code);
        }

        /// <summary>1 when the parent of code at level (a level up) is active (COA_STATUS A), 0 when it is inactive or missing.</summary>
        public int GetParentActive(int level, string code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_COA WHERE " + Parent + " AND COA_STATUS = 'A'", Co, level, code));
        }

        /// <summary>The nature of the parent of Code at level, 0 without a parent.</summary>
        public int GetParentNature(int level, string Code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL((SELECT COA_NATURE FROM GL_COA WHERE " + Parent + "), 0)", Co, level, Code));
        }

        public DataSet GetParentInfo(int level, string Code)
        {
            return (DataSet)SqlHelper.Query("GL_COA", "SELECT * FROM GL_COA WHERE " + Parent, Co, level, Code).GetMaster();
        }

        /// <summary>Every account under Code, at any depth.</summary>
        public DataSet ChildAccountsHierarchy(string Code)
        {
            return (DataSet)Accounts("COA_CO_CODE = @0 AND " + Under, Co, Code).GetMaster();
        }

        /// <summary>True when an account's code begins code and is shorter: code has a parent, stored or not.</summary>
        public bool GetParentExist(string code)
        {
            return Any("GL_COA", "COA_CO_CODE = @0 AND length(COA_CODE) < length(@1) AND substr(@1, 1, length(COA_CODE)) = COA_CODE", Co, code);
        }

        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid("", PageIndex, PageSize, Code, Title);
        }

        /// <summary>A page of the accounts (those meeting where, which ends in AND) whose code and title hold the filters.</summary>
        static IEnvelope Grid(string where, int PageIndex, int PageSize, string Code, string Title)
        {
            return SqlHelper.Page("GL_COA", "SELECT * FROM GL_COA WHERE " + where + "COA_CO_CODE = @0 AND instr(lower(COA_CODE), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(COA_TITLE, '')), lower(@2)) > 0 ORDER BY COA_CODE", PageIndex, PageSize, Co, Code ?? "", Title ?? "");
        }

        /// <summary>
        /// Copies the accounts under Code to under trgtCode, each code's start Code becoming trgtCode and its
        /// level moving as far as trgtCode's is from Code's; a nature given becomes theirs. Codes are stored
        /// without separators, so the masks leave them as they are. Returns the accounts copied.
        /// </summary>
        public int GetSubLevelsAccounts(string Code, string trgtCode, string nature, string sourcemask, string trgmskstring)
        {
            return SqlHelper.Execute("INSERT OR IGNORE INTO GL_COA (COA_CO_CODE, " + Cols + ") SELECT COA_CO_CODE, @2 || substr(COA_CODE, length(@1) + 1), "
                + "COA_TITLE, @2 || substr(COA_PARENT, length(@1) + 1), COA_LEVEL + (SELECT COA_LEVEL FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @2) "
                + "- (SELECT COA_LEVEL FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1), COA_TYPE, IFNULL(NULLIF(@3, ''), COA_NATURE), "
                + "COA_ACC_TYPE, COA_STATUS, COA_OPEN_ITEM FROM GL_COA WHERE COA_CO_CODE = @0 AND " + Under, Co, Code, trgtCode, nature);
        }

        /// <summary>True when accounts lie under Code to be copied.</summary>
        public bool ChildExistForCopyCOA(string Code)
        {
            return Any("GL_COA", "COA_CO_CODE = @0 AND " + Under, Co, Code);
        }

        /// <summary>The chart's columns, without the company's, for export.</summary>
        public IEnvelope GetData_export()
        {
            return SqlHelper.Query("GL_COA", "SELECT " + Cols + " FROM GL_COA WHERE COA_CO_CODE = @0 ORDER BY COA_CODE", Co);
        }

        /// <summary>True when the company has a chart of accounts.</summary>
        public bool checkcoarights(string company_code)
        {
            return Any("GL_COA", "COA_CO_CODE = @0", company_code);
        }

        public IEnvelope bank_datastore(string as_Company)
        {
            return Accounts("COA_CO_CODE = @0 AND COA_ACC_TYPE = 'B'", as_Company);
        }

        public IEnvelope coa_datastore(string as_Company)
        {
            return Accounts("COA_CO_CODE = @0", as_Company);
        }

        public IEnvelope supplier_datastore(string as_Company)
        {
            return Accounts("COA_CO_CODE = @0 AND COA_ACC_TYPE = 'S'", as_Company);
        }

        /// <summary>The company's relations between secondary accounts and accounts.</summary>
        public IEnvelope coareal_datastore(string as_Company)
        {
            return SqlHelper.Query("GL_SECCOADTL", "SELECT * FROM GL_SECCOADTL WHERE SCD_CO_CODE = @0 ORDER BY SCD_SCOA_CODE, SCD_ACC_CODE", as_Company);
        }

        public int Delete_COA(string as_Company, string siteCode)
        {
            return SqlHelper.Execute("DELETE FROM GL_COA WHERE COA_CO_CODE = @0", as_Company);
        }
    }
}
