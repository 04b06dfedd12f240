/*
 * Invoice storage: masters and details are checked for existence, inserted, updated, deleted, and
 * marked posted, verified or unverified, keyed by invoice id with company, site, year and period.
 * Queries take a search expression and an object array, and lookups return voucher numbers,
 * set-off amounts and product accounts.
 */
using System.Collections.Generic;

namespace syveVia_Core.AR
{
    public interface IBLInvoice { }

    public interface IDBInvoice
    {
        IEnvelope getInvoices(string SearchExp, object[] ledObjList);
        IEnvelope GetInvoiceMaster(string SearchExp, object[] ledObjList);
        IEnvelope GetInvoiceDetail(string SearchExp, object[] ledObjList);
        IEnvelope GetVouchersMaster(string SearchExp, object[] ledObjList);
        IEnvelope GetVouchersDetail(string SearchExp, object[] ledObjList);
        IEnvelope GetKnockedOffCount(string SearchExp, object[] ledObjList);
        /// <summary>
        /// The existence checks take an int glPer, while the writers below take a decimal period.
        /// An int converts to decimal implicitly, but the reverse needs a cast that truncates the
        /// fraction, so 3.7m becomes 3.
        /// </summary>
        bool CheckIfInvoiceMasterExists(string id, string companyCode, string siteCode, string glYear, int glPer);
        bool CheckIfInvoiceDetailExists(string id, decimal transNo, string companyCode, string siteCode, string glYear, int glPer);
        int UpdateInvoiceDetail(IEnvelope _envelope);
        int UpdateInvoiceMaster(IEnvelope _envelope);
        int InsertInvoiceDetail(IEnvelope _envelope);
        int InsertInvoiceMaster(IEnvelope _envelope);
        IEnvelope GetMaxInvNo(string SearchExp, object[] ledObjList);
        IEnvelope GetMaskingDetail(string SearchExp, object[] ledObjList);
        IEnvelope GetCustomerTaxInfo(string SearchExp, object[] ledObjList);
        /// <summary>
        /// There are two DeleteInvoiceDetail overloads: six arguments bind to this list version and
        /// five to the single-id one, so arity alone picks between them.
        /// </summary>
        int DeleteInvoiceDetail(List<string> id_no, List<decimal> id_transNo, string companyCode, string siteCode, string year, decimal period);
        IEnvelope GetProductGLAcc(string prodId);
        int InsertVchrTrack(IEnvelope _envelope);
        int DeleteInvoiceMaster(string id, string companyCode, string siteCode, string year, decimal period);
        int DeleteInvoiceDetail(string id, string companyCode, string siteCode, string year, decimal period);
        string GetVoucherNo(string invoiceNo, string companyCode, string siteCode, string year, decimal period);
        bool CheckIfVoucherPosted(string id, string companyCode, string siteCode, string glYear, int glPer);
        int MarkInvoicePosted(string id_no, string companyCode, string siteCode, string year, decimal period);
        int MarkInvoiceVerify(string id_no, string companyCode, string siteCode, string year, decimal period);
        int MarkInvoiceUnVerify(string id_no, string companyCode, string siteCode, string year, decimal period);
        bool CheckIfInvoceNoAlreadyExist(string id_no, string companyCode, string siteCode, string year, decimal period);
        /// <summary>
        /// Returns a decimal, so the set-off amount is read without unwrapping an envelope.
        /// </summary>
        decimal GetSetOffAmount(string invoiceNo, string companyCode, string siteCode, string year, decimal period);
    }
}
