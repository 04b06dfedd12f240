/*
 * Serves the transaction listing and cost centre history reports. Unlike the neighbouring report
 * classes, it reuses one data-layer object held in a field instead of constructing one inside each
 * method. Each report method forwards its arguments to that object and returns the envelope
 * unchanged.
 */
using System;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    /// <summary>
    /// Serves the transaction listing and cost centre history reports. One data-layer instance,
    /// held in TL, is created per TransactionListing object and shared by all its calls.
    /// </summary>
    public class TransactionListing : IBLTransactionListing, IBLOperations
    {

        #region IBLTransactionListing Members

        /// <summary>
        /// The field initializer runs during construction, so the data-layer object exists before
        /// any report call. The GLDataLayer path is spelled out because this class is also named
        /// TransactionListing.
        /// </summary>
        IDBTransactionListing TL = new GLDataLayer.Reports.Main_Reports.TransactionListing();

        #endregion

        #region IBLTransactionListing Members


        /// <summary>
        /// Both cost centre history methods take the same four arguments, with the ddlFrom and
        /// ddlTo strings placed after the expression pair.
        /// </summary>
        public IEnvelope RptComparativeCostCentreHistoryWise(string SearchExpression, object[] objList, string ddlFrom, string ddlTo)
        {
            return TL.RptComparativeCostCentreHistoryWise(SearchExpression, objList, ddlFrom, ddlTo);
        }

        public IEnvelope RptCostCentreHistorySelection(string SearchExpression, object[] objList, string ddlFrom, string ddlTo)
        {
            return TL.RptCostCentreHistorySelection(SearchExpression, objList, ddlFrom, ddlTo);
        }

        public IEnvelope RptTransactionListing(string SearchExpression, object[] objList)
        {
            return TL.RptTransactionListing(SearchExpression, objList);
        }

        /// <summary>
        /// Takes no arguments, in contrast to RptTransactionListing above.
        /// </summary>
        public IEnvelope RptTransactionListingSE()
        {
            return TL.RptTransactionListingSE();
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
