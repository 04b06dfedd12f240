/*
 * Produces the supplier age analysis by building a data-layer object for each request. That object
 * receives the search expression, a copy of the argument list and a date given as text. The
 * envelope it returns is passed back unchanged.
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

    public class SupplierAgeAnalysis_BL : IBLSupplierAgeAnalysis
    {
        #region Implementation of IBLOperations

        public int Create(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Delete(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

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

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Dt stays a string: this method does not parse or validate it, so its format is whatever
        /// the data layer expects.
        /// </summary>
        public IEnvelope Supplier_AgeAnalysis(string SearchExp, object[] ledObjList,string Dt)
        {
            // A new data-layer object per call, so no state carries from one analysis to the next.
            IDBSupplierAgeAnalysis theData = new SupplierAgeAnalysis_DL();
            // ToArray copies the arguments into a new array, so a null ledObjList throws
            // ArgumentNullException here before the data layer is reached.
            return theData.Supplier_AgeAnalysis(SearchExp, ledObjList.ToArray(),Dt);
        }

        public int Update(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
