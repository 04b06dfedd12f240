using System.Linq;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>
    /// The current company's supplier categories and accounts (AP_SUPPLIER): a tree for each
    /// supplier type (cst_type, SUP_TYPE). A code is its parent's code and a number as wide as
    /// its level's segment of PAR_CUSTSUP_MSK_ACP ('-' between levels, '#' a digit).
    /// </summary>
    public class SupplierSetup_DL : CodeTable, IDBSupplier_Setup
    {
        public SupplierSetup_DL() : base("AP_SUPPLIER", "SUP_") { }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_SUPPLIER", _envelope, "SUP_CO_CODE", "SUP_TYPE", "SUP_CODE");
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return All(UXUtilities.CompanyCode);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("AP_SUPPLIER", _envelope, "SUP_CO_CODE", "SUP_TYPE", "SUP_CODE");
        }

        /// <summary>The next free code at level lvl under Code in type cst_type's tree.</summary>
        public string GetNextCode(int lvl, string Code, string cst_type)
        {
            Code = Code ?? "";
            UXUtilities.GLParameters();
            string[] mask = (Parameters.PAR_CUSTSUP_MSK_ACP ?? "").Split('-');
            string next = SqlHelper.NextCode("AP_SUPPLIER", "SUP_CODE", Code, "SUP_CO_CODE = @0 AND SUP_TYPE = @1 AND SUP_LEVEL = @2",
                UXUtilities.CompanyCode, cst_type, lvl);
            return Code + next.Substring(Code.Length).PadLeft(lvl <= mask.Length ? mask[lvl - 1].Count(c => c == '#') : 0, '0');
        }

        /// <summary>The next free code at level under the selected code, or under AccCode when none is selected.</summary>
        public string GetNextCode(int level, string AccCode, string SelectedCode, string cst_type)
        {
            return GetNextCode(level, string.IsNullOrEmpty(SelectedCode) ? AccCode : SelectedCode, cst_type);
        }

        public IEnvelope Fetch_City()
        {
            return SqlHelper.Query("GL_CITY", "SELECT * FROM GL_CITY WHERE CT_CO_CODE = @0 ORDER BY CT_CODE", UXUtilities.CompanyCode);
        }

        public IEnvelope Fetch_Supplier_Nature()
        {
            return List("AP_NATURE", "NT_", UXUtilities.CompanyCode);
        }

        public IEnvelope Fetch_Supplier_Type()
        {
            return List("AP_SUPPTYPE", "STY_", UXUtilities.CompanyCode);
        }

        public IEnvelope Fetch_With_Holding_tax()
        {
            return List("GL_WHTAX", "WT_", UXUtilities.CompanyCode);
        }

        /// <summary>A page of type cst_type's codes whose code and title hold Code and Title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string cst_type)
        {
            return SqlHelper.Page("AP_SUPPLIER", "SELECT * FROM AP_SUPPLIER WHERE SUP_CO_CODE = @0 AND SUP_TYPE = @1 "
                + "AND instr(lower(SUP_CODE), lower(@2)) > 0 AND instr(lower(IFNULL(SUP_TITLE, '')), lower(@3)) > 0 ORDER BY SUP_CODE",
                PageIndex, PageSize, UXUtilities.CompanyCode, cst_type, Code ?? "", Title ?? "");
        }

        public int Create(IEnvelope _envelope)
        {
            return Add(_envelope);
        }

        /// <summary>Deletes the current company's code of that type and level.</summary>
        public int DeleteByCode(string Code, string type, int level)
        {
            return SqlHelper.Execute("DELETE FROM AP_SUPPLIER WHERE SUP_CO_CODE = @0 AND SUP_CODE = @1 AND SUP_TYPE = @2 AND SUP_LEVEL = @3",
                UXUtilities.CompanyCode, Code, type, level);
        }
    }
}
