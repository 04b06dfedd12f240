/*
 * Declares an empty IBLCalendar marker and IDBCalendar, whose members move data through IEnvelope
 * values, string codes, a year with an int period, and a year-format string.
 */
namespace iSherp_Core.GL
{
    public interface IBLCalendar { }

    public interface IDBCalendar
    {
        int Update(IEnvelope _envelope);
        IEnvelope GetallRecords();
        /// <summary>
        /// Takes the year and company code as plain strings instead of an envelope.
        /// </summary>
        int CreatePeriod(string year, string co_code);
        IEnvelope SelectAll(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        IEnvelope GetDataByCode(string Code);
        string GetNextCode(string AccCode);
        int DeleteByCode(string Code);
        IEnvelope GetCalenderInfoYearAndPerWise(string Year, int Per);
        string GetYearFormat();
    }
}
