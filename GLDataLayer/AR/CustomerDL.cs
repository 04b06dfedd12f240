using System.Data;
using iSherp_Core;
using iSherp_Core.AR;
using syveVia_01;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Receivables: the company's customers (GL_CUSTSUPP, CS_TYPE 'C'; a customer's code is its ledger
    /// account), their bills (AR_INVMASTER and AR_INVDETAIL, as invoices), debit and credit notes
    /// (AR_DNMASTER and AR_DNDETAIL, DNM_TYPE 'D' or 'C'), their vouchers in the ledger and the links
    /// between them (GL_VCHRTRACK). Deletes by number and year are of the current company and site.
    /// </summary>
    public class CustomerDL : SetupList, IDBsupplierAR
    {
        public CustomerDL() : base("GL_CUSTSUPP", "CS_", "CS_TITLE", true) { }

        public int DelSuppDetail(string docNo, string year)
        {
            return Del("AR_INVDETAIL", "ID_", docNo, year, "");
        }

        /// <summary>
        /// A customer voucher's header, into the ledger. It has no posting step of its own, so it is
        /// saved posted (VM_PST_TAG '1').
        /// </summary>
        public int InsertCustomerVchrMaster(IEnvelope _envelope)
        {
            DataTable dt = SqlHelper.Rows(_envelope).Copy();
            if (dt.Columns.Contains("VM_PST_TAG")) dt.Columns.Remove("VM_PST_TAG");
            dt.Columns.Add("VM_PST_TAG", typeof(string), "'1'");
            return SqlHelper.Insert("GL_VCHRMASTER", dt);
        }

        public int InsertCustomerVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRDETAIL", _envelope);
        }

        /// <summary>A customer's bill: the same invoice tables as InsertSupplierMaster.</summary>
        public int InsertCustomerMaster(IEnvelope _envelope)
        {
            return InsertSupplierMaster(_envelope);
        }

        public int InsertCustomerDetail(IEnvelope _envelope)
        {
            return InsertSupplierDetail(_envelope);
        }

        public int DelSuppMaster(string docNo, string year)
        {
            return Del("AR_INVMASTER", "IM_", docNo, year, "");
        }

        /// <summary>Deletes the links of debit note docNo of the year to its vouchers; run before DelDebitMaster.</summary>
        public int DelDebitVchrTrack(string docNo, string year)
        {
            return Del("GL_VCHRTRACK", "TR_", docNo, year, " AND TR_DOC_TYPE IN (SELECT DNM_DOC_NO FROM AR_DNMASTER WHERE DNM_TYPE = 'D' "
                + "AND DNM_CO_CODE = @0 AND DNM_SITE_CODE = @1 AND DNM_NO = @2 AND DNM_YEAR = @3)");
        }

        public int DelDebitDetail(string docNo, string year)
        {
            return Del("AR_DNDETAIL", "DND_", docNo, year, " AND DND_TYPE = 'D'");
        }

        public int DelDebitMaster(string docNo, string year)
        {
            return Del("AR_DNMASTER", "DNM_", docNo, year, " AND DNM_TYPE = 'D'");
        }

        /// <summary>The current company's customers.</summary>
        public IEnvelope SearchbyCode()
        {
            return Select(null, " AND CS_TYPE = 'C'");
        }

        /// <summary>The period's credit notes of document type Doctype.</summary>
        public IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Notes(CoCode, SiteCode, year, per, Doctype, "C");
        }

        /// <summary>The period's bills, with their customer's title.</summary>
        public IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per)
        {
            return SqlHelper.Query("AR_INVMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_INVMASTER", "IM_")
                + " WHERE IM_CO_CODE = @0 AND IM_SITE_CODE = @1 AND IM_YEAR = @2 AND IM_PER = @3 ORDER BY IM_NO", CoCode, SiteCode, year, per);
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

        /// <summary>The company's voucher types that the user may use.</summary>
        public IEnvelope GetVoucherType(string UserId, string CoCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT GL_VCHRTYPE.* FROM GL_VCHRTYPE JOIN GL_VCHRTYPEUSER ON VTU_CO_CODE = VT_CO_CODE "
                + "AND VTU_VCHRTYPE = VT_CODE WHERE VT_CO_CODE = @0 AND VTU_USR_ID = @1 ORDER BY VT_CODE", CoCode, UserId);
        }

        public IEnvelope GetDocType(string CoCode)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 ORDER BY DS_DOC_NO", CoCode);
        }

        /// <summary>Every currency: currencies are not kept by company.</summary>
        public IEnvelope GetAllCurr(string CoCode)
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        /// <summary>The company's customers billed in the period.</summary>
        public IEnvelope GetSupplier(string CoCode, string SiteCode, string year, int per)
        {
            return SqlHelper.Query("GL_CUSTSUPP", "SELECT * FROM GL_CUSTSUPP WHERE CS_CO_CODE = @0 AND CS_CODE IN (SELECT IM_CS_CODE FROM AR_INVMASTER "
                + "WHERE IM_CO_CODE = @0 AND IM_SITE_CODE = @1 AND IM_YEAR = @2 AND IM_PER = @3) ORDER BY CS_CODE", CoCode, SiteCode, year, per);
        }

        /// <summary>The period's debit notes of document type Doctype.</summary>
        public IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Notes(CoCode, SiteCode, year, per, Doctype, "D");
        }

        public int InsertSupplierMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_INVMASTER", _envelope);
        }

        public int InsertSupplierDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_INVDETAIL", _envelope);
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
            return SqlHelper.Update("AR_INVMASTER", _envelope, Docs.Keys("IM_"));
        }

        public int UpdateSupplierDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_INVDETAIL", _envelope, Docs.Keys("ID_", "TRANSNO"));
        }

        public int InsertDebitMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_DNMASTER", _envelope);
        }

        public int InsertDebitDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_DNDETAIL", _envelope);
        }

        public int UpdateDebitMaster(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_DNMASTER", _envelope, Docs.Keys("DNM_", "TYPE"));
        }

        public int UpdateDebitDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE", "SEQ"));
        }

        /// <summary>Bills and their lines, with the customer's title.</summary>
        public IEnvelope GetBillData(string SearchExp, object[] ObjList)
        {
            return SqlHelper.Query("AR_INVMASTER", "SELECT * FROM (SELECT * FROM " + Receivables.WithTitle("AR_INVMASTER", "IM_") + " JOIN AR_INVDETAIL ON "
                + "ID_CO_CODE = IM_CO_CODE AND ID_SITE_CODE = IM_SITE_CODE AND ID_YEAR = IM_YEAR AND ID_PER = IM_PER AND ID_NO = IM_NO)"
                + SqlHelper.Where(SearchExp) + " ORDER BY IM_NO, ID_TRANSNO", ObjList);
        }

        /// <summary>Debit and credit notes, with the customer's title.</summary>
        public IEnvelope GetDebitRpt(string SearchExp, object[] ObjList)
        {
            return SqlHelper.Query("AR_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_DNMASTER", "DNM_") + SqlHelper.Where(SearchExp)
                + " ORDER BY DNM_NO", ObjList);
        }

        static IEnvelope Notes(string co, string site, string year, int per, string docType, string type)
        {
            return SqlHelper.Query("AR_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_DNMASTER", "DNM_") + " WHERE DNM_CO_CODE = @0 AND DNM_SITE_CODE = @1 "
                + "AND DNM_YEAR = @2 AND DNM_PER = @3 AND DNM_DOC_TYPE = @4 AND DNM_TYPE = @5 ORDER BY DNM_NO", co, site, year, per, docType, type);
        }

        static int Del(string table, string p, string no, string year, string cond)
        {
            return SqlHelper.Execute("DELETE FROM " + table + " WHERE " + p + "CO_CODE = @0 AND " + p + "SITE_CODE = @1 AND " + p + "NO = @2 AND "
                + p + "YEAR = @3" + cond, UXUtilities.CompanyCode, UXUtilities.SiteCode, no, year);
        }
    }
}
