/*
 * Tax payment challan reports and saving: two report formats take a search expression with an
 * object array, lookups list sections and withholding types, and payment master, detail and bank
 * rows are saved through envelopes.
 */
using System;

namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLTaxPaymentReceiptChallan { }

    public interface IDBTaxPaymentReceiptChallan
    {
        IEnvelope RptSEfrmt1(string SearchExpression, object[] objList);
        IEnvelope PaymentSection();
        IEnvelope RptSEfrmt2(string SearchExpression, object[] objList);
        IEnvelope SelectAll();
        /// <summary>
        /// Only fromdate is a DateTime; AllDate and print are strings, so the caller sets their
        /// format.
        /// </summary>
        IEnvelope GetGridBind(string ddlSection, string ddWHT, string AllDate, string print, DateTime fromdate);
        IEnvelope Bindwht();
        int SavePayMst(IEnvelope _envelope);
        int SavePayDtl(IEnvelope _envelope);
        int SaveBank(IEnvelope _envelope);
    }
}
