/*
 * Supplies cash-and-bank report data by creating a data-layer object on request and returning its
 * envelope unchanged. No filter is accepted.
 */
namespace GLSetup.AP.Reports.Setup_Reports
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP.Reports.Setup_Reports;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.Setup_Reports;
    #endregion

    public class RptCashBank : RptIBLCashBank
    {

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

        #region IBLCashBank Members

        /// <summary>
        /// With no parameters, the data layer alone decides which rows the report contains.
        /// </summary>
        public IEnvelope rptGetAll()
        {
            // A new data-layer object per call, so no state is shared between report requests.
            RptIDBCashBank theData = new GLDataLayer.AP.Reports.Setup_Reports.RptCashBank();
            return theData.rptGetAll();
        }

        #endregion
    }
}
