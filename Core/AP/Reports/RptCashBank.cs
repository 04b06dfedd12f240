/*
 * Cash and bank setup report: a single parameterless call returns all rows in an envelope.
 */
namespace iSherp_Core.AP.Reports.Setup_Reports
{
    public interface RptIBLCashBank { }

    public interface RptIDBCashBank
    {
        IEnvelope rptGetAll();
    }
}
