/*
 * Supplier, customer and debit voucher storage: masters, details, voucher tracks and
 * customer-supplier links are inserted, updated and deleted by separate calls. The readers filter
 * by company, site, year and an int period, and rows move as syveVia_Core.IEnvelope.
 */
namespace syveVia_Core.AP
{
    public interface IBLSupplier { }

    public interface IDBSupplier
    {
        /// <summary>
        /// Every Del method here is keyed only by document number and year; no company, site or
        /// period is passed.
        /// </summary>
        int DelSuppDetail(string docNo, string year);
        int InsertCustomerVchrMaster(IEnvelope _envelope);
        int InsertCustomerVchrDetail(IEnvelope _envelope);
        int InsertCustomerMaster(IEnvelope _envelope);
        int InsertCustomerDetail(IEnvelope _envelope);
        int DelSuppMaster(string docNo, string year);
        int DelDebitVchrTrack(string docNo, string year);
        int DelDebitDetail(string docNo, string year);
        int DelDebitMaster(string docNo, string year);
        int Update(IEnvelope _envelope);
        /// <summary>
        /// This overload and SearchbyCode(string) below differ only by arity, and
        /// SearchbyCode(null) binds to the string overload.
        /// </summary>
        IEnvelope SearchbyCode();
        IEnvelope GetCreditVchr(string CoCode, string SiteCode, string year, int per, string Doctype);
        IEnvelope GetCustomerBill(string CoCode, string SiteCode, string year, int per);
        int Create(IEnvelope _envelope);
        IEnvelope SelectSupplierType(string FilterCode, int _Pageindex, int _pagesize);
        IEnvelope RptSupplierType();
        int DeleteByCode(string Code);
        IEnvelope SearchbyCode(string Code);
        IEnvelope CustSuppCheck(string Code);
        /// <summary>
        /// The user id comes before the company code here, so the two plain strings can be swapped
        /// without a compile error.
        /// </summary>
        IEnvelope GetVoucherType(string UserId, string CoCode);
        IEnvelope GetDocType(string CoCode);
        IEnvelope GetAllCurr(string CoCode);
        IEnvelope GetSupplier(string CoCode, string SiteCode, string year, int per);
        IEnvelope GetDebitData(string CoCode, string SiteCode, string year, int per, string Doctype);
        int InsertSupplierMaster(IEnvelope _envelope);
        int InsertSupplierDetail(IEnvelope _envelope);
        int InsertCustSupplier(IEnvelope _envelope);
        int InsertVchrTrack(IEnvelope _envelope);
        int UpdateSupplierMaster(IEnvelope _envelope);
        int UpdateSupplierDetail(IEnvelope _envelope);
        int InsertDebitMaster(IEnvelope _envelope);
        int InsertDebitDetail(IEnvelope _envelope);
        int UpdateDebitMaster(IEnvelope _envelope);
        int UpdateDebitDetail(IEnvelope _envelope);
        IEnvelope GetBillData(string SearchExp, object[] ObjList);
        IEnvelope GetDebitRpt(string SearchExp, object[] ObjList);
    }
}
