using System;
using System.Collections.Generic;
using System.Linq;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Sales invoices (AR_INVMASTER, of a document type IM_DOC_TYPE; lines AR_INVDETAIL by ID_TRANSNO), keyed by
    /// company, site, year, period and number. Posting writes the invoice's voucher into the ledger and names it in
    /// GL_VCHRTRACK; its set-off is what knock-off has applied to that voucher's lines.
    /// </summary>
    public class Invoice : IDBInvoice
    {
        /// <summary>Invoices with their customer's title.</summary>
        public IEnvelope getInvoices(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AR_INVMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_INVMASTER", "IM_") + SqlHelper.Where(SearchExp)
                + " ORDER BY IM_NO", ledObjList);
        }

        public IEnvelope GetInvoiceMaster(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AR_INVMASTER", "SELECT * FROM AR_INVMASTER" + SqlHelper.Where(SearchExp) + " ORDER BY IM_NO", ledObjList);
        }

        public IEnvelope GetInvoiceDetail(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AR_INVDETAIL", "SELECT * FROM AR_INVDETAIL" + SqlHelper.Where(SearchExp) + " ORDER BY ID_NO, ID_TRANSNO", ledObjList);
        }

        /// <summary>The headers of the vouchers that documents posted, with their GL_VCHRTRACK columns (TR_...).</summary>
        public IEnvelope GetVouchersMaster(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * FROM " + Receivables.Linked("GL_VCHRMASTER", "VM_") + SqlHelper.Where(SearchExp)
                + " ORDER BY VM_NO", ledObjList);
        }

        public IEnvelope GetVouchersDetail(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Receivables.Linked("GL_VCHRDETAIL", "VD_") + SqlHelper.Where(SearchExp)
                + " ORDER BY VD_NO, VD_SEQ", ledObjList);
        }

        /// <summary>How many lines of linked vouchers knock-off has set off (KNOCKED_OFF).</summary>
        public IEnvelope GetKnockedOffCount(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT COUNT(*) AS KNOCKED_OFF FROM " + Receivables.Linked("GL_VCHRDETAIL", "VD_")
                + Receivables.Where("VD_SETOFF_AMT <> 0", SearchExp), ledObjList);
        }

        public bool CheckIfInvoiceMasterExists(string id, string companyCode, string siteCode, string glYear, int glPer)
        {
            return Docs.Any("AR_INVMASTER" + Docs.Key("IM_"), Receivables.Args(id, companyCode, siteCode, glYear, glPer));
        }

        public bool CheckIfInvoiceDetailExists(string id, decimal transNo, string companyCode, string siteCode, string glYear, int glPer)
        {
            return Docs.Any("AR_INVDETAIL" + Docs.Key("ID_", "TRANSNO"), Receivables.Args(id, companyCode, siteCode, glYear, glPer, transNo));
        }

        public int UpdateInvoiceDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_INVDETAIL", _envelope, Docs.Keys("ID_", "TRANSNO"));
        }

        public int UpdateInvoiceMaster(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_INVMASTER", _envelope, Docs.Keys("IM_"));
        }

        public int InsertInvoiceDetail(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_INVDETAIL", _envelope);
        }

        public int InsertInvoiceMaster(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_INVMASTER", _envelope);
        }

        /// <summary>The highest invoice number (IM_NO) among the invoices the expression picks.</summary>
        public IEnvelope GetMaxInvNo(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AR_INVMASTER", "SELECT MAX(IM_NO) AS IM_NO FROM AR_INVMASTER" + SqlHelper.Where(SearchExp), ledObjList);
        }

        /// <summary>The documents' numbering: prefix and masking length.</summary>
        public IEnvelope GetMaskingDetail(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT DS_CO_CODE, DS_SITE_CODE, DS_DOC_NO, DS_TYPE, DS_PREFIX, DS_MASK_LEN FROM AP_DOCTYPE"
                + SqlHelper.Where(SearchExp), ledObjList);
        }

        /// <summary>The customers' tax registrations (national and sales tax numbers).</summary>
        public IEnvelope GetCustomerTaxInfo(string SearchExp, object[] ledObjList)
        {
            return SqlHelper.Query("GL_CUSTSUPP", "SELECT CS_CO_CODE, CS_CODE, CS_TITLE, CS_NTN, CS_STN FROM GL_CUSTSUPP" + SqlHelper.Where(SearchExp), ledObjList);
        }

        /// <summary>Deletes line id_transNo[i] of invoice id_no[i], for each i, together.</summary>
        public int DeleteInvoiceDetail(List<string> id_no, List<decimal> id_transNo, string companyCode, string siteCode, string year, decimal period)
        {
            return SqlHelper.Transaction(() => id_no.Select((no, i) => SqlHelper.Execute("DELETE FROM AR_INVDETAIL" + Docs.Key("ID_", "TRANSNO"),
                Receivables.Args(no, companyCode, siteCode, year, period, id_transNo[i]))).Sum());
        }

        /// <summary>The current company's product with its sales account (PRD_ACC_CODE).</summary>
        public IEnvelope GetProductGLAcc(string prodId)
        {
            return SqlHelper.Query("AP_PRODUCT", "SELECT PRD_CODE, PRD_TITLE, PRD_ACC_CODE FROM AP_PRODUCT WHERE PRD_CO_CODE = @0 AND PRD_CODE = @1",
                UXUtilities.CompanyCode, prodId);
        }

        public int InsertVchrTrack(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTRACK", _envelope);
        }

        public int DeleteInvoiceMaster(string id, string companyCode, string siteCode, string year, decimal period)
        {
            return SqlHelper.Execute("DELETE FROM AR_INVMASTER" + Docs.Key("IM_"), Receivables.Args(id, companyCode, siteCode, year, period));
        }

        public int DeleteInvoiceDetail(string id, string companyCode, string siteCode, string year, decimal period)
        {
            return SqlHelper.Execute("DELETE FROM AR_INVDETAIL" + Docs.Key("ID_"), Receivables.Args(id, companyCode, siteCode, year, period));
        }

        /// <summary>The number of the invoice's voucher; empty when it has none.</summary>
        public string GetVoucherNo(string invoiceNo, string companyCode, string siteCode, string year, decimal period)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT TR_VCHR_NO FROM " + Receivables.Invoiced + Docs.Key("IM_"),
                Receivables.Args(invoiceNo, companyCode, siteCode, year, period)));
        }

        /// <summary>Whether the invoice has a live voucher that is posted.</summary>
        public bool CheckIfVoucherPosted(string id, string companyCode, string siteCode, string glYear, int glPer)
        {
            return Docs.Any(Receivables.Invoiced + " JOIN GL_VCHRMASTER ON " + Docs.Posted("TR_", "VM_") + Docs.Key("IM_") + " AND VM_PST_TAG = '1' "
                + "AND VM_DELETED = '0'", Receivables.Args(id, companyCode, siteCode, glYear, glPer));
        }

        /// <summary>
        /// Posts an unposted invoice: its voucher goes into the ledger, posted, of type IM_VCHR_TYPE and that
        /// type's next number in the year, dated the invoice's date; line 1 debits the customer's account with
        /// the invoice's total, then each invoice line credits its product's account. The voucher is linked
        /// to the invoice in GL_VCHRTRACK and the invoice marked posted. Gives 0 when there is no such unposted invoice.
        /// </summary>
        public int MarkInvoicePosted(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            object[] k = Receivables.Args(id_no, companyCode, siteCode, year, period);
            return SqlHelper.Transaction(() =>
            {
                if (SqlHelper.Execute("UPDATE AR_INVMASTER SET IM_POSTED = '1'" + Docs.Key("IM_") + " AND IFNULL(IM_POSTED, '0') <> '1'", k) == 0)
                    return 0;
                string type = Convert.ToString(SqlHelper.Scalar("SELECT IM_VCHR_TYPE FROM AR_INVMASTER" + Docs.Key("IM_"), k));
                object[] v = k.Concat(new object[] { type, SqlHelper.NextCode("GL_VCHRMASTER", "VM_NO", "", "VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1 AND VM_YEAR = @2",
                    companyCode, type, year) }).ToArray();
                string line = "INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_YEAR, VD_PER, VD_REF, VD_VCHR_TYPE, VD_NO, VD_SEQ, VD_ACC_CODE, VD_DESC, "
                    + "VD_DEBIT, VD_CREDIT) SELECT @0, @1, @2, @3, @4, @5, @6, ";
                SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_YEAR, VM_PER, VM_VCHR_TYPE, VM_NO, VM_DT, VM_DESC, VM_PST_TAG, VM_VERIFIED) "
                    + "SELECT @0, @1, @2, @3, @5, @6, IM_DT, IM_DESC, '1', '1' FROM AR_INVMASTER" + Docs.Key("IM_"), v);
                SqlHelper.Execute(line + "1, IM_CS_CODE, IM_DESC, (SELECT SUM(ID_AMOUNT) FROM AR_INVDETAIL" + Docs.Key("ID_") + "), 0 FROM AR_INVMASTER"
                    + Docs.Key("IM_"), v);
                SqlHelper.Execute(line + "1 + ROW_NUMBER() OVER (ORDER BY ID_TRANSNO), PRD_ACC_CODE, ID_DESC, 0, ID_AMOUNT FROM AR_INVDETAIL "
                    + "LEFT JOIN AP_PRODUCT ON PRD_CO_CODE = ID_CO_CODE AND PRD_CODE = ID_PRD_CODE" + Docs.Key("ID_"), v);
                return SqlHelper.Execute("INSERT INTO GL_VCHRTRACK (TR_CO_CODE, TR_SITE_CODE, TR_YEAR, TR_PER, TR_NO, TR_DOC_TYPE, TR_VCHR_TYPE, TR_VCHR_NO) "
                    + "SELECT @0, @1, @2, @3, @4, IM_DOC_TYPE, @5, @6 FROM AR_INVMASTER" + Docs.Key("IM_"), v);
            });
        }

        public int MarkInvoiceVerify(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return Verify("1", id_no, companyCode, siteCode, year, period);
        }

        public int MarkInvoiceUnVerify(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return Verify("0", id_no, companyCode, siteCode, year, period);
        }

        public bool CheckIfInvoceNoAlreadyExist(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return CheckIfInvoiceMasterExists(id_no, companyCode, siteCode, year, (int)period);
        }

        /// <summary>What knock-off has set off against the lines of the invoice's voucher.</summary>
        public decimal GetSetOffAmount(string invoiceNo, string companyCode, string siteCode, string year, decimal period)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT IFNULL(SUM(VD_SETOFF_AMT), 0) FROM " + Receivables.Invoiced + " JOIN GL_VCHRDETAIL ON "
                + Docs.Posted("TR_", "VD_") + Docs.Key("IM_"), Receivables.Args(invoiceNo, companyCode, siteCode, year, period)));
        }

        static int Verify(string flag, string no, string co, string site, string year, decimal per)
        {
            return SqlHelper.Execute("UPDATE AR_INVMASTER SET IM_VERIFIED = @5" + Docs.Key("IM_"), Receivables.Args(no, co, site, year, per, flag));
        }
    }
}
