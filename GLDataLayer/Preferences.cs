using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Preferences: GL_PREFMASTER lists each property with its default, GL_PREFDETAIL holds a
    /// company and site's own values. Values are read and saved for the current company and site.
    /// </summary>
    public class Preferences : IDBPreference
    {
        /// <summary>Each property with the current value; its parameters @first and @first+1.</summary>
        static string Grid(int first)
        {
            return "SELECT PM_PROPERTY_CODE, PM_PRG_CODE, PM_DESC, IFNULL(PD_VALUE, PM_VALUE) AS PD_VALUE FROM GL_PREFMASTER "
                + "LEFT JOIN GL_PREFDETAIL ON PD_PROPERTY_CODE = PM_PROPERTY_CODE AND PD_PRG_CODE = PM_PRG_CODE "
                + "AND PD_CO_CODE = @" + first + " AND PD_SITE_CODE = @" + (first + 1);
        }

        public IEnvelope RptPreferenceReport(string SearchExpression, object[] objList)
        {
            objList = objList ?? new object[0];
            object[] args = new object[objList.Length + 2];
            objList.CopyTo(args, 0);
            args[objList.Length] = UXUtilities.CompanyCode;
            args[objList.Length + 1] = UXUtilities.SiteCode;
            return SqlHelper.Query("GL_PREFMASTER", "SELECT * FROM (" + Grid(objList.Length) + ")" + SqlHelper.Where(SearchExpression)
                + " ORDER BY PM_PROPERTY_CODE, PM_PRG_CODE", args);
        }

        public IEnvelope GetGridPref()
        {
            return SqlHelper.Query("GL_PREFMASTER", Grid(0) + " ORDER BY PM_PROPERTY_CODE, PM_PRG_CODE", UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>A page of properties whose code and description hold the filters.</summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return SqlHelper.Page("GL_PREFMASTER", "SELECT * FROM GL_PREFMASTER WHERE instr(lower(PM_PROPERTY_CODE), lower(@0)) > 0 "
                + "AND instr(lower(IFNULL(PM_DESC, '')), lower(@1)) > 0 ORDER BY PM_PROPERTY_CODE, PM_PRG_CODE",
                PageIndex, PageSizeCount, FilterCode ?? "", FilterDesc ?? "");
        }

        public IEnvelope SelectPrefMaster()
        {
            return SqlHelper.Query("GL_PREFMASTER", "SELECT * FROM GL_PREFMASTER ORDER BY PM_PROPERTY_CODE, PM_PRG_CODE");
        }

        /// <summary>The current company and site's values of property Code.</summary>
        public IEnvelope SelectPrefDetail(string Code)
        {
            return SqlHelper.Query("GL_PREFDETAIL", "SELECT * FROM GL_PREFDETAIL WHERE PD_PROPERTY_CODE = @0 AND PD_CO_CODE = @1 "
                + "AND PD_SITE_CODE = @2 ORDER BY PD_PRG_CODE", Code, UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        public IEnvelope SelectPrefDetailById(string PropertyCode, string Prg_code)
        {
            return SqlHelper.Query("GL_PREFDETAIL", "SELECT * FROM GL_PREFDETAIL WHERE PD_PROPERTY_CODE = @0 AND PD_PRG_CODE = @1 "
                + "AND PD_CO_CODE = @2 AND PD_SITE_CODE = @3", PropertyCode, Prg_code, UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>Saves the current company and site's value of the property.</summary>
        public int Insert(string value, string PropertyCode, string PrgCode)
        {
            return SqlHelper.Execute("INSERT OR REPLACE INTO GL_PREFDETAIL (PD_CO_CODE, PD_SITE_CODE, PD_PROPERTY_CODE, PD_PRG_CODE, PD_VALUE) "
                + "VALUES (@0, @1, @2, @3, @4)", UXUtilities.CompanyCode, UXUtilities.SiteCode, PropertyCode, PrgCode, value);
        }
    }
}
