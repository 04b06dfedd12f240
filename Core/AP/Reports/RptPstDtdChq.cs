/*
 * Post-dated cheque setup report: one parameterless call returns all rows in an envelope.
 */
namespace iSherp_Core.AP.Reports.Setup_Reports
{
    public interface RptIBLPstDtdChq { }

    public interface RptIDBPstDtdChq
    {
        IEnvelope rptGetAll();
    }
}
