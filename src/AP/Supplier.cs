/*
 * Offers supplier voucher operations behind IBLSupplier: inserts, updates and deletes of supplier,
 * customer and debit master and detail records, plus lookups and report queries. Each method
 * creates its own Supplier_DL, forwards its arguments in the order received and returns the result
 * untouched, so this class adds no validation and holds no state. Where a master and detail pair
 * exists, such as InsertSupplierMaster and InsertSupplierDetail or DelDebitMaster and
 * DelDebitDetail, each is a separate call with its own data-layer object. Nothing here groups such
 * calls into one unit, so their order and any undo between them rest with the caller or the data
 * layer.
 */
using syveVia_Core;

namespace GLSetup.AP
{
    public class Supplier : syveVia_Core.AP.IBLSupplier
    {
        /// <summary>
        /// Deletes are keyed by document number and year as strings, and both go to the data layer
        /// unchanged.
        /// </summary>
        public int DelSuppDetail(string docNo, string year) 
        { 
            syveVia_Core.AP.IDBSupplier _idbdc  = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DelSuppDetail(docNo , year);
        }




        #region INSERT FUNCTION
        /// <summary>
        /// These four inserts forward the envelope to data-layer methods of the same name and
        /// return each one's int result.
        /// </summary>
        public int InsertCustomerVchrMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertCustomerVchrMaster(_envelope);
        }
        public int InsertCustomerVchrDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertCustomerVchrDetail(_envelope);
        }
        public int InsertCustomerMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertCustomerMaster(_envelope);
        }
        public int InsertCustomerDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertCustomerDetail(_envelope);
        }

        
        #endregion



        /// <summary>
        /// The master delete is a call of its own, separate from DelSuppDetail.
        /// </summary>
        public int DelSuppMaster(string docNo, string year) 
        { 
            syveVia_Core.AP.IDBSupplier  _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DelSuppMaster(docNo, year);
        }


        /// <summary>
        /// DelDebitVchrTrack, DelDebitDetail and DelDebitMaster each make an independent data-layer
        /// call, so removing track, detail and master takes three separate calls from the caller.
        /// </summary>
        public int DelDebitVchrTrack(string docNo, string year)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DelDebitVchrTrack(docNo, year);
        }
        public int DelDebitDetail(string docNo, string year)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DelDebitDetail(docNo, year);
        }
        public int DelDebitMaster(string docNo, string year)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DelDebitMaster(docNo, year);
        }



        #region UPDATE FUNCTION
        /// <summary>
        /// Edit is routed to the data layer's Update.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.Update(_envelope);
        }
        #endregion
        /// <summary>
        /// This overload takes no arguments and calls the data layer's parameterless SearchbyCode;
        /// the overload further down takes a code.
        /// </summary>
        public IEnvelope SearchbyCode()
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.SearchbyCode();
        }


        /// <summary>
        /// The year is a string and the period an int, and with the document type all five values
        /// reach the data layer's GetCreditVchr unchecked.
        /// </summary>
        public IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype) 
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetCreditVchr(CoCode, SiteCode, year, per, Doctype);
            
        }
   



        /// <summary>
        /// Takes the same company, site, year and period as GetCreditVchr but no document type.
        /// </summary>
        public IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetCustomerBill(CoCode, SiteCode, year, per);
        }
        
        

       



        #region INSERT FUNCTION
        /// <summary>
        /// Insert is routed to the data layer's Create and is separate from the named master and
        /// detail inserts.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.Create(_envelope);
        }

        
        #endregion

        /// <summary>
        ///  Fetch Data for Supllier
        /// </summary>
        /// <param name="FilterCode"></param>
        /// <param name="_Pageindex"></param>
        /// <param name="_pagesize"></param>
        /// <returns></returns>
        public IEnvelope SelectSupplierType(string FilterCode, int _Pageindex, int _pagesize)
        {
            // The filter comes first, then the paging values, and all three are forwarded
            // unchecked.
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.SelectSupplierType(FilterCode, _Pageindex, _pagesize);
        }

        /// <summary>
        /// Takes no filter or paging, unlike SelectSupplierType.
        /// </summary>
        public IEnvelope RptSupplierType()
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.RptSupplierType();
        }  
        


        /// <summary>
        /// Deletes by a single code string and returns the data layer's int result.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.DeleteByCode(Code);
        }
        /// <summary>
        /// searching supplier is Available or not
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public IEnvelope SearchbyCode(string Code)
        {
            // Overload of the parameterless SearchbyCode that passes the code through.
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.SearchbyCode(Code);
        }
        /// <summary>
        /// after search for not available then checked with customer
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public IEnvelope CustSuppCheck(string Code)
        {
            // This only forwards to the data layer; it does not call SearchbyCode first, so the
            // fallback order described above is left to the caller.
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.CustSuppCheck(Code);
        }

        /// <summary>
        /// The user id comes before the company code, the same order the data layer's
        /// GetVoucherType takes.
        /// </summary>
        public IEnvelope GetVoucherType(string UserId, string CoCode)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetVoucherType(UserId,CoCode);
        }
        public IEnvelope GetDocType(string CoCode)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetDocType(CoCode);
        }

        /// <summary>
        /// The company code is the only selector passed to the data layer's GetAllCurr.
        /// </summary>
        public IEnvelope GetAllCurr(string CoCode)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetAllCurr(CoCode);
        }


        /// <summary>
        /// Takes the same four selectors as GetCustomerBill and forwards them to the data layer's
        /// GetSupplier.
        /// </summary>
        public IEnvelope GetSupplier(string CoCode,string SiteCode,string year,int per)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetSupplier(CoCode, SiteCode, year, per);
        }

        /// <summary>
        /// Adds a document type to the four selectors used by GetSupplier.
        /// </summary>
        public IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetDebitData(CoCode, SiteCode, year, per,Doctype);
        }




        #region INSERT FUNCTION
        /// <summary>
        /// Insert counterparts of UpdateSupplierMaster and UpdateSupplierDetail, each standing
        /// alone as its own data-layer call.
        /// </summary>
        public int InsertSupplierMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertSupplierMaster(_envelope);
        }
        public int InsertSupplierDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertSupplierDetail(_envelope);
        }
        /// <summary>
        /// InsertCustSupplier and InsertVchrTrack forward the envelope as is.
        /// </summary>
        public int InsertCustSupplier(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertCustSupplier(_envelope);
        }
        public int InsertVchrTrack(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertVchrTrack(_envelope);
        }
        #endregion
        public int UpdateSupplierMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.UpdateSupplierMaster(_envelope);
        }
        public int UpdateSupplierDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.UpdateSupplierDetail(_envelope);
        }

        /// <summary>
        /// Debit master and detail inserts and updates are separate calls, each with its own
        /// data-layer object.
        /// </summary>
        public int InsertDebitMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertDebitMaster(_envelope);
        }
        public int InsertDebitDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.InsertDebitDetail(_envelope);
        }
        public int UpdateDebitMaster(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.UpdateDebitMaster(_envelope);
        }
        public int UpdateDebitDetail(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.UpdateDebitDetail(_envelope);
        }




        #region Reports

        /// <summary>
        /// The report queries take a search expression plus an object array and pass both through,
        /// so how the array's values fill the expression is decided by the data layer.
        /// </summary>
        public IEnvelope GetBillData(string SearchExp, object[] ObjList)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetBillData( SearchExp,  ObjList);
        }

        public IEnvelope GetDebitRpt(string SearchExp, object[] ObjList)
        {
            syveVia_Core.AP.IDBSupplier _idbdc = new GLDataLayer.AP.Supplier_DL();
            return _idbdc.GetDebitRpt(SearchExp, ObjList);
        }

        #endregion


    }
}
