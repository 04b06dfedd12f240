/*
 * Runs the sales-tax certificate report by building a data-layer object per call and passing it
 * the search expression and a copy of the argument list. The envelope is returned untouched.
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
    using System.Linq;
    #endregion

    public class SalesTaxCertificate_BL : IBLSalesTaxCertificate
    {

        #region Implementation of IBLOperations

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

        /// <summary>
        /// No rows are added or checked here; the result is the data layer's envelope.
        /// </summary>
        public IEnvelope SalesTaxCertificate(string SearchExp, object[] ledObjList)
        {
            // A new data-layer object per call, so requests share no state.
            IDBSalesTaxCertificate theData = new SalesTaxCertificate_DL();
            // ToArray hands over a new array copy, and a null ledObjList throws
            // ArgumentNullException before the query runs.
            return theData.SalesTaxCertificate(SearchExp, ledObjList.ToArray());
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
