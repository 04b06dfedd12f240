using System;
using System.Data;
using System.Reflection;
using GLDataLayer;

namespace syveVia_01
{
    /// <summary>
    /// The caller's session: the caller sets the company, site, year and period after login or a
    /// change of company or year.
    /// </summary>
    public static class UXUtilities
    {
        /// <summary>The same store as iSherp_Core.Utilities.CompanyCode.</summary>
        public static string CompanyCode
        {
            get { return iSherp_Core.Utilities.CompanyCode; }
            set { iSherp_Core.Utilities.CompanyCode = value; }
        }
        public static string SiteCode { get; set; }
        public static string Curr_Year { get; set; }
        public static decimal Curr_Per { get; set; }

        /// <summary>Loads Parameters from the current company and site's GL_PARAMETER row.</summary>
        public static void GLParameters()
        {
            DataTable dt = SqlHelper.Rows(SqlHelper.Query("GL_PARAMETER",
                "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1", CompanyCode, SiteCode));
            foreach (FieldInfo f in typeof(Parameters).GetFields())
            {
                object v = dt.Rows.Count == 0 ? DBNull.Value : dt.Rows[0][f.Name];
                f.SetValue(null, v == DBNull.Value ? (f.FieldType == typeof(string) ? null : 0m) : Convert.ChangeType(v, f.FieldType));
            }
        }
    }

    /// <summary>The general-ledger parameters, as UXUtilities.GLParameters() last loaded them.</summary>
    public static class Parameters
    {
        public static decimal PAR_NO_OF_LVL, PAR_LVL1_SIZE, PAR_LVL2_SIZE, PAR_LVL3_SIZE, PAR_LVL4_SIZE, PAR_LVL5_SIZE,
            PAR_LVL6_SIZE, PAR_LVL7_SIZE, PAR_LVL8_SIZE, PAR_LVL9_SIZE, PAR_LVL10_SIZE, PAR_LVL11_SIZE, PAR_LVL12_SIZE,
            PAR_LVL13_SIZE, PAR_LVL14_SIZE, PAR_LVL15_SIZE, PAR_LVL16_SIZE, PAR_LVL17_SIZE, PAR_LVL18_SIZE, PAR_LVL19_SIZE,
            PAR_LVL20_SIZE;
        public static string PAR_ACC_EDIT_MASK, PAR_LEVELSEPARATOR, PAR_CUSTSUP_MSK_ACP;
    }
}
