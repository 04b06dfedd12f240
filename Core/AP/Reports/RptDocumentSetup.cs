/*
 * Document setup report reads. Its verification and authority lookups match IDBDocumentSetup's
 * parameters but return iSherp_Core.IEnvelope, so one class cannot serve both interfaces with a
 * single method.
 */
namespace iSherp_Core.AP.Reports.Setup_Reports
{
    public interface RptIDBDocumentSetup
    {
        IEnvelope GetDocument(decimal DocType);
        IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type);
        IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type);
    }
}
