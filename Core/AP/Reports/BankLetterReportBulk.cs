/*
 * Bulk bank letter report: the business and data interfaces declare the same method, so one public
 * method on a class that implements both satisfies both.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLBankLetterReportBulk
    {
        IEnvelope GetBankLetterReportBulk(string SearchExp, object[] ledObjList);
    }

    public interface IDBBankLetterReportBulk
    {
        IEnvelope GetBankLetterReportBulk(string SearchExp, object[] ledObjList);
    }
}
