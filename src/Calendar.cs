/*
 * Business-layer calendar operations that pass each request straight to GLDataLayer.Calendar
 * through the IDBCalendar interface. Every method builds a fresh data-layer object, makes one call
 * and returns its result unchanged. No state is kept between calls, and the methods can be called
 * in any order. Removal through the envelope is not supported.
 */
using iSherp_Core.GL;
using System;

namespace GLSetup
{
    public class Calendar : IBLCalendar
    {
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.Update(_envelope);
        }
        public iSherp_Core.IEnvelope GetAll()
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetallRecords();
        }
        /// <summary>
        /// Gives the same result as the parameterless GetAll, because the envelope argument is not
        /// passed on and both overloads call GetallRecords.
        /// </summary>
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetallRecords();
        }
        /// <summary>
        /// Year and company code go to the data layer as strings with no parsing or checks here,
        /// and the returned count is whatever the data layer's CreatePeriod reports.
        /// </summary>
        public int CreatePeriod(string year, string co_code)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.CreatePeriod(year, co_code);
        }

        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.SelectAll(_envelope);
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.Create(_envelope);
        }

        /// <summary>
        /// Always throws NotSupportedException, so callers that delete calendar rows must use
        /// DeleteByCode instead.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
        public iSherp_Core.IEnvelope GetDataByCode(string Code)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetDataByCode(Code);
        }
        public string GetNextCode(string AccCode)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetNextCode(AccCode);
        }
        public int DeleteByCode(string Code)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.DeleteByCode(Code);
        }
        public iSherp_Core.IEnvelope GetCalenderInfoYearAndPerWise(string Year, int Per)
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetCalenderInfoYearAndPerWise(Year, Per);
        }
        public string GetYearFormat()
        {
            IDBCalendar Cal = new GLDataLayer.Calendar();
            return Cal.GetYearFormat();
        }
    }
}
