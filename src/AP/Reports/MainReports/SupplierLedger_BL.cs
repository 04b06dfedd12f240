/*
 * Builds the supplier ledger from two filter sets: one expression and argument list for the ledger
 * rows, and a second pair named for the opening figures. Both pairs go to a data-layer object
 * created for the call, and its envelope is returned unchanged.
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

    public class SupplierLedger_BL : IBLSupplierLedger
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
        /// The two expression/argument pairs are independent and both are forwarded in the same
        /// call.
        /// </summary>
        public IEnvelope Supplier_Ledger(string SearchExp, object[] ledObjList,string OpnSearchExpression,object[] OpnledObjList)
        {
            IDBSupplierLedger theData = new SupplierLedger_DL();
            // Both argument lists are copied with ToArray, ledObjList first; a null in either
            // throws ArgumentNullException before Supplier_Ledger runs.
            return theData.Supplier_Ledger(SearchExp, ledObjList.ToArray(), OpnSearchExpression, OpnledObjList.ToArray());

        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
