/*
 * Imports System for the DateTime parameters used below. The empty IBLDateWise and IDBDateWise
 * declare deletes, reads and writes keyed by code, date, currency, year, company and site.
 */
using System;

namespace iSherp_Core.GL
{
    public interface IBLDateWise { }

    public interface IDBDateWise
    {
        int DeleteByCode(string Code);
        /// <summary>
        /// Deletes by a date together with a currency code.
        /// </summary>
        int DeleteByDate(DateTime date, string CurrencyCode);
        int DeleteByCriteria(string _currencycode, string _year, string _companycode, string _sitecode);
        int Update(IEnvelope _envelope);
        IEnvelope GetAllFcRateDateWise();
        IEnvelope GetAllFcRateDateWiseById(string Code);
        IEnvelope GetAllFcRateDateWiseByDateAndID(DateTime date, string Code);
        int Create(IEnvelope _envelope);
        /// <summary>
        /// The date parameter is a nullable DateTime, so callers may pass null for it.
        /// </summary>
        IEnvelope GetFcRateDateWise(string currcode, DateTime? date, string company);
    }
}
