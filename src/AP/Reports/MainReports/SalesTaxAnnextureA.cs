/*
 * Delegates the sales-tax annexure report to a data-layer object held in a field and returns its
 * envelope unchanged. The business layer itself adds no filtering or validation.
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

    public class SalesTaxAnnextureA : IBLSalesTaxAnnextureA
    {
        #region IBLOperations Members
        /// <summary>
        /// Created once with this object and reused for every GetSalesTaxAnnextureA call made on
        /// it.
        /// </summary>
        IDBSalesTaxAnnextureA STA = new GLDataLayer.AP.Reports.MainReports.SalesTaxAnnextureA();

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

        #region IBLSalesTaxAnnextureA Members

        /// <summary>
        /// The search expression and the same argument array reference reach the data layer as
        /// given.
        /// </summary>
        public IEnvelope GetSalesTaxAnnextureA(string SearchExp, object[] ledObjList)
        {
            return STA.GetSalesTaxAnnextureA(SearchExp, ledObjList);
        }

        #endregion
    }
}
