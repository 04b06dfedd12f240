/*
 * Provides the cancelled cheque, cheque and deleted voucher reports by delegating to
 * GLDataLayer.CancelledCheq, a data-layer class outside the Reports namespace. Each report method
 * creates its own data-layer instance and returns the envelope it produces without change. Search
 * expressions and their object arrays are forwarded by reference, not copied. The implemented
 * interfaces are named with full global:: paths.
 */
using System;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;
using global::GLDataLayer;

namespace GLSetup.Reports.Main_Reports
{
    public class RptCancelledCheq : global::syveVia_Core.GL.Reports.Main_Reports.RptIBLCancelledCheq, global::syveVia_Core.IBLOperations
    {
        #region IBLOperations Members
        public int Create(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
        public int Delete(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
        public int DeleteByCode(string Code)
        {
            throw new NotImplementedException();
        }
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
        public IEnvelope GetAll()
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

        #region IBLOperations Members

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Update(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region RptIBLCancelledCheq Members


        /// <summary>
        /// Forwards the expression and its values as a pair. objList reaches the data layer as the
        /// same array reference.
        /// </summary>
        public IEnvelope RptGetCancelledCheq(string SearchExpression, object[] objList)
        {
            IDBCancelledCheq CancelledCheq = new global::GLDataLayer.CancelledCheq();
            return CancelledCheq.RptGetCancelledCheq(SearchExpression, objList);
        }
        /// <summary>
        /// Works like RptGetCancelledCheq, but forwards a third string, CBapp, after the expression
        /// pair.
        /// </summary>
        public IEnvelope RptGetCheq(string SearchExpression, object[] objList, string CBapp)
        {
            IDBCancelledCheq CancelledCheq = new global::GLDataLayer.CancelledCheq();
            return CancelledCheq.RptGetCheq(SearchExpression, objList, CBapp);
        }

        /// <summary>
        /// Takes no arguments. Its filtered counterpart is RptListOfDeletedVchr below.
        /// </summary>
        public IEnvelope RptListOfDeletedVchrWithoutSE()
        {
            IDBCancelledCheq CancelledCheq = new global::GLDataLayer.CancelledCheq();
            return CancelledCheq.RptListOfDeletedVchrWithoutSE();
        }

        /// <summary>
        /// The filtered form of the deleted voucher list; the expression and values are forwarded
        /// unchanged.
        /// </summary>
        public IEnvelope RptListOfDeletedVchr(string SearchExpression, object[] objList)
        {
            IDBCancelledCheq CancelledCheq = new global::GLDataLayer.CancelledCheq();
            return CancelledCheq.RptListOfDeletedVchr(SearchExpression, objList);
        }

        #endregion
    }
}
