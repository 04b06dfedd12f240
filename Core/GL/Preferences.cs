/*
 * Declares an empty marker and IDBPreference, with report, grid, master and detail reads and a
 * single insert.
 */
namespace iSherp_Core.GL
{
    public interface IBLPreference { }

    public interface IDBPreference
    {
        IEnvelope RptPreferenceReport(string SearchExpression, object[] objList);
        IEnvelope GetGridPref();
        IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc);
        IEnvelope SelectPrefMaster();
        IEnvelope SelectPrefDetail(string Code);
        IEnvelope SelectPrefDetailById(string PropertyCode, string Prg_code);
        /// <summary>
        /// Takes the value first, then the property code and the program code that it is stored
        /// under.
        /// </summary>
        int Insert(string value, string PropertyCode, string PrgCode);
    }
}
