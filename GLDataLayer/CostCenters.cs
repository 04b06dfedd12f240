using System;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// The current company's cost centres (GL_COSTCENTER). A code is its parent's code followed by
    /// a part as wide as its level; the number of levels and their widths are the company and
    /// site's parameters PAR_CC_NO_OF_LVL and PAR_CC_LVL1_SIZE …. CC_STATUS is 'A' (active) or 'I'.
    /// </summary>
    public class CostCenters : IDBCostOfCenters
    {
        /// <summary>The cost centres under @1 (its children and theirs), of company @0.</summary>
        const string Under = " FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND length(CC_CODE) > length(@1) AND substr(CC_CODE, 1, length(@1)) = @1";

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_COSTCENTER", _envelope, "CC_CO_CODE", "CC_CODE");
        }

        /// <summary>True when the cost centre one level above code is there (never for a first-level code).</summary>
        public bool GetParentExist(string code)
        {
            int len = 0;
            foreach (int w in Enumerable.Range(1, GetMaxLevelWidthCC()).Select(GetCurrentLevelWidthGroupCC))
            {
                if (len + w >= code.Length) break;
                len += w;
            }
            return len > 0 && SqlHelper.Rows(GetDataByCode(code.Substring(0, len))).Rows.Count > 0;
        }

        /// <summary>
        /// The next free code of level lvl under Code, with selectedCode (a code already handed
        /// out, not saved yet) counted as taken.
        /// </summary>
        public string GetNextCode(int lvl, string Code, string selectedCode)
        {
            Code = Code ?? "";
            int width = GetCurrentLevelWidthGroupCC(lvl);
            string next = SqlHelper.NextCode("(SELECT CC_CODE FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 UNION SELECT @1)", "CC_CODE", Code,
                "length(CC_CODE) = @2", UXUtilities.CompanyCode, selectedCode, Code.Length + width);
            return Code + next.Substring(Code.Length).PadLeft(width, '0');
        }

        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 ORDER BY CC_CODE", UXUtilities.CompanyCode);
        }

        public IEnvelope GetCostDesc()
        {
            return SqlHelper.Query("GL_COSTCENTER", "SELECT CC_CODE, CC_DESC FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 ORDER BY CC_DESC", UXUtilities.CompanyCode);
        }

        /// <summary>The cost centres of the company (CC_CO_CODE) that the envelope carries.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_COSTCENTER", _envelope, "CC_CO_CODE");
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_COSTCENTER", _envelope, "CC_CO_CODE", "CC_CODE");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_COSTCENTER", _envelope);
        }

        /// <summary>The number of cost-centre levels.</summary>
        public int GetMaxLevelWidthCC()
        {
            return Convert.ToInt32(Par("PAR_CC_NO_OF_LVL"));
        }

        public int GetCurrentLevelWidthGroupCC(int Level)
        {
            return Convert.ToInt32(Par("PAR_CC_LVL" + Level + "_SIZE"));
        }

        /// <summary>PAR_ACC_EDIT_MASK once a position of each level, the levels joined by PAR_LEVELSEPARATOR.</summary>
        public string GetMaskedStringCC(int[] Levelwidth)
        {
            string mask = Convert.ToString(Par("PAR_ACC_EDIT_MASK"));
            return string.Join(Convert.ToString(Par("PAR_LEVELSEPARATOR")),
                Enumerable.Range(1, GetMaxLevelWidthCC()).Select(i => string.Concat(Enumerable.Repeat(mask, Levelwidth[i]))));
        }

        /// <summary>The active cost centres.</summary>
        public IEnvelope GetCostOfCntr()
        {
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND CC_STATUS = 'A' ORDER BY CC_CODE",
                UXUtilities.CompanyCode);
        }

        public IEnvelope GetCurrRate()
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND CC_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        public string GetNextCode(int level, string AccCode)
        {
            return GetNextCode(level, AccCode, null);
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND CC_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        public IEnvelope GetSpecificAccount(string Code)
        {
            return GetDataByCode(Code);
        }

        /// <summary>True when a voucher line is charged to the cost centre.</summary>
        public bool CheckIfVoucherExist(string Code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRDETAIL WHERE VD_CO_CODE = @0 AND VD_CC_CODE = @1",
                UXUtilities.CompanyCode, Code)) > 0;
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return GridPopulationResultPaging(PageIndex, PageSizeCount, FilterCode, FilterDesc, null);
        }

        /// <summary>Whether the cost centre has children to copy with it.</summary>
        public bool ChildExistForCopyCC(string Code)
        {
            return CheckIfChildExist(Code);
        }

        /// <summary>The cost centres under Code, by code.</summary>
        public DataSet ChildAccountsHierarchy(string Code)
        {
            return (DataSet)SqlHelper.Query("GL_COSTCENTER", "SELECT *" + Under + " ORDER BY CC_CODE", UXUtilities.CompanyCode, Code).GetMaster();
        }

        public bool CheckIfChildExist(string Code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*)" + Under, UXUtilities.CompanyCode, Code)) > 0;
        }

        public string NextCode(int level, string AccCode, string SelectedCode)
        {
            return GetNextCode(level, AccCode, SelectedCode);
        }

        /// <summary>A page of the cost centres whose code and description hold the filters, of status rbStatuscc (empty: any).</summary>
        public IEnvelope GridPopulationResultPaging(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string rbStatuscc)
        {
            return SqlHelper.Page("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND instr(lower(CC_CODE), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(CC_DESC, '')), lower(@2)) > 0 AND (IFNULL(@3, '') = '' OR CC_STATUS = @3) ORDER BY CC_CODE",
                PageIndex, PageSizeCount, UXUtilities.CompanyCode, FilterCode ?? "", FilterDesc ?? "", rbStatuscc);
        }

        /// <summary>The current company and site's parameter column, null when unset.</summary>
        static object Par(string column)
        {
            DataTable dt = SqlHelper.Rows(SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode));
            return dt.Rows.Count == 0 || dt.Rows[0].IsNull(column) ? null : dt.Rows[0][column];
        }
    }
}
