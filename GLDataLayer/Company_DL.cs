/*
 * Reads and writes companies keyed by CO_CODE and answers company-and-site lookups for
 * preferences, cities, voucher types and base currency. GetPref, Cities, VoucherType and
 * GetGLConfigureCurrencies pass their codes through Co and Site, so a null or empty code resolves
 * to the session's company or site. Preference defaults live in GL_PREFMASTER and per
 * company-and-site values in GL_PREFDETAIL. CreatePrefrences copies the defaults across, and
 * GetPref reads the detail value, falling back to the default.
 */
using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Companies. An empty company or site code means the session's current one.</summary>
    public class Company_DL : IDBCompany
    {
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_COMPANY", _envelope, "CO_CODE");
        }

        /// <summary>Gives company Code at site newSite each preference it lacks, at its default value.</summary>
        public int CreatePrefrences(string Code, string newSite)
        {
            // Copies each master row under the given codes, which are used exactly as passed and
            // not defaulted through Co or Site. INSERT OR IGNORE drops any row that breaks a
            // uniqueness constraint instead of failing the whole statement.
            return SqlHelper.Execute("INSERT OR IGNORE INTO GL_PREFDETAIL (PD_CO_CODE, PD_SITE_CODE, PD_PROPERTY_CODE, PD_PRG_CODE, PD_VALUE) "
                + "SELECT @0, @1, PM_PROPERTY_CODE, PM_PRG_CODE, PM_VALUE FROM GL_PREFMASTER", Code, newSite);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY ORDER BY CO_CODE");
        }

        /// <summary>What the licence table holds, as stored.</summary>
        public IEnvelope Lic()
        {
            return SqlHelper.Query("GL_LICENCE", "SELECT * FROM GL_LICENCE");
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_COMPANY", _envelope, "CO_CODE");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_COMPANY", _envelope);
        }

        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete("GL_COMPANY", _envelope, "CO_CODE");
        }

        /// <summary>The company and site's value of the preference, else its default.</summary>
        public string GetPref(string asPropertyCode, string asPrgCode, string coCode, string siteCode)
        {
            // IFNULL takes the detail value when that subquery yields a non-null value, otherwise
            // the master default. For example, if no detail row exists for company 01 at the
            // session site, PM_VALUE is returned. If neither table matches, Convert.ToString
            // yields an empty string.
            return Convert.ToString(SqlHelper.Scalar("SELECT IFNULL((SELECT PD_VALUE FROM GL_PREFDETAIL WHERE PD_PROPERTY_CODE = @0 "
                + "AND PD_PRG_CODE = @1 AND PD_CO_CODE = @2 AND PD_SITE_CODE = @3), (SELECT PM_VALUE FROM GL_PREFMASTER "
                + "WHERE PM_PROPERTY_CODE = @0 AND PM_PRG_CODE = @1))", asPropertyCode, asPrgCode, Co(coCode), Site(siteCode)));
        }

        public IEnvelope Cities(string coCode, string siteCode)
        {
            return SqlHelper.Query("GL_CITY", "SELECT * FROM GL_CITY WHERE CT_CO_CODE = @0 AND CT_SITE_CODE = @1 ORDER BY CT_CODE",
                Co(coCode), Site(siteCode));
        }

        public IEnvelope VoucherType(string coCode, string siteCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_SITE_CODE = @1 ORDER BY VT_CODE",
                Co(coCode), Site(siteCode));
        }

        /// <summary>The currency that the company and site's parameters name as base currency.</summary>
        public IEnvelope GetGLConfigureCurrencies(string coCode, string siteCode)
        {
            // Keeps only rates whose CR_CODE equals the PAR_BASE_CURR of the resolved
            // company-and-site parameter row. With no such row the result is empty.
            return SqlHelper.Query("GL_CURRRATE", "SELECT GL_CURRRATE.* FROM GL_CURRRATE JOIN GL_PARAMETER ON PAR_BASE_CURR = CR_CODE "
                + "WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1", Co(coCode), Site(siteCode));
        }

        /// <summary>How many companies have this code.</summary>
        public decimal Co_Code(string _envelope)
        {
            // Zero means the code is not yet used.
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_COMPANY WHERE CO_CODE = @0", _envelope));
        }

        /// <summary>How many companies have this name.</summary>
        public decimal Co_Name(string _envelope)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_COMPANY WHERE CO_NAME = @0", _envelope));
        }

        public bool CHECK_CHART_ACCOUNT(string CODE, string CO_CODE)
        {
            // The company code is used as given, not defaulted through Co.
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_COA WHERE COA_CODE = @0 AND COA_CO_CODE = @1", CODE, CO_CODE)) > 0;
        }

        static string Co(string coCode)
        {
            // Only null and "" fall back to the session value; a whitespace code is kept as is.
            return string.IsNullOrEmpty(coCode) ? UXUtilities.CompanyCode : coCode;
        }

        static string Site(string siteCode)
        {
            return string.IsNullOrEmpty(siteCode) ? UXUtilities.SiteCode : siteCode;
        }
    }
}
