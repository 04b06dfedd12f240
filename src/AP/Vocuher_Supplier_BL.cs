/*
 * Business layer for supplier vouchers: each method creates a new VocuherSupplier_DL and passes
 * its arguments straight through. The generic operation names map onto different data-layer names:
 * Edit to Update, GetAll to SelectAll, Insert to Create and Remove to Delete. Number generation
 * and validation return strings, the listing and lookup calls return envelopes, and the writes
 * return the data layer's integer result. No state is kept between calls, and no checks are added
 * here.
 */
namespace GLSetup.AP
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP;
    using GLDataLayer;
    using GLDataLayer.AP;
    #endregion

    public class Vocuher_Supplier_BL : IBLVoucher
    {
        #region Implementation of IBLOperations

        /// <summary>
        /// Maps to the data layer's Update rather than a method named Edit.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Update(_envelope);

        }

        /// <summary>
        /// Maps to the data layer's SelectAll, and the caller's envelope is passed as given.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A lookup with no parameters, answered by the data layer's GET_TYPE.
        /// </summary>
        public IEnvelope GET_TYPE()
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.GET_TYPE();
        }

        /// <summary>
        /// Maps to the data layer's Create; Create_details is a separate call for detail rows.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Create(_envelope);
        }

        /// <summary>
        /// Maps to the data layer's Delete; Delete_MST is a separate call.
        /// </summary>
        public int Remove(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Delete(_envelope);
        }

        /// <summary>
        /// A lookup with no parameters, answered by the data layer's GET_DOC.
        /// </summary>
        public IEnvelope GET_DOC()
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.GET_DOC();
        }

        /// <summary>
        /// Filters the listing by doctype only; SelectAll_Listing_CR is the parallel call for
        /// another listing.
        /// </summary>
        public IEnvelope SelectAll_Listing(string doctype)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.SelectAll_Listing(doctype);
        }

        /// <summary>
        /// Returns the data layer's string result directly, with both inputs forwarded unchanged.
        /// </summary>
        public string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Gen_no_Validation_C(is_InitialOnPer, dnm_no);
        }

        /// <summary>
        /// Same shape as Gen_no_Validation_C, but calls the data layer's D variant.
        /// </summary>
        public string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Gen_no_Validation_D(is_InitialOnPer, dnm_no);
        }

        /// <summary>
        /// The document type, prefix, flag and masking length are passed in order to the data
        /// layer, which builds the number string; none are checked here.
        /// </summary>
        public string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Gen_no_C(doc_type, PREFIX, is_InitialOnPer,maskinglength);
        }

        /// <summary>
        /// Same inputs as Gen_no_C, routed to the data layer's D variant.
        /// </summary>
        public string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer,int maskinglength)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Gen_no_D(doc_type, PREFIX, is_InitialOnPer,maskinglength);
        }

        /// <summary>
        /// The detail save is a separate call from Insert, so callers choose when to invoke each.
        /// </summary>
        public int Create_details(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Create_details(_envelope);
        }

        /// <summary>
        /// The whole envelope goes to the data layer's UpdateVchrDetail, and its integer result is
        /// returned directly.
        /// </summary>
        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.UpdateVchrDetail(_envelope);
        }

        #endregion

        #region Implementation of IBLVoucher

        /// <summary>
        /// Paging values, both filters, doctype and DNM_TYPE are all forwarded unvalidated.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype,string DNM_TYPE)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.GetGridPopulationResult(PageIndex, PageSize, Code, Title, doctype, DNM_TYPE);
        }

        /// <summary>
        /// The master record is selected by doctype, code and customer.
        /// </summary>
        public IEnvelope GET_DOC_MST(string doctype, string code, string customer)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.GET_DOC_MST(doctype, code, customer);
        }

        /// <summary>
        /// The detail query takes only code and customer, with no doctype.
        /// </summary>
        public IEnvelope GET_DOC_DTL(string code, string customer)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.GET_DOC_DTL(code, customer);
        }

        /// <summary>
        /// The whole envelope goes to the data layer's Delete_MST, and its integer result is
        /// returned directly.
        /// </summary>
        public int Delete_MST(IEnvelope _envelope)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.Delete_MST(_envelope);
        }

        /// <summary>
        /// Same single doctype filter as SelectAll_Listing, but calls the data layer's CR listing.
        /// </summary>
        public IEnvelope SelectAll_Listing_CR(string doctype)
        {
            IDBVoucher theData = new VocuherSupplier_DL();
            return theData.SelectAll_Listing_CR(doctype);
        }

        #endregion
    }
}
