/*
 * Serves the receivables customer and supplier screens by forwarding each request to CustomerDL
 * through the IDBsupplierAR interface. The working methods fall into groups: voucher, customer and
 * supplier master and detail writes; debit master and detail inserts, updates and deletes; lookups
 * for vouchers, document types, currencies and bills; and report queries. Every working method
 * builds a new CustomerDL, so no data is shared between calls. Master and detail writes are joined
 * only by the caller issuing them in turn. Results come back from the data layer unchanged.
 */
using System;
using GLDataLayer.AR;
using iSherp_Core;
using iSherp_Core.AR;
namespace GLSetup.AR
{
   public class CustomerBL : IBLsupplierAR
    {
        /// <summary>
        /// The delete methods key rows by document number and year only, both passed as strings;
        /// the company and site used by the lookups below are not parameters here.
        /// </summary>
        public int DelSuppDetail(string docNo, string year)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.DelSuppDetail(docNo, year);
        }

        public int InsertCustomerVchrMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertCustomerVchrMaster(_envelope);
        }

        public int InsertCustomerVchrDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertCustomerVchrDetail(_envelope);
        }

        public int InsertCustomerMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertCustomerMaster(_envelope);
        }

        public int InsertCustomerDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertCustomerDetail(_envelope);
        }


        /// <summary>
        /// Each delete is its own call with its own data layer object. Removing a master together
        /// with its details or its track entries therefore needs the caller to call each method,
        /// because this layer runs none of them for the others.
        /// </summary>
        public int DelSuppMaster(string docNo, string year)
        {
            IDBsupplierAR DB = new CustomerDL();
           return DB.DelSuppMaster(docNo,year);
        }

        public int DelDebitVchrTrack(string docNo, string year)
        {
            IDBsupplierAR DB = new CustomerDL();
          return  DB.DelDebitVchrTrack(docNo, year);
        }

        public int DelDebitDetail(string docNo, string year)
        {
            IDBsupplierAR DB = new CustomerDL();
          return  DB.DelDebitDetail(docNo, year);
        }

        public int DelDebitMaster(string docNo, string year)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.DelDebitMaster(docNo, year); 
        }

        /// <summary>
        /// Edit, GetAll and Insert use the generic Update, SelectAll and Create of the data layer,
        /// while the named methods call data layer members of the same name.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.Update(_envelope);
        }

        /// <summary>
        /// This is the parameterless overload; the one taking a code further down goes to the data
        /// layer's overload with that same argument.
        /// </summary>
        public IEnvelope SearchbyCode()
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.SearchbyCode();
        }

        /// <summary>
        /// Period is an int here, as in the other year-and-period lookups, and Doctype is passed on
        /// as a fifth key.
        /// </summary>
        public IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetCreditVchr(CoCode, SiteCode, year, per, Doctype);
        }

        public IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.GetCustomerBill(CoCode, SiteCode, year, per);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The filter code comes first, then page index and page size. This order differs from
        /// GridPopulationResult in the bank classes, and callers must keep to it.
        /// </summary>
        public IEnvelope SelectSupplierType(string FilterCode, int _Pageindex, int _pagesize)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.SelectSupplierType(FilterCode, _Pageindex, _pagesize);
        }

        public IEnvelope RptSupplierType()
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.RptSupplierType();
        }

        public int DeleteByCode(string Code)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.DeleteByCode(Code);
        }

        public IEnvelope SearchbyCode(string Code)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.SearchbyCode(Code);
        }


        public IEnvelope CustSuppCheck(string Code)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.CustSuppCheck(Code);
        }

        /// <summary>
        /// Voucher types are looked up per user and company, both passed as strings in that order.
        /// </summary>
        public IEnvelope GetVoucherType(string UserId, string CoCode)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetVoucherType(UserId,CoCode);
        }
        public IEnvelope GetDocType(string CoCode)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetDocType(CoCode);
        }

        public IEnvelope GetAllCurr(string CoCode)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetAllCurr(CoCode);
        }

        public IEnvelope GetSupplier(string CoCode, string SiteCode, string year, int per)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.GetSupplier(CoCode, SiteCode, year, per);
        }

        public IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetDebitData(CoCode, SiteCode, year, per, Doctype);       
        }

        public int InsertSupplierMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertSupplierMaster(_envelope);                   
        }

        public int InsertSupplierDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertSupplierDetail(_envelope);
        }

        public int InsertCustSupplier(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertCustSupplier(_envelope);
        }

        public int InsertVchrTrack(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertVchrTrack(_envelope);
        }

        /// <summary>
        /// The supplier, customer and debit updates each take one envelope and return the data
        /// layer's int result unchanged.
        /// </summary>
        public int UpdateSupplierMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.UpdateSupplierMaster(_envelope);
        }

        public int UpdateSupplierDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.UpdateSupplierDetail(_envelope);
        }

        public int InsertDebitMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertDebitMaster(_envelope);
        }

        public int InsertDebitDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.InsertDebitDetail(_envelope);
        }

        public int UpdateDebitMaster(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.UpdateDebitMaster(_envelope);
        }

        public int UpdateDebitDetail(IEnvelope _envelope)
        {
            IDBsupplierAR DB = new CustomerDL();
            return DB.UpdateDebitDetail(_envelope);
        }




        /// <summary>
        /// The search expression and object array are passed on as the same objects, without
        /// copying, unlike the report classes that call ToArray; any link between the expression
        /// and its values is resolved in the data layer.
        /// </summary>
        public IEnvelope GetBillData(string SearchExp, object[] ObjList)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetBillData(SearchExp, ObjList);
        }

        public IEnvelope GetDebitRpt(string SearchExp, object[] ObjList)
        {
            IDBsupplierAR DL = new CustomerDL();
            return DL.GetDebitRpt(SearchExp,ObjList);
        }


    }
}
