/*
 * Reads the data a login needs: user rows found by id (with or without a password), a company's
 * name, parameter rows, calendar periods and a stored script count. The parameter and period
 * lookups filter by UXUtilities' current company and site codes, so those must be set before the
 * calls. The other queries take their filters as arguments or read whole tables.
 */
using iSherp_Core;
using iSherp_Core.Login;
using syveVia_01;

namespace GLDataLayer
{
    public class Login : IDBLogin
    {
        /// <summary>The current company and site's parameter row.</summary>
        public IEnvelope GetParameters()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>Stores count when it is a whole number; otherwise nothing is written and 0 comes back.</summary>
        public int UpdateScriptCount(string count)
        {
            int n;
            // Null, empty, non-numeric or out-of-int-range text returns 0 before anything is
            // written; "12" stores 12, but "12.5" stores nothing.
            if (!int.TryParse(count, out n)) return 0;
            // Each write uses SC_ID 1, so GetScriptCount's MAX reads the largest count stored
            // under that id.
            return SqlHelper.Execute("INSERT OR REPLACE INTO GL_SCRIPTCOUNT (SC_ID, SC_COUNT) VALUES (1, @0)", n);
        }

        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("GL_USER", "SELECT * FROM GL_USER ORDER BY USR_ID");
        }

        public int GetScriptCount()
        {
            // IFNULL turns an empty table into 0, so ToInt32 never gets null.
            return System.Convert.ToInt32(SqlHelper.Scalar("SELECT IFNULL(MAX(SC_COUNT), 0) FROM GL_SCRIPTCOUNT"));
        }

        /// <summary>Every company and site's parameter row.</summary>
        public IEnvelope GetParaData()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER ORDER BY PAR_CO_CODE, PAR_SITE_CODE");
        }

        public IEnvelope GetDataByCode(string strUserId, string strPwd)
        {
            // Rows come back only when both the id and the stored password equal the arguments.
            return SqlHelper.Query("GL_USER", "SELECT * FROM GL_USER WHERE USR_ID = @0 AND USR_PWD = @1", strUserId, strPwd);
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("GL_USER", "SELECT * FROM GL_USER WHERE USR_ID = @0", Code);
        }

        public IEnvelope GetCompanyTitle(string CoCode)
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT CO_CODE, CO_NAME FROM GL_COMPANY WHERE CO_CODE = @0", CoCode);
        }

        /// <summary>The current company's period Per_ID of year Active_Year.</summary>
        public IEnvelope GetActivePeriodTitle(string Per_ID, string Active_Year)
        {
            // Active_Year binds @1 and Per_ID binds @2, the reverse of the parameter order.
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                UXUtilities.CompanyCode, Active_Year, Per_ID);
        }
    }
}
