/*
 * Exposes accounts-receivable invoice and voucher operations by forwarding each working method to
 * one data-layer Invoice object held in a field. That object is created once when this class is
 * constructed, and every call on the same instance shares it, so any state it keeps carries from
 * one call to the next. Queries take a search expression together with an object array of values,
 * while master and detail rows are read, inserted, updated and deleted through separate methods
 * that do not call one another.
 */
using System;
using System.Collections.Generic;
using syveVia_Core.AR;
using GLDataLayer.AR;
using syveVia_Core;

namespace GLSetup.AR
{
    public class Invoice:IBLInvoice
    {
        /// <summary>
        /// The data-layer type is written out in full because inside this class the plain name
        /// Invoice means GLSetup.AR.Invoice itself, not the data-layer class.
        /// </summary>
        IDBInvoice Inv = new GLDataLayer.AR.Invoice();
        #region IBLInvoice Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope getInvoices(string SearchExp, object[] ledObjList)
        {
            // The search expression and its value array are forwarded unchanged, and the other Get
            // methods below take the same pair.
            return Inv.getInvoices(SearchExp, ledObjList);
        }

        public IEnvelope GetInvoiceMaster(string SearchExp, object[] ledObjList)
        {
            return Inv.GetInvoiceMaster(SearchExp,ledObjList);
        }

        public IEnvelope GetInvoiceDetail(string SearchExp, object[] ledObjList)
        {
            return Inv.GetInvoiceDetail(SearchExp,ledObjList);
        }

        public IEnvelope GetVouchersMaster(string SearchExp, object[] ledObjList)
        {
            return Inv.GetVouchersMaster(SearchExp,ledObjList);
        }

        public IEnvelope GetVouchersDetail(string SearchExp, object[] ledObjList)
        {
            return Inv.GetVouchersDetail(SearchExp,ledObjList);
        }

        public IEnvelope GetKnockedOffCount(string SearchExp, object[] ledObjList)
        {
            return Inv.GetKnockedOffCount(SearchExp, ledObjList);
        }

        public bool CheckIfInvoiceMasterExists(string id, string companyCode, string siteCode, string glYear, int glPer)
        {
            // This check takes the period as an int, whereas the delete and mark methods further
            // down take it as a decimal, so callers holding one form must convert to the other.
            return Inv.CheckIfInvoiceMasterExists(id, companyCode, siteCode, glYear, glPer);
        }

        public bool CheckIfInvoiceDetailExists(string id, decimal transNo, string companyCode, string siteCode, string glYear, int glPer)
        {
            // transNo picks one detail row within invoice id, so a false result can mean that the
            // invoice exists but this line of it does not.
            return Inv.CheckIfInvoiceDetailExists(id, transNo, companyCode, siteCode, glYear, glPer);
        }

        public int UpdateInvoiceDetail(IEnvelope _envelope)
        {
            return Inv.UpdateInvoiceDetail(_envelope);
        }

        public int UpdateInvoiceMaster(IEnvelope _envelope)
        {
            return Inv.UpdateInvoiceMaster(_envelope);
        }

        public int InsertInvoiceDetail(IEnvelope _envelope)
        {
            return Inv.InsertInvoiceDetail(_envelope);
        }

        public int InsertInvoiceMaster(IEnvelope _envelope)
        {
            // Nothing here writes detail rows along with the master; callers that need both call
            // InsertInvoiceMaster and InsertInvoiceDetail in turn.
            return Inv.InsertInvoiceMaster(_envelope);
        }

        public IEnvelope GetMaxInvNo(string SearchExp, object[] ledObjList)
        {
            return Inv.GetMaxInvNo(SearchExp, ledObjList);
        }

        public IEnvelope GetMaskingDetail(string SearchExp, object[] ledObjList)
        {
            return Inv.GetMaskingDetail(SearchExp, ledObjList);
        }

        public IEnvelope GetCustomerTaxInfo(string SearchExp, object[] ledObjList)
        {
            return Inv.GetCustomerTaxInfo(SearchExp, ledObjList);
        }

        /// <summary>
        /// This DeleteInvoiceDetail overload takes lists of invoice numbers and transaction
        /// numbers. The overload further down takes a single invoice id, and C# selects between
        /// them by the argument types.
        /// </summary>
        public int DeleteInvoiceDetail(List<string> id_no, List<decimal> id_transNo, string companyCode, string siteCode, string year, decimal period)
        {
            return Inv.DeleteInvoiceDetail(id_no, id_transNo, companyCode, siteCode, year, period);
        }

        public IEnvelope GetProductGLAcc(string prodId)
        {
            return Inv.GetProductGLAcc(prodId);
        }
                
        public int InsertVchrTrack(IEnvelope _envelope)
        {
            return Inv.InsertVchrTrack(_envelope);
        }

        public int DeleteInvoiceMaster(string id, string companyCode, string siteCode, string year, decimal period)
        {
            // Deleting the master does not delete its detail rows here; the detail overloads must
            // be called separately.
            return Inv.DeleteInvoiceMaster(id, companyCode, siteCode, year, period);
        }

        public int DeleteInvoiceDetail(string id, string companyCode, string siteCode, string year, decimal period)
        {
            return Inv.DeleteInvoiceDetail(id, companyCode, siteCode, year, period);
        }

        public string GetVoucherNo(string invoiceNo, string companyCode, string siteCode, string year, decimal period)
        {
            // The voucher number comes back as a string from the data layer, and no empty or
            // missing result is handled here.
            return Inv.GetVoucherNo(invoiceNo, companyCode, siteCode, year, period);
        }

        public bool CheckIfVoucherPosted(string id, string companyCode, string siteCode, string glYear, int glPer)
        {
            return Inv.CheckIfVoucherPosted(id, companyCode, siteCode, glYear, glPer); 
        }

        public int MarkInvoicePosted(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            // The mark methods for posted, verified and unverified share one parameter list and
            // differ only in which data-layer call they reach.
            return Inv.MarkInvoicePosted(id_no, companyCode, siteCode, year, period);
        }

        public int MarkInvoiceVerify(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return Inv.MarkInvoiceVerify(id_no, companyCode, siteCode, year, period);
        }

        public int MarkInvoiceUnVerify(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return Inv.MarkInvoiceUnVerify(id_no, companyCode, siteCode, year, period);
        }

        public bool CheckIfInvoceNoAlreadyExist(string id_no, string companyCode, string siteCode, string year, decimal period)
        {
            return Inv.CheckIfInvoceNoAlreadyExist(id_no, companyCode, siteCode, year, period);
        }

        public decimal GetSetOffAmount(string invoiceNo, string companyCode, string siteCode, string year, decimal period)
        {
            // The set-off amount is returned as a decimal exactly as the data layer computes it.
            return Inv.GetSetOffAmount(invoiceNo, companyCode, siteCode, year, period);
        }

        #endregion
    }
}
