/*
 * Declares an empty IBLPeriodWise and IDBPeriodWise, whose lookups are keyed by code or by
 * currency, year, int period and company.
 */
namespace iSherp_Core.GL
{
    public interface IBLPeriodWise { }

    public interface IDBPeriodWise
    {
        int DeleteByCode(string Code);
        int Update(IEnvelope _envelope);
        IEnvelope GetAllFcRatePeriodWise();
        IEnvelope GetFcRatePeriodWiseById(string Code);
        int Create(IEnvelope _envelope);
        IEnvelope GetFcRatePeriodandYearWise(string currcode, string year, int period, string company);
    }
}
