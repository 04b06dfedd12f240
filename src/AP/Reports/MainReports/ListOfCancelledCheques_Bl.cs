/*
 * Runs the cancelled-cheques report by building a data-layer object for the call and handing it
 * the search expression and a copy of the argument list. The resulting envelope is returned
 * without further processing.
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

    public class ListOfCancelledCheques_Bl : IblListOfCancelledCheques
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
        /// The result is whatever envelope the data layer builds; no rows are added or checked
        /// here.
        /// </summary>
        public IEnvelope ListOfCancelledCheques(string SearchExp, object[] ledObjList)
        {
            // A fresh data-layer object per call, so nothing is shared between report requests.
            IdbListOfCancelledCheques theData = new ListOfCancelledCheques_DL();
            // ToArray copies ledObjList into a new array before the query, and a null list throws
            // ArgumentNullException here.
            return theData.ListOfCancelledCheques(SearchExp, ledObjList.ToArray());
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
