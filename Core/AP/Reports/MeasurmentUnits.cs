/*
 * Measurement unit setup: a paged grid, report listing, lookup and delete by code, and two
 * envelope writers, Creat and Save.
 */
namespace iSherp_Core.AP
{
    public interface IBLMeasurmentUnits { }

    public interface IDBMeasurmentUnits
    {
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title);
        IEnvelope rptGet();
        int Deleterecord(string Code);
        IEnvelope SearchbyCode(string Code);
        int Creat(IEnvelope _envelope);
        int Save(IEnvelope _envelope);
    }
}
