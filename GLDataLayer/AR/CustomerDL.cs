using System.Data;
using GLDataLayer.AP;
using iSherp_Core;
using iSherp_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Receivables: the company's customers (GL_CUSTSUPP, CS_TYPE 'C'; a customer's code is its ledger account),
    /// and the documents that the payables keep for customers and suppliers alike: bills (AP_BILLMST, BM_TYPE 'C' a
    /// customer's), debit and credit notes (AP_DNMASTER), their vouchers in the ledger and their tracking
    /// (GL_VCHRTRACK). The document look-ups and deletes are Supplier_DL's.
    /// </summary>
    public class CustomerDL : SetupList, IDBsupplierAR
    {
        static readonly Supplier_DL Ap = new Supplier_DL();

        public CustomerDL() : base("GL_CUSTSUPP", "CS_", "CS_TITLE", true) { }

        public int DelSuppDetail(string docNo, string year)
        {
            return Ap.DelSuppDetail(docNo, year);
        }

        /// <summary>
        /// A customer voucher's header, into the ledger. It has no posting step of its own, so it is
        /// saved posted and verified (VM_PST_TAG and VM_VERIFIED '1').
        /// </summary>
        public int InsertCustomerVchrMaster(IEnvelope _envelope)
        {
            return Ledger.SavePosted(_envelope);
        }

        public int InsertCustomerVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRDETAIL", _envelope);
        }

        public int InsertCustomerMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_BILLMST", _envelope);
        }

        public int InsertCustomerDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_BILLDTL", _envelope);
        }

        public int DelSuppMaster(string docNo, string year)
        {
            return Ap.DelSuppMaster(docNo, year);
        }

        /// <summary>Moves the vouchers that the documents numbered docNo in year posted into the deleted-voucher data, with their tracking.</summary>
        public int DelDebitVchrTrack(string docNo, string year)
        {
            return Ap.DelDebitVchrTrack(docNo, year);
        }

        public int DelDebitDetail(string docNo, string year)
        {
            return Ap.DelDebitDetail(docNo, year);
        }

        public int DelDebitMaster(string docNo, string year)
        {
            return Ap.DelDebitMaster(docNo, year);
        }

        /// <summary>The current company's customers.</summary>
        public IEnvelope SearchbyCode()
        {
            return Select(null, " AND CS_TYPE = 'C'");
        }

        public IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Ap.GetCreditVchr(CoCode, SiteCode, year, per, Doctype);
        }

        /// <summary>The period's customer bills.</summary>
        public IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per)
        {
            return Ap.GetCustomerBill(CoCode, SiteCode, year, per);
        }

        /// <summary>A page of the current company's customers whose code holds FilterCode.</summary>
        public IEnvelope SelectSupplierType(string FilterCode, int _Pageindex, int _pagesize)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, "", " AND CS_TYPE = 'C'");
        }

        /// <summary>The current company's customers and suppliers with the title of their kind (CTY_DESC).</summary>
        public IEnvelope RptSupplierType()
        {
            return Select(null, "", null, "SELECT *, (SELECT CTY_DESC FROM GL_CUSTTYPE WHERE CTY_CODE = CS_TYPE) AS CTY_DESC");
        }

        public int DeleteByCode(string Code)
        {
            return DeleteCode(Code);
        }

        /// <summary>The current company's customer Code.</summary>
        public IEnvelope SearchbyCode(string Code)
        {
            return Select(null, " AND CS_TYPE = 'C' AND CS_CODE = @1", Code);
        }

        /// <summary>The current company's customer or supplier Code.</summary>
        public IEnvelope CustSuppCheck(string Code)
        {
            return ByCode(Code);
        }

        public IEnvelope GetVoucherType(string UserId, string CoCode)
        {
            return Ap.GetVoucherType(UserId, CoCode);
        }

        public IEnvelope GetDocType(string CoCode)
        {
            return Ap.GetDocType(CoCode);
        }

        public IEnvelope GetAllCurr(string CoCode)
        {
            return Ap.GetAllCurr(CoCode);
        }

        /// <summary>The period's supplier bills.</summary>
        public IEnvelope GetSupplier(string CoCode, string SiteCode, string year, int per)
        {
            return Ap.GetSupplier(CoCode, SiteCode, year, per);
        }

        public IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Ap.GetDebitData(CoCode, SiteCode, year, per, Doctype);
        }

        public int InsertSupplierMaster(IEnvelope _envelope)
        {
            return InsertCustomerMaster(_envelope);
        }

        public int InsertSupplierDetail(IEnvelope _envelope)
        {
            return InsertCustomerDetail(_envelope);
        }

        public int InsertCustSupplier(IEnvelope _envelope)
        {
            return Create(_envelope);
        }

        public int InsertVchrTrack(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTRACK", _envelope);
        }

        public int UpdateSupplierMaster(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_BILLMST", _envelope, Docs.Keys("BM_"));
        }

        public int UpdateSupplierDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_BILLDTL", _envelope, Docs.Keys("BD_", "SEQ"));
        }

        public int InsertDebitMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DNMASTER", _envelope);
        }

        public int InsertDebitDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DNDETAIL", _envelope);
        }

        public int UpdateDebitMaster(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DNMASTER", _envelope, Docs.Keys("DNM_", "TYPE"));
        }

        public int UpdateDebitDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE", "SEQ"));
        }

        /// <summary>Customer bills, with the customer's title, where SearchExp holds over ObjList.</summary>
        public IEnvelope GetBillData(string SearchExp, object[] ObjList)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT * FROM " + Receivables.WithTitle("AP_BILLMST", "BM_") + Receivables.Where("BM_TYPE = 'C'", SearchExp)
                + " ORDER BY BM_NO", ObjList);
        }

        /// <summary>The current company's debit notes, with their party's title, where SearchExp holds over ObjList.</summary>
        public IEnvelope GetDebitRpt(string SearchExp, object[] ObjList)
        {
            return Ap.GetDebitRpt(SearchExp, ObjList);
        }
    }
}
