/*
 * Keeps a company's sites through SetupList's shared code, and adds site deletion, a count, the
 * parameters row and a site list across all companies.
 */
using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>The sites of a company (GL_SITE).</summary>
    public class Sites_DL : SetupList, IDBSites
    {
        /// <summary>
        /// Prefix ST_ gives code column ST_CODE and company column ST_CO_CODE. Together these two
        /// columns are the keys for update, delete and find.
        /// </summary>
        public Sites_DL() : base("GL_SITE", "ST_", "ST_NAME", true) { }

        public int DeleteSite(string SiteCode)
        {
            return DeleteCode(SiteCode);
        }

        public int rptGetAllCount()
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_SITE WHERE ST_CO_CODE = @0", UXUtilities.CompanyCode));
        }

        /// <summary>The current company and site's parameters.</summary>
        public IEnvelope GlParameter()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>The sites of every company.</summary>
        public IEnvelope GetallSites()
        {
            // There is no company filter here; rows sort by company, then by code.
            return SqlHelper.Query("GL_SITE", "SELECT * FROM GL_SITE ORDER BY ST_CO_CODE, ST_CODE");
        }

        public IEnvelope GetSiteByCode(string Site_code)
        {
            return ByCode(Site_code);
        }
    }

    /// <summary>
    /// Adds nothing of its own; it lets Sites_DL serve the report interface.
    /// </summary>
    public class RptSites : Sites_DL, RptIDBSites { }
}
