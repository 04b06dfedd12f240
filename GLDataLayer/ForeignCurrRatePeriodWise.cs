/*
 * Stores and reads period-wise currency rates in GL_FCRATEPERIOD, with Update matching rows on
 * company, currency, year and period. DeleteByCode and the list reads take the company from
 * UXUtilities.CompanyCode, while GetFcRatePeriodandYearWise takes it as an argument.
 */
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Period-wise currency rates (GL_FCRATEPERIOD); codes are currency codes of the current company.</summary>
    public class ForeignCurrRatePeriodWise : IDBPeriodWise
    {
        public int DeleteByCode(string Code)
        {
            // Removes every year and period of the currency in the session company.
            return SqlHelper.Execute("DELETE FROM GL_FCRATEPERIOD WHERE FRP_CO_CODE = @0 AND FRP_CURR_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_FCRATEPERIOD", _envelope, "FRP_CO_CODE", "FRP_CURR_CODE", "FRP_YEAR", "FRP_PER");
        }

        public IEnvelope GetAllFcRatePeriodWise()
        {
            return SqlHelper.Query("GL_FCRATEPERIOD", "SELECT * FROM GL_FCRATEPERIOD WHERE FRP_CO_CODE = @0 ORDER BY FRP_CURR_CODE, FRP_YEAR, FRP_PER",
                UXUtilities.CompanyCode);
        }

        public IEnvelope GetFcRatePeriodWiseById(string Code)
        {
            return SqlHelper.Query("GL_FCRATEPERIOD", "SELECT * FROM GL_FCRATEPERIOD WHERE FRP_CO_CODE = @0 AND FRP_CURR_CODE = @1 ORDER BY FRP_YEAR, FRP_PER",
                UXUtilities.CompanyCode, Code);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_FCRATEPERIOD", _envelope);
        }

        public IEnvelope GetFcRatePeriodandYearWise(string currcode, string year, int period, string company)
        {
            // The period must match exactly; an earlier period is not used in its place, so a
            // period with no row gives an empty result.
            return SqlHelper.Query("GL_FCRATEPERIOD", "SELECT * FROM GL_FCRATEPERIOD WHERE FRP_CURR_CODE = @0 AND FRP_YEAR = @1 AND FRP_PER = @2 "
                + "AND FRP_CO_CODE = @3", currcode, year, period, company);
        }
    }
}
