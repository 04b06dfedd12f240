using System;
using iSherp_Core;
using iSherp_Core.Utility;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Currencies (GL_CURRRATE); CR_REP_CURRNO numbers the reporting currencies.</summary>
    public class ForeginCurrencyType : IDBForeignCurrencyType
    {
        /// <summary>The currency's date-wise rates of rate type fcRate for the company, site and year.</summary>
        public IEnvelope GetGridCURRDATEWISE(string fcRate, string CurrencyCod, string CompanyCode, string SiteCode, string Curr_Year)
        {
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_FCT_CODE = @0 AND FRD_CURR_CODE = @1 "
                + "AND FRD_CO_CODE = @2 AND FRD_SITE_CODE = @3 AND FRD_YEAR = @4 ORDER BY FRD_DATE", fcRate, CurrencyCod, CompanyCode, SiteCode, Curr_Year);
        }

        /// <summary>
        /// Makes the current site's date-wise rates of the currency and rate type fcratetype anew for the company's year:
        /// a row without a rate for each day of the calendar year, at the current site. Returns
        /// the rows made.
        /// </summary>
        public int DeleteThenInsert(string currcode, string cocode, string fcratetype, string year)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE FROM GL_FCRATEDATE WHERE FRD_CURR_CODE = @0 AND FRD_CO_CODE = @1 AND FRD_FCT_CODE = @2 AND FRD_YEAR = @3 AND FRD_SITE_CODE = @4",
                    currcode, cocode, fcratetype, year, UXUtilities.SiteCode);
                return SqlHelper.Execute("INSERT INTO GL_FCRATEDATE (FRD_CURR_CODE, FRD_CO_CODE, FRD_FCT_CODE, FRD_YEAR, FRD_SITE_CODE, FRD_DATE) "
                    + "WITH RECURSIVE d(x) AS (SELECT CAL_START_DATE FROM GL_CALENDAR WHERE CAL_CO_CODE = @1 AND CAL_CODE = @3 "
                    + "UNION ALL SELECT datetime(x, '+1 day') FROM d, GL_CALENDAR WHERE CAL_CO_CODE = @1 AND CAL_CODE = @3 AND x < CAL_END_DATE) "
                    + "SELECT @0, @1, @2, @3, @4, x FROM d", currcode, cocode, fcratetype, year, UXUtilities.SiteCode);
            });
        }

        /// <summary>The reporting currencies, in their order.</summary>
        public IEnvelope GetGLRptConfigureCurrencies()
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE WHERE CR_REP_CURRNO > 0 ORDER BY CR_REP_CURRNO");
        }

        /// <summary>How many currencies already have reporting number repcur.</summary>
        public int checkRepCurr(decimal repcur)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_CURRRATE WHERE CR_REP_CURRNO = @0", repcur));
        }

        /// <summary>How many currencies other than cr_code already have reporting number repcur.</summary>
        public int checkRepCurrEditMode(decimal repcur, string cr_code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_CURRRATE WHERE CR_REP_CURRNO = @0 AND CR_CODE <> @1", repcur, cr_code));
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_CURRRATE WHERE CR_CODE = @0", Code);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_CURRRATE", _envelope, "CR_CODE");
        }

        /// <summary>The rate types, to choose a currency's rates by.</summary>
        public IEnvelope GetAllFcRateType()
        {
            return new FCRateType().GetAllFcRateType();
        }

        public IEnvelope GetFcRateTypeById(string Code)
        {
            return new FCRateType().GetFcRateTypeById(Code);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CURRRATE", _envelope);
        }

        /// <summary>The code of the currency titled Title, "" when none is.</summary>
        public string GetTitleWiseCode(string Title)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT CR_CODE FROM GL_CURRRATE WHERE CR_TITLE = @0", Title));
        }
    }
}
