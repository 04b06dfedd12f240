/*
 * Delegates the bulk bank-letter report to a data-layer object held in a field and returns its
 * envelope as is. The report method is reachable only through the business interface, not through
 * a variable of this class type.
 */
namespace GLSetup.AP.Reports.MainReports
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP.Reports.MainReports;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.MainReports;
    #endregion

    public class BankLetterReportBulk : IBLBankLetterReportBulk
    {
        /// <summary>
        /// Created with this object and shared by every report call made on it.
        /// </summary>
        IDBBankLetterReportBulk BLR = new GLDataLayer.AP.Reports.MainReports.BankLetterReportBulk();

        #region IBLBankLetterReportBulk Members

        /// <summary>
        /// Explicit interface implementation, so callers must hold an IBLBankLetterReportBulk
        /// reference to call it; the arguments reach the data layer untouched.
        /// </summary>
        IEnvelope IBLBankLetterReportBulk.GetBankLetterReportBulk(string SearchExp, object[] ledObjList)
        {
            return BLR.GetBankLetterReportBulk(SearchExp, ledObjList);
        }

        #endregion

        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
