/*
 * Serves WHT reports and challan lists by forwarding a search expression and its values to the
 * data-layer class of the same name. Three methods, RptWHT, RptListofChallan and
 * RptListofChallanDue, reach the data layer. Each one makes a new data object and returns its
 * envelope unchanged.
 */
using System;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptWHTReport : IBLRptWHTReport
    {
        public IEnvelope RptWHT(string SearchExpression, object[] objList)
        {
            // The full name is needed because, inside this namespace, the bare name RptWHTReport
            // resolves to this business class rather than the data-layer one. Writing the full
            // name is what points the call at the data layer.
            IDBRptWHTReport RptWHTInfo = new GLDataLayer.Reports.Main_Reports.RptWHTReport();
            return RptWHTInfo.RptWHT(SearchExpression, objList);
        }

        /// <summary>
        /// The search expression and objList reach RptListofChallan on the data layer exactly as
        /// given.
        /// </summary>
        public IEnvelope RptListofChallan(string SearchExpression, object[] objList)
        {
            IDBRptWHTReport RplistofChallan = new GLDataLayer.Reports.Main_Reports.RptWHTReport();
            return RplistofChallan.RptListofChallan(SearchExpression, objList);
        }

        /// <summary>
        /// Due challans use the same criteria shape, a search expression with positional values,
        /// forwarded untouched.
        /// </summary>
        public IEnvelope RptListofChallanDue(string SearchExpression, object[] objList)
        {
            IDBRptWHTReport RptWHTInfo = new GLDataLayer.Reports.Main_Reports.RptWHTReport();
            return RptWHTInfo.RptListofChallanDue(SearchExpression, objList);
        }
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
        public iSherp_Core.IEnvelope GetAll()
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
        #region IBLOperations Members

        public IEnvelope RptGetCancelledCheq(string SearchExpression, object[] objList)
        {
            throw new NotImplementedException();
        }

        public IEnvelope RptGetCheq(string SearchExpression, object[] objList, string CBapp)
        {
            throw new NotImplementedException();
        }

        public IEnvelope RptListOfDeletedVchr(string SearchExpression, object[] objList)
        {
            throw new NotImplementedException();
        }

        public IEnvelope RptListOfDeletedVchrWithoutSE()
        {
            throw new NotImplementedException();
        }

        public iSherp_Core.IEnvelope SelectAll(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public iSherp_Core.IEnvelope SelectByID(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Update(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
