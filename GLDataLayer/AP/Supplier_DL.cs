using System.Data;
using System.Linq;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>
    /// Supplier types (AP_SUPPTYPE); supplier and customer bills (AP_BILLMST, BM_TYPE 'S' and 'C') with their lines;
    /// debit and credit notes (AP_DNMASTER, DNM_TYPE 'D' and 'C') with their lines; the vouchers that bills and notes
    /// post, written posted (they have no posting step of their own), and the tracking (GL_VCHRTRACK) that names them.
    /// Deletes by number and year are of the current company.
    /// </summary>
    public class Supplier_DL : CodeTable, IDBSupplier
    {
        public Supplier_DL() : base("AP_SUPPTYPE", "STY_") { }

        public int DelSuppDetail(string docNo, string year)
        {
            return ByNumber("AP_BILLDTL", "BD_", null, docNo, year);
        }

        /// <summary>Writes voucher headers, posted and verified.</summary>
        public int InsertCustomerVchrMaster(IEnvelope _envelope)
        {
            return Ledger.SavePosted(_envelope);
        }

        /// <summary>Writes voucher lines.</summary>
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
            return ByNumber("AP_BILLMST", "BM_", null, docNo, year);
        }

        /// <summary>
        /// Moves the vouchers that the documents numbered docNo in year posted into the deleted-voucher data, and
        /// deletes the tracking that names them.
        /// </summary>
        public int DelDebitVchrTrack(string docNo, string year)
        {
            const string track = " FROM GL_VCHRTRACK WHERE TR_CO_CODE = @0 AND TR_NO = @1 AND TR_YEAR = @2";
            return SqlHelper.Transaction(() =>
            {
                Ledger.Remove(" WHERE EXISTS (SELECT 1" + track + " AND " + Docs.Posted("TR_", "VM_") + ")", UXUtilities.CompanyCode, docNo, year);
                return SqlHelper.Execute("DELETE" + track, UXUtilities.CompanyCode, docNo, year);
            });
        }

        public int DelDebitDetail(string docNo, string year)
        {
            return ByNumber("AP_DNDETAIL", "DND_", "D", docNo, year);
        }

        public int DelDebitMaster(string docNo, string year)
        {
            return ByNumber("AP_DNMASTER", "DNM_", "D", docNo, year);
        }

        public int Update(IEnvelope _envelope)
        {
            return Save(_envelope);
        }

        public IEnvelope SearchbyCode()
        {
            return All(UXUtilities.CompanyCode);
        }

        public IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Notes("C", CoCode, SiteCode, year, per, Doctype);
        }

        public IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per)
        {
            return Bills("C", CoCode, SiteCode, year, per);
        }

        public int Create(IEnvelope _envelope)
        {
            return Add(_envelope);
        }

        public IEnvelope SelectSupplierType(string FilterCode, int _Pageindex, int _pagesize)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, null);
        }

        public IEnvelope RptSupplierType()
        {
            return All(UXUtilities.CompanyCode);
        }

        public int DeleteByCode(string Code)
        {
            return Remove(Code);
        }

        public IEnvelope SearchbyCode(string Code)
        {
            return One(UXUtilities.CompanyCode, Code);
        }

        /// <summary>The current company's customer or supplier (GL_CUSTSUPP) Code.</summary>
        public IEnvelope CustSuppCheck(string Code)
        {
            return new Customer_DL().ByCode(Code);
        }

        public IEnvelope GetVoucherType(string UserId, string CoCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", VoucherType.UserTypes + " ORDER BY VT_CODE", CoCode, UserId);
        }

        public IEnvelope GetDocType(string CoCode)
        {
            return new DocumentSetup_DL().GetallDocuments(CoCode);
        }

        /// <summary>Every currency: currencies are not kept per company.</summary>
        public IEnvelope GetAllCurr(string CoCode)
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT * FROM GL_CURRRATE ORDER BY CR_CODE");
        }

        public IEnvelope GetSupplier(string CoCode, string SiteCode, string year, int per)
        {
            return Bills("S", CoCode, SiteCode, year, per);
        }

        public IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype)
        {
            return Notes("D", CoCode, SiteCode, year, per, Doctype);
        }

        public int InsertSupplierMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_BILLMST", _envelope);
        }

        public int InsertSupplierDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_BILLDTL", _envelope);
        }

        /// <summary>Saves customers and suppliers (GL_CUSTSUPP).</summary>
        public int InsertCustSupplier(IEnvelope _envelope)
        {
            return new Customer_DL().Create(_envelope);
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

        /// <summary>The current company's supplier bills, with their supplier's title, where SearchExp holds over ObjList.</summary>
        public IEnvelope GetBillData(string SearchExp, object[] ObjList)
        {
            return Report("AP_BILLMST", "BM_", "S", SearchExp, ObjList);
        }

        /// <summary>The current company's debit notes, with their supplier's title, where SearchExp holds over ObjList.</summary>
        public IEnvelope GetDebitRpt(string SearchExp, object[] ObjList)
        {
            return Report("AP_DNMASTER", "DNM_", "D", SearchExp, ObjList);
        }

        /// <summary>Deletes the current company's rows of table (prefix p, of kind when one is given) numbered no in year.</summary>
        static int ByNumber(string table, string p, string kind, string no, string year)
        {
            return SqlHelper.Execute("DELETE FROM " + table + " WHERE " + p + "CO_CODE = @0 AND " + p + "NO = @1 AND " + p + "YEAR = @2"
                + (kind == null ? "" : " AND " + p + "TYPE = @3"), UXUtilities.CompanyCode, no, year, kind);
        }

        static IEnvelope Bills(string kind, string co, string site, string year, int per)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT * FROM AP_BILLMST WHERE BM_CO_CODE = @0 AND BM_SITE_CODE = @1 AND BM_YEAR = @2 AND BM_PER = @3 "
                + "AND BM_TYPE = @4 ORDER BY BM_NO", co, site, year, per, kind);
        }

        static IEnvelope Notes(string kind, string co, string site, string year, int per, string docType)
        {
            return SqlHelper.Query("AP_DNMASTER", "SELECT * FROM AP_DNMASTER WHERE DNM_CO_CODE = @0 AND DNM_SITE_CODE = @1 AND DNM_YEAR = @2 AND DNM_PER = @3 "
                + "AND DNM_TYPE = @4 AND DNM_DOC_TYPE = @5 ORDER BY DNM_NO", co, site, year, per, kind, docType);
        }

        /// <summary>The current company's documents of table (prefix p) of kind, with their party's title, where search holds over objList.</summary>
        static IEnvelope Report(string table, string p, string kind, string search, object[] objList)
        {
            objList = objList ?? new object[0];
            int n = objList.Length;
            return SqlHelper.Query(table, "SELECT * FROM (SELECT " + table + ".*, CS_TITLE FROM " + table + " LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = " + p
                + "CO_CODE AND CS_CODE = " + p + "CS_CODE WHERE " + p + "CO_CODE = @" + n + " AND " + p + "TYPE = @" + (n + 1) + ")" + SqlHelper.Where(search),
                objList.Concat(new object[] { UXUtilities.CompanyCode, kind }).ToArray());
        }
    }
}
