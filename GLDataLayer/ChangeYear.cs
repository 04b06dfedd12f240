using syveVia_Core;
using syveVia_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>The years and periods of the current company that a user can work in.</summary>
    public class ChangeYear : IDBChangeYear
    {
        public IEnvelope GetAllUsers()
        {
            return SqlHelper.Query("GL_USER", "SELECT USR_ID, USR_NAME, USR_CO_CODE, USR_CURR_YEAR, USR_CURR_PER FROM GL_USER ORDER BY USR_ID");
        }

        public IEnvelope GetCalYear()
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 ORDER BY CAL_CODE", UXUtilities.CompanyCode);
        }

        /// <summary>The user's current year and period, with that period's dates.</summary>
        public IEnvelope GetCurrentCalendPerByUsr(string Usrid)
        {
            return SqlHelper.Query("GL_USER", "SELECT USR_ID, USR_CURR_YEAR, USR_CURR_PER, CP_DESC, CP_START_DATE, CP_END_DATE FROM GL_USER "
                + "LEFT JOIN GL_CALPERIOD ON CP_CO_CODE = USR_CO_CODE AND CP_YEAR = USR_CURR_YEAR AND CP_PER = USR_CURR_PER "
                + "WHERE USR_ID = @0", Usrid);
        }

        public IEnvelope GetCalPeriod()
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 ORDER BY CP_YEAR, CP_PER", UXUtilities.CompanyCode);
        }

        /// <summary>The years whose periods have been made.</summary>
        public IEnvelope GetFiscalYear()
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT DISTINCT CP_YEAR FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 ORDER BY CP_YEAR", UXUtilities.CompanyCode);
        }
    }
}
