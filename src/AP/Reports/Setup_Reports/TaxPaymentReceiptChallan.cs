/*
 * Forwards tax payment receipt challan work to one data-layer object created with this business
 * object. That work is two report formats, section and withholding lookups, grid data and three
 * saves. Every result is returned unchanged, and this class adds no validation. Although the class
 * sits in the setup-reports namespace, its data-layer class comes from the MainReports namespace.
 */
namespace GLSetup.AP.Reports.Setup_Reports
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP.Reports.MainReports;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.MainReports;
    #endregion

    public class TaxPaymentReceiptChallan : IBLTaxPaymentReceiptChallan
    {
        /// <summary>
        /// Shared by every method here, so all reads and saves on one business object go through
        /// the same data-layer instance.
        /// </summary>
        IDBTaxPaymentReceiptChallan tp = new GLDataLayer.AP.Reports.MainReports.TaxPaymentReceiptChallan();

        #region IBLOperations Members

        /// <summary>
        /// The first report format: the expression and the same argument array reference are
        /// forwarded unchanged.
        /// </summary>
        public IEnvelope RptSEfrmt1(string SearchExpression, object[] objList)
        {
            return tp.RptSEfrmt1(SearchExpression, objList);
        }

        /// <summary>
        /// A lookup with no parameters, answered entirely by the data layer.
        /// </summary>
        public IEnvelope PaymentSection()
        {
            return tp.PaymentSection();
        }

        /// <summary>
        /// The second report format, using the same expression-plus-arguments pattern as
        /// RptSEfrmt1.
        /// </summary>
        public IEnvelope RptSEfrmt2(string SearchExpression, object[] objList)
        {
            return tp.RptSEfrmt2(SearchExpression, objList);
        }

        public IEnvelope SelectAll()
        {
            return tp.SelectAll();
        }

        /// <summary>
        /// All five filters are forwarded as given; AllDate and print arrive as strings and are not
        /// parsed here.
        /// </summary>
        public IEnvelope GetGridBind(string ddlSection, string ddWHT, string AllDate, string print, DateTime fromdate)
        {
            return tp.GetGridBind(ddlSection, ddWHT, AllDate, print, fromdate);
        }

        /// <summary>
        /// A lookup with no parameters, answered entirely by the data layer.
        /// </summary>
        public IEnvelope Bindwht()
        {
            return tp.Bindwht();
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

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// The whole envelope goes to the data layer, and its integer result is returned directly.
        /// </summary>
        public int SavePayMst(IEnvelope _envelope)
        {
            return tp.SavePayMst(_envelope);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Separate from SavePayMst; this method does not order or link the two saves.
        /// </summary>
        public int SavePayDtl(IEnvelope _envelope)
        {
            return tp.SavePayDtl(_envelope);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Returns the data layer's integer result from SaveBank unchanged.
        /// </summary>
        public int SaveBank(IEnvelope _envelope)
        {
            return tp.SaveBank(_envelope);
        }

        #endregion
    }
}
