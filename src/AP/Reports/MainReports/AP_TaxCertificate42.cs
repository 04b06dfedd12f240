/*
 * Forwards the two tax-certificate report queries to a data-layer object and returns its envelope
 * unchanged. This business class adds no filtering or checks of its own. One data-layer instance,
 * created with this object, serves both report calls.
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

    public class AP_TaxCertificate42 : IBLAP_TaxCertificate42
    {
        #region Implementation of IBLOperations

        /// <summary>
        /// Created once per business object and reused by NestedQueryTax and TaxCrtRpt, so any
        /// state it keeps carries over between those calls.
        /// </summary>
        IDBAP_TaxCertificate42 tc = new GLDataLayer.AP.Reports.MainReports.AP_TaxCertificate42();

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
        /// Passes the search expression and the same argument array reference straight to the data
        /// layer.
        /// </summary>
        public IEnvelope NestedQueryTax(string SearchExpression, object[] objList)
        {
            return tc.NestedQueryTax(SearchExpression, objList);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same pass-through as NestedQueryTax, with the data layer's TaxCrtRpt query.
        /// </summary>
        public IEnvelope TaxCrtRpt(string SearchExpression, object[] objList)
        {
            return tc.TaxCrtRpt(SearchExpression, objList);
        }

        #endregion
    }
}
