/*
 * Passes customer voucher operations straight to the data layer and returns its results unchanged,
 * with no checks or state of its own. Each working method builds a new DVocuherCustomerDL behind
 * the IDBDVocuherCustomer interface, so no data-layer object is reused between calls. Some
 * interface names differ from the data-layer names they reach: Edit goes to Update, GetAll to
 * SelectAll, Insert to Create and Remove to Delete.
 */
using System;
using syveVia_Core;
using syveVia_Core.GL.Processes;
using syveVia_Core.AR;
using GLDataLayer.AR;

namespace GLSetup.AR
{
    /// <summary>
    /// The class has no fields, so any number of callers can share one instance without one call
    /// affecting another.
    /// </summary>
    public class DVocuherCustomerBL:IBLDVocuherCustomer
    {
        #region IBLDVocuherCustomer Members

        public int Edit(IEnvelope _envelope)
        {
            // This object is created inside the method and dropped when the method returns, as in
            // every sibling method here.
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // The integer the data layer returns is handed back as is; nothing here reads or
            // checks it.
            return _idbdvocuhercustomer.Update(_envelope);
        }

        public int Create_vchrtrack(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.Create_vchrtrack(_envelope);
        }

        /// <summary>
        /// The caller's envelope goes in and the data layer's envelope comes out; this class does
        /// not copy or change either.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.SelectAll(_envelope);
        }

        public IEnvelope GetVocuherForVerification()
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.GetVocuherForVerification();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {

            throw new NotImplementedException();
        }


        public IEnvelope GET_TYPE()
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.GET_TYPE();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // The interface calls this Insert, but the data-layer method it reaches is Create.
            return _idbdvocuhercustomer.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // This is the data layer's Delete; Delete_MST further down is a separate data-layer
            // call.
            return _idbdvocuhercustomer.Delete(_envelope);
        }

        public IEnvelope GET_DOC()
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.GET_DOC();
        }


        public IEnvelope SelectAll_Listing( string doctype, string dnmtype)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.SelectAll_Listing( doctype, dnmtype);
        }

        /// <summary>
        /// The C and D variants take the same two strings and reach different data-layer methods;
        /// the caller picks the variant.
        /// </summary>
        public string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.Gen_no_Validation_C(is_InitialOnPer, dnm_no);
        }

        public string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.Gen_no_Validation_D(is_InitialOnPer, dnm_no);
        }

        

        public string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // All four arguments go through in the order received, and maskinglength is not
            // range-checked here, so zero or negative values reach the data layer.
            return _idbdvocuhercustomer.Gen_no_C(doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }


        public string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.Gen_no_D(doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }

        
        public int Create_details(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // The detail rows are written by their own call, and nothing here links this call to
            // Insert or Create_vchrtrack.
            return _idbdvocuhercustomer.Create_details(_envelope);
        }

        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.UpdateVchrDetail(_envelope);
        }

        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype, string DNM_TYPE)
        {

            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // Paging and filter values are not checked here; a PageIndex or PageSize of zero or
            // less is passed on as given.
            return _idbdvocuhercustomer.GetGridPopulationResult(PageIndex, PageSize, Code, Title, doctype, DNM_TYPE);
        }


        public IEnvelope GET_DOC_MST(string doctype, string code, string customer,int DS_DOC_NO)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            // DS_DOC_NO is the only integer filter, and it travels with the three string filters
            // in the order shown.
            return _idbdvocuhercustomer.GET_DOC_MST(doctype, code, customer, DS_DOC_NO);
        }

        public IEnvelope GET_DOC_DTL(string code, string customer)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.GET_DOC_DTL(code, customer);
        }

        public int Delete_MST(IEnvelope _envelope)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.Delete_MST(_envelope);
        }



        public IEnvelope SelectAll_Listing_CR(string doctype)
        {
            IDBDVocuherCustomer _idbdvocuhercustomer = new DVocuherCustomerDL();
            return _idbdvocuhercustomer.SelectAll_Listing_CR(doctype);
        }

        #endregion
    }
}
