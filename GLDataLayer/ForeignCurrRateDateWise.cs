/*
 * Stores and reads date-wise currency rates in GL_FCRATEDATE. Most calls scope rows to the session
 * company from UXUtilities.CompanyCode, but DeleteByCriteria and GetFcRateDateWise take the
 * company as an argument. Deletes and lookups by currency code or date match across every site and
 * rate type of that company, while Update matches on company, site, currency, rate type and date
 * together.
 */
using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>Date-wise currency rates (GL_FCRATEDATE); codes are currency codes of the current company.</summary>
    public class ForeignCurrRateDateWise : IDBDateWise
    {
        public int DeleteByCode(string Code)
        {
            // Removes every year, site and rate type of the currency in the session company.
            return SqlHelper.Execute("DELETE FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 AND FRD_CURR_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        public int DeleteByDate(DateTime date, string CurrencyCode)
        {
            return SqlHelper.Execute("DELETE FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 AND FRD_CURR_CODE = @1 AND FRD_DATE = @2",
                UXUtilities.CompanyCode, CurrencyCode, date);
        }

        public int DeleteByCriteria(string _currencycode, string _year, string _companycode, string _sitecode)
        {
            // Rate type is not in the filter, so rows of every rate type for that currency, year
            // and site go.
            return SqlHelper.Execute("DELETE FROM GL_FCRATEDATE WHERE FRD_CURR_CODE = @0 AND FRD_YEAR = @1 AND FRD_CO_CODE = @2 AND FRD_SITE_CODE = @3",
                _currencycode, _year, _companycode, _sitecode);
        }

        public int Update(IEnvelope _envelope)
        {
            // A row that differs from the envelope in any of these five columns is left untouched.
            return SqlHelper.Update("GL_FCRATEDATE", _envelope, "FRD_CO_CODE", "FRD_SITE_CODE", "FRD_CURR_CODE", "FRD_FCT_CODE", "FRD_DATE");
        }

        public IEnvelope GetAllFcRateDateWise()
        {
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 ORDER BY FRD_CURR_CODE, FRD_DATE", UXUtilities.CompanyCode);
        }

        public IEnvelope GetAllFcRateDateWiseById(string Code)
        {
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 AND FRD_CURR_CODE = @1 ORDER BY FRD_DATE",
                UXUtilities.CompanyCode, Code);
        }

        public IEnvelope GetAllFcRateDateWiseByDateAndID(DateTime date, string Code)
        {
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_CO_CODE = @0 AND FRD_CURR_CODE = @1 AND FRD_DATE = @2",
                UXUtilities.CompanyCode, Code, date);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_FCRATEDATE", _envelope);
        }

        /// <summary>
        /// The rate that holds for the currency on date: the last one set on or before it (the
        /// latest one when date is null).
        /// </summary>
        public IEnvelope GetFcRateDateWise(string currcode, DateTime? date, string company)
        {
            // Passing @2 IS NULL drops the date bound when no date is given. Rows with a null
            // FRD_RATE are skipped, and the descending order with LIMIT 1 keeps the newest one
            // left: with rates on day 1 and day 10 and date day 5, day 1's row returns. Site and
            // rate type are not filtered, so the row can come from any of them.
            return SqlHelper.Query("GL_FCRATEDATE", "SELECT * FROM GL_FCRATEDATE WHERE FRD_CURR_CODE = @0 AND FRD_CO_CODE = @1 "
                + "AND FRD_RATE IS NOT NULL AND (@2 IS NULL OR FRD_DATE <= @2) ORDER BY FRD_DATE DESC LIMIT 1", currcode, company, date);
        }
    }
}
