using System;
using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.AP.Reports.MainReports;
using syveVia_01;

namespace GLDataLayer.AP.Reports.MainReports
{
    /// <summary>The withholding-tax certificate: the deductions that the search picks.</summary>
    public class AP_TaxCertificate42 : ApReport, IDBAP_TaxCertificate42
    {
        /// <summary>The payment sections under which the deductions that the search picks fall.</summary>
        public IEnvelope NestedQueryTax(string SearchExpression, object[] objList)
        {
            return Query("GL_CHQWHT", "SELECT DISTINCT WT_PS_CODE, PS_SECTION FROM " + Wht + " WHERE ", SearchExpression, objList, " ORDER BY WT_PS_CODE");
        }

        public IEnvelope TaxCrtRpt(string SearchExpression, object[] objList)
        {
            return Search("GL_CHQWHT", Wht, SearchExpression, objList, "CQW_SUPP_CODE, CHQ_DT");
        }
    }

    /// <summary>The sales-tax reports: the sales tax withheld from cheques that the search picks, each in its order.</summary>
    public class SalesTaxAnnextureA : ApReport, IDBSalesTaxAnnextureA
    {
        public IEnvelope GetSalesTaxAnnextureA(string SearchExp, object[] ledObjList)
        {
            return Search("GL_CHQSTSP", Stsp, SearchExp, ledObjList, "CHQ_DT, CQS_NO, CQS_SEQ");
        }
    }

    public class SalesTaxCertificate_DL : ApReport, IDBSalesTaxCertificate
    {
        public IEnvelope SalesTaxCertificate(string SearchExp, object[] ledObjList)
        {
            return Search("GL_CHQSTSP", Stsp, SearchExp, ledObjList, "CHQ_ACC_CODE, CHQ_DT, CQS_SEQ");
        }
    }

    public class SalesTaxWithHolding_DL : ApReport, IDBSalesTaxWithHolding
    {
        public IEnvelope SalesTaxWHT(string SearchExp, object[] ledObjList)
        {
            return Search("GL_CHQSTSP", Stsp, SearchExp, ledObjList, "CQS_BANK_CODE, CQS_NO, CQS_SEQ");
        }
    }

    /// <summary>
    /// Tax payment challans (AP_TAXCHALLAN): each pays withholding-tax deductions (its lines, AP_TAXCHALLANDTL, a
    /// deduction at most once) through a bank (AP_TAXCHALLANBANK).
    /// </summary>
    public class TaxPaymentReceiptChallan : ApReport, IDBTaxPaymentReceiptChallan
    {
        static readonly string Challans = "(SELECT * FROM AP_TAXCHALLAN LEFT JOIN AP_TAXCHALLANBANK ON TCB_CO_CODE = TCH_CO_CODE AND TCB_TCH_CODE = TCH_CODE "
            + "LEFT JOIN GL_BANK ON BK_CO_CODE = TCB_CO_CODE AND BK_CODE = TCB_BANK_CODE WHERE TCH_CO_CODE = @0)";

        static readonly string Paid = Same("TCD_", "CQW_", "CO_CODE", "YEAR", "BANK_CODE", "VCHR_TYPE", "NO", "WHT_CODE");

        /// <summary>The challans that the search picks, each line with the deduction it pays.</summary>
        public IEnvelope RptSEfrmt1(string SearchExpression, object[] objList)
        {
            return Search("AP_TAXCHALLAN", "(SELECT * FROM " + Challans + " JOIN AP_TAXCHALLANDTL ON TCD_CO_CODE = TCH_CO_CODE AND TCD_TCH_CODE = TCH_CODE "
                + "LEFT JOIN " + Wht + " ON " + Paid + ")", SearchExpression, objList, "TCH_CODE, CHQ_DT");
        }

        public IEnvelope PaymentSection()
        {
            return new WithHoldingTax().PaymentSection();
        }

        /// <summary>The challans that the search picks, with their bank.</summary>
        public IEnvelope RptSEfrmt2(string SearchExpression, object[] objList)
        {
            return Search("AP_TAXCHALLAN", Challans, SearchExpression, objList, "TCH_CODE");
        }

        public IEnvelope SelectAll()
        {
            return CodeTable.List("AP_TAXCHALLAN", "TCH_", UXUtilities.CompanyCode);
        }

        /// <summary>
        /// The deductions of tax ddWHT under section ddlSection, of every date when AllDate is "1" or else dated fromdate
        /// or later: those already in a challan when print is "1", else those not yet in one.
        /// </summary>
        public IEnvelope GetGridBind(string ddlSection, string ddWHT, string AllDate, string print, DateTime fromdate)
        {
            return Search("GL_CHQWHT", Wht, "WT_PS_CODE = @0 AND CQW_WHT_CODE = @1 AND (@2 IS '1' OR date(CHQ_DT) >= date(@4)) "
                + "AND (@3 IS '1') = EXISTS (SELECT 1 FROM AP_TAXCHALLANDTL WHERE " + Paid + ")",
                new object[] { ddlSection, ddWHT, AllDate, print, fromdate }, "CHQ_DT");
        }

        /// <summary>The current company's withholding taxes.</summary>
        public IEnvelope Bindwht()
        {
            return new WithHoldingTax().rptGetAll();
        }

        public int SavePayMst(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_TAXCHALLAN", _envelope);
        }

        public int SavePayDtl(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_TAXCHALLANDTL", _envelope);
        }

        public int SaveBank(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_TAXCHALLANBANK", _envelope);
        }
    }
}
