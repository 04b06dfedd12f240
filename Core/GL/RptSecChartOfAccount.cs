/*
 * Declares an empty marker and a report interface listing all records or one code's detail.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLSecChartOfAccount { }

    public interface RptIDBSecChartOfAccount
    {
        IEnvelope rptGetAll();
        IEnvelope rptGetDetail(string rbCOA_CODE);
    }
}
