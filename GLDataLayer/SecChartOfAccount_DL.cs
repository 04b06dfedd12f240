using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>
    /// The current company's secondary chart (GL_SECCOA: SCOA_CODE at SCOA_LEVEL under SCOA_PARENT, its levels
    /// as wide as the chart of accounts') and its relations (GL_SECCOADTL): the accounts that each secondary
    /// account stands for.
    /// </summary>
    public class SecChartOfAccount_DL : IDBSecChartOfAccount
    {
        /// <summary>A relation with its account's title.</summary>
        const string Dtl = "SELECT GL_SECCOADTL.*, COA_TITLE FROM GL_SECCOADTL LEFT JOIN GL_COA ON COA_CO_CODE = SCD_CO_CODE AND COA_CODE = SCD_ACC_CODE";

        static string Co
        {
            get { return ChartOfAccount.Co; }
        }

        /// <summary>The accounts that no secondary account stands for.</summary>
        public IEnvelope NoRelCOA(string SearchExpression, object[] objList)
        {
            return ChartOfAccount.Search("GL_COA", "SELECT * FROM GL_COA WHERE COA_CODE NOT IN (SELECT SCD_ACC_CODE FROM GL_SECCOADTL WHERE SCD_CO_CODE = COA_CO_CODE)",
                "COA_CO_CODE", Co, SearchExpression, objList);
        }

        /// <summary>The company's secondary accounts that stand for no account.</summary>
        public IEnvelope NoRelSecCOA(string SearchExpression, object[] objList, string CompanyCode)
        {
            return ChartOfAccount.Search("GL_SECCOA", "SELECT * FROM GL_SECCOA WHERE SCOA_CODE NOT IN "
                + "(SELECT SCD_SCOA_CODE FROM GL_SECCOADTL WHERE SCD_CO_CODE = SCOA_CO_CODE)", "SCOA_CO_CODE", CompanyCode, SearchExpression, objList);
        }

        /// <summary>The first page, PageSizeCount rows long.</summary>
        public IEnvelope GridPopulationResultSCOA(string PageSizeCount, string FilterCode, string FilterDesc)
        {
            return GridPopulationResult(0, int.Parse(PageSizeCount), FilterCode, FilterDesc);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_SECCOA", _envelope, "SCOA_CO_CODE", "SCOA_CODE");
        }

        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("GL_SECCOA", "SELECT * FROM GL_SECCOA WHERE SCOA_CO_CODE = @0 ORDER BY SCOA_CODE", Co);
        }

        public IEnvelope GetallSiteCode()
        {
            return SqlHelper.Query("GL_SITE", "SELECT * FROM GL_SITE WHERE ST_CO_CODE = @0 ORDER BY ST_CODE", Co);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_SECCOA", _envelope);
        }

        /// <summary>
        /// The next free secondary code at level under AccCode. The account and secondary code that the
        /// screen holds (COA, SCOA_Code) do not change it.
        /// </summary>
        public string GetNextCode(int level, string AccCode, string COA, string SCOA_Code)
        {
            return ChartOfAccount.Next("GL_SECCOA", "SCOA_", level, AccCode);
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("GL_SECCOA", "SELECT * FROM GL_SECCOA WHERE SCOA_CO_CODE = @0 AND SCOA_CODE = @1", Co, Code);
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_SECCOA WHERE SCOA_CO_CODE = @0 AND SCOA_CODE = @1", Co, Code);
        }

        public IEnvelope GetSecDtl(string Code)
        {
            return SqlHelper.Query("GL_SECCOADTL", Dtl + " WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1 ORDER BY SCD_ACC_CODE", Co, Code);
        }

        public int CreateSecCOA_dtl(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_SECCOADTL", _envelope);
        }

        /// <summary>True when a secondary code begins code and is shorter.</summary>
        public bool GetParentExist(string code)
        {
            return ChartOfAccount.Any("GL_SECCOA", "SCOA_CO_CODE = @0 AND length(SCOA_CODE) < length(@1) AND substr(@1, 1, length(SCOA_CODE)) = SCOA_CODE", Co, code);
        }

        public int DeleteDtlByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_SECCOADTL WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1", Co, Code);
        }

        public IEnvelope GetDtlByCode(string Code, string Acc_code)
        {
            return SqlHelper.Query("GL_SECCOADTL", Dtl + " WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1 AND SCD_ACC_CODE = @2", Co, Code, Acc_code);
        }

        /// <summary>Moves each account the envelope carries to the secondary account given beside it.</summary>
        public int UpdateDtl(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_SECCOADTL", _envelope, "SCD_CO_CODE", "SCD_ACC_CODE");
        }

        public int DeleteDtlSecCOA(string COA_Code, string Acc_code)
        {
            return SqlHelper.Execute("DELETE FROM GL_SECCOADTL WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1 AND SCD_ACC_CODE = @2", Co, COA_Code, Acc_code);
        }

        /// <summary>True when secondary account Code has a secondary account under it or stands for account coa_code.</summary>
        public bool CheckIfChildExist(string Code, string coa_code)
        {
            return ChartOfAccount.Any("GL_SECCOA", "SCOA_CO_CODE = @0 AND SCOA_PARENT = @1", Co, Code)
                || ChartOfAccount.Any("GL_SECCOADTL", "SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1 AND SCD_ACC_CODE = @2", Co, Code, coa_code);
        }

        /// <summary>True when vouchers use an account that secondary account Code stands for.</summary>
        public bool CheckIfVoucherExist(string Code)
        {
            return ChartOfAccount.Any("GL_VCHRDETAIL", "VD_CO_CODE = @0 AND VD_ACC_CODE IN "
                + "(SELECT SCD_ACC_CODE FROM GL_SECCOADTL WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1)", Co, Code);
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return SqlHelper.Page("GL_SECCOA", "SELECT * FROM GL_SECCOA WHERE SCOA_CO_CODE = @0 AND instr(lower(SCOA_CODE), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(SCOA_TITLE, '')), lower(@2)) > 0 ORDER BY SCOA_CODE", PageIndex, PageSizeCount, Co, FilterCode ?? "", FilterDesc ?? "");
        }

        /// <summary>The accounts that secondary account SecCode (every one, when null) stands for.</summary>
        public IEnvelope GetAllSecDtlAccounts(string SecCode)
        {
            return SqlHelper.Query("GL_COA", "SELECT GL_COA.* FROM GL_COA JOIN GL_SECCOADTL ON SCD_CO_CODE = COA_CO_CODE AND SCD_ACC_CODE = COA_CODE "
                + "WHERE COA_CO_CODE = @0 AND SCD_SCOA_CODE = IFNULL(@1, SCD_SCOA_CODE) ORDER BY COA_CODE", Co, SecCode);
        }

        public IEnvelope GetAllSecDtlAccounts()
        {
            return GetAllSecDtlAccounts(null);
        }

        /// <summary>A page of secondary account Acc_Code's relations whose account code and title hold the filters.</summary>
        public IEnvelope GridPopulationResultDetail(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string Acc_Code)
        {
            return SqlHelper.Page("GL_SECCOADTL", Dtl + " WHERE SCD_CO_CODE = @0 AND SCD_SCOA_CODE = @1 AND instr(lower(SCD_ACC_CODE), lower(@2)) > 0 "
                + "AND instr(lower(IFNULL(COA_TITLE, '')), lower(@3)) > 0 ORDER BY SCD_ACC_CODE", PageIndex, PageSizeCount, Co, Acc_Code, FilterCode ?? "", FilterDesc ?? "");
        }

        public IEnvelope GetSecDetail(string SearchExpression, object[] objList)
        {
            return ChartOfAccount.Search("GL_SECCOADTL", Dtl, "SCD_CO_CODE", Co, SearchExpression, objList);
        }
    }
}
