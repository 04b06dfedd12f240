/*
 * Forwards lookups, paging, deletion, report data and two writes to a single data-layer object
 * created with this business object. Each method returns the data layer's envelope or integer
 * result unchanged, with no checks added here. Because the data-layer instance is a field, every
 * call on one business object goes through the same data-layer object.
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

    public class CustomerSupplierNature : IBLCustomerSupplierNature
    {
        
        /// <summary>
        /// Shared by every method of this object; replacing it changes the target of all calls at
        /// once.
        /// </summary>
        IDBCustomerSupplierNature cs = new GLDataLayer.AP.Reports.Setup_Reports.CustomerSupplierNature();

        #region IBLCustomerSupplierNature Members

        /// <summary>
        /// Code is passed through as given; an empty or unknown code is left to the data layer to
        /// handle.
        /// </summary>
        public IEnvelope SearchbyCode(string Code)
        {
            return cs.SearchbyCode(Code);
        }

        /// <summary>
        /// Forwards the expression and the same argument array reference unchanged.
        /// </summary>
        public IEnvelope RptKnockOff(string SearchExpression, object[] objList)
        {
            return cs.RptKnockOff(SearchExpression, objList);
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


        #region IBLOperations Members


        /// <summary>
        /// Paging values and both filters reach the data layer unvalidated, so a zero or negative
        /// page size is not rejected here.
        /// </summary>
        public IEnvelope GridPopulationResultVoucherType(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return cs.GridPopulationResultVoucherType(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Returns the data layer's integer result as is; its meaning is set by the data layer.
        /// </summary>
        public int Deleterecord(string Code)
        {
            return cs.Deleterecord(Code);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Takes no filter, so the whole report data set comes from the data layer.
        /// </summary>
        public IEnvelope rptGet()
        {
            return cs.rptGet();
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Code is the only selector passed to the data layer for this query.
        /// </summary>
        public IEnvelope VTSelectAll(string Code)
        {
            return cs.VTSelectAll(Code);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Hands the whole envelope to the data layer's CreateDRCR and returns its count or status
        /// unchanged.
        /// </summary>
        public int CreateDRCR(IEnvelope _envelope)
        {
            return cs.CreateDRCR(_envelope);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Hands the whole envelope to the data layer's SaveDRCR and returns its count or status
        /// unchanged.
        /// </summary>
        public int SaveDRCR(IEnvelope _envelope)
        {
            return cs.SaveDRCR(_envelope);
        }

        #endregion
    }
}
