using System;
using System.Data;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Calendar years (GL_CALENDAR, CAL_CODE the year's code) and their periods (GL_CALPERIOD).</summary>
    public class Calendar : IDBCalendar
    {
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_CALENDAR", _envelope, "CAL_CO_CODE", "CAL_CODE");
        }

        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 ORDER BY CAL_CODE", UXUtilities.CompanyCode);
        }

        /// <summary>
        /// Makes the periods of year for company co_code anew: one a month from the year's start,
        /// the last ending on the year's end date. Returns the number of periods, 0 when the year
        /// is not there.
        /// </summary>
        public int CreatePeriod(string year, string co_code)
        {
            DataTable cal = SqlHelper.Rows(SqlHelper.Query("GL_CALENDAR",
                "SELECT CAL_START_DATE, CAL_END_DATE FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 AND CAL_CODE = @1", co_code, year));
            if (cal.Rows.Count == 0) return 0;
            DateTime start = (DateTime)cal.Rows[0]["CAL_START_DATE"], end = (DateTime)cal.Rows[0]["CAL_END_DATE"];
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1", co_code, year);
                int per = 0;
                for (DateTime from = start; from <= end; from = from.AddMonths(1))
                {
                    DateTime to = from.AddMonths(1).AddDays(-1) < end ? from.AddMonths(1).AddDays(-1) : end;
                    per++;
                    SqlHelper.Execute("INSERT INTO GL_CALPERIOD (CP_CO_CODE, CP_YEAR, CP_PER, CP_DESC, CP_START_DATE, CP_END_DATE) "
                        + "VALUES (@0, @1, @2, @3, @4, @5)", co_code, year, per, from.ToString("MMMM yyyy"), from, to);
                }
                return per;
            });
        }

        /// <summary>The calendar years of the company (CAL_CO_CODE) that the envelope carries.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_CALENDAR", _envelope, "CAL_CO_CODE");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CALENDAR", _envelope);
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 AND CAL_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        /// <summary>The current company's next free calendar code that starts with AccCode.</summary>
        public string GetNextCode(string AccCode)
        {
            return SqlHelper.NextCode("GL_CALENDAR", "CAL_CODE", AccCode, "CAL_CO_CODE = @0", UXUtilities.CompanyCode);
        }

        /// <summary>Deletes the current company's year Code with its periods.</summary>
        public int DeleteByCode(string Code)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1", UXUtilities.CompanyCode, Code);
                return SqlHelper.Execute("DELETE FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 AND CAL_CODE = @1", UXUtilities.CompanyCode, Code);
            });
        }

        public IEnvelope GetCalenderInfoYearAndPerWise(string Year, int Per)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                UXUtilities.CompanyCode, Year, Per);
        }

        /// <summary>The year format set in the current company and site's parameters.</summary>
        public string GetYearFormat()
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT PAR_YEAR_FORMAT FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode));
        }
    }
}
