using System;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.AP;
using syveVia_01;

namespace GLDataLayer.AP
{
    /// <summary>
    /// Cash and bank payments (AP_PAYMENT). A payment has no posting step: saving one saves its voucher's header,
    /// posted, from the payment's own columns; its lines are the voucher's lines. Withholding tax adds to each
    /// supplier's running totals (GL_SUPPWHT); a paying cheque's advice is kept with the cheques' (GL_CHQADVICE).
    /// </summary>
    public class CashPayment_DL : IDBCashPayment
    {
        /// <summary>Writes the header, posted, of the voucher of the payment whose key is @0 to @4 (a new one, or over the old).</summary>
        static readonly string Header = "INSERT OR REPLACE INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_YEAR, VM_PER, VM_VCHR_TYPE, VM_NO, VM_DT, "
            + "VM_DESC, VM_PST_TAG, VM_VERIFIED) SELECT PAY_CO_CODE, PAY_SITE_CODE, PAY_YEAR, PAY_PER, PAY_VCHR_TYPE, PAY_VCHR_NO, PAY_DT, PAY_DESC, '1', '1' FROM AP_PAYMENT"
            + Docs.Key("PAY_");

        /// <summary>The lines of the voucher of payment bm_no.</summary>
        public IEnvelope GetDetails(string bm_no, string company, string site, string year, int period)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.* FROM AP_PAYMENT JOIN GL_VCHRDETAIL ON " + Docs.Posted("PAY_", "VD_")
                + Docs.Key("PAY_") + " ORDER BY VD_SEQ", company, site, year, period, bm_no);
        }

        public int InsertCashMaster(IEnvelope setCashMaster)
        {
            return WithVoucher(setCashMaster, () => SqlHelper.Insert("AP_PAYMENT", setCashMaster));
        }

        public int InsertCashDetail(IEnvelope setCashDetail)
        {
            return SqlHelper.Insert("GL_VCHRDETAIL", setCashDetail);
        }

        /// <summary>Adds each row's amount (SW_AMOUNT) to the supplier's running total of the tax in the year.</summary>
        public int InsertSuppWHT(IEnvelope setSuppWht)
        {
            return AddWht(setSuppWht, 1);
        }

        /// <summary>An edited payment's taxes: takes the old rows' amounts (setSuppWht) back and adds the new ones (dtinsertion).</summary>
        public int UpdateSuppWHT(IEnvelope setSuppWht, IEnvelope dtinsertion)
        {
            return SqlHelper.Transaction(() => AddWht(setSuppWht, -1) + AddWht(dtinsertion, 1));
        }

        /// <summary>The current company's cash and bank accounts with their types.</summary>
        public IEnvelope GetBankType()
        {
            return SqlHelper.Query("AP_CASHBANK", "SELECT CB_CODE, CB_TITLE, CB_TYPE FROM AP_CASHBANK WHERE CB_CO_CODE = @0 ORDER BY CB_CODE", UXUtilities.CompanyCode);
        }

        public int UpdateCashMaster(IEnvelope SetCashMaster)
        {
            return WithVoucher(SetCashMaster, () => SqlHelper.Update("AP_PAYMENT", SetCashMaster, Docs.Keys("PAY_")));
        }

        public int UpdateCashDetail(IEnvelope SetCashMaster)
        {
            return SqlHelper.Update("GL_VCHRDETAIL", SetCashMaster, Docs.Keys("VD_", "VCHR_TYPE", "SEQ"));
        }

        public int InsertChequeAdvice(IEnvelope _envelope)
        {
            return new ChequePaymentOthers().CreateChequeAdvice(_envelope);
        }

        public int UpdateChequeAdvice(IEnvelope setChequeAdvice)
        {
            return new ChequePaymentOthers().UpdateChequeAdvice(setChequeAdvice);
        }

        /// <summary>The payment numbered payno whose voucher is vcno of type vcty.</summary>
        public IEnvelope GetEditPayMst(string cmp, string yrr, decimal per, string payno, string vcty, string vcno)
        {
            return SqlHelper.Query("AP_PAYMENT", "SELECT * FROM AP_PAYMENT WHERE PAY_CO_CODE = @0 AND PAY_YEAR = @1 AND PAY_PER = @2 AND PAY_NO = @3 "
                + "AND PAY_VCHR_TYPE = @4 AND PAY_VCHR_NO = @5", cmp, yrr, per, payno, vcty, vcno);
        }

        /// <summary>Runs write, then saves the voucher header of each payment that the rows name, in one transaction.</summary>
        static int WithVoucher(IEnvelope data, Func<int> write)
        {
            return SqlHelper.Transaction(() =>
            {
                int n = write();
                foreach (DataRow r in SqlHelper.Rows(data).Rows)
                    SqlHelper.Execute(Header, Docs.Keys("PAY_").Select(k => r[k]).ToArray());
                return n;
            });
        }

        static int AddWht(IEnvelope data, int sign)
        {
            ChequePaymentOthers cheques = new ChequePaymentOthers();
            return SqlHelper.Transaction(() => SqlHelper.Rows(data).Rows.Cast<DataRow>().Sum(r => cheques.UpdateSuppWHT(sign * Convert.ToDecimal(r["SW_AMOUNT"]),
                Convert.ToString(r["SW_CO_CODE"]), Convert.ToString(r["SW_SUPP_CODE"]), Convert.ToString(r["SW_YEAR"]), Convert.ToString(r["SW_WHT_CODE"]))));
        }
    }
}
