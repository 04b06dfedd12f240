/*
 * Reads document-setup data for reports, with each method creating its own data-layer object and
 * returning its envelope unchanged. One query is by document type alone; two also take a company
 * and a site.
 */
namespace GLSetup.AP.Reports.Setup_Reports
{
    #region References
    using iSherp_Core;
    using iSherp_Core.AP.Reports.Setup_Reports;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.Setup_Reports;
    #endregion

    public class RptDocumentSetup : RptIDBDocumentSetup
    {
        /// <summary>
        /// DocType is a decimal key and is passed to the data layer without any check.
        /// </summary>
        public IEnvelope GetDocument(decimal DocType)
        {
            RptIDBDocumentSetup theData = new RptDocumentSetup_DL();
            return theData.GetDocument(DocType);
        }

        /// <summary>
        /// A new data-layer object per call; the three selectors are forwarded in the same order.
        /// </summary>
        public IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type)
        {
            RptIDBDocumentSetup theData = new RptDocumentSetup_DL();
            return theData.GetVerifications(ccode, SiteCode, Doc_Type);
        }

        /// <summary>
        /// Same selectors as GetVerifications, but this calls the data layer's authorities query.
        /// </summary>
        public IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type)
        {
            RptIDBDocumentSetup theData = new RptDocumentSetup_DL();
            return theData.GetAuthorities(ccode, SiteCode, Doc_Type);
        }
        
    }
}
