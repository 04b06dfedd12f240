/*
 * Exercises the payables report and setup classes over ledger vouchers, cheques and their tax
 * deductions, each test on a fresh database from DbTest. Helpers seed the data. Vchr writes
 * balanced two-line vouchers by raw SQL, and Bills builds one supplier's history. Cheques sets up
 * a supplier, a bank, a tax section, a withholding code and two cheques with their deductions.
 * Most report methods take a filter expression with positional @n placeholders and an argument
 * array. The tests read the resulting envelopes through Rows to check balances, joined titles and
 * which rows each filter lets through.
 */
using System;
using System.Data;
using GLDataLayer;
using GLSetup.AP;
using GLSetup.AP.Reports.MainReports;
using GLSetup.AP.Reports.Setup_Reports;
using iSherp_Core.AP.Reports.MainReports;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Payables reports over the ledger and the cheques, and the payables setup reports.</summary>
    public class PayablesReportsTests : DbTest
    {
        /// <summary>
        /// This date splits opening balance from movements in the ledger test, and later serves as
        /// the challan and bank date.
        /// </summary>
        static readonly DateTime Feb1 = new DateTime(2026, 2, 1);

        static void Supplier(string code, string title, string stsp = null)
        {
            // Stored as a customer of type "S"; the optional stsp goes to CS_STSP and stays null
            // when left out.
            new Customer_BL().Insert(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE,CS_STSP", "01", code, title, "S", stsp));
        }

        /// <summary>A voucher: acc's line and the bank's opposite one.</summary>
        static void Vchr(string no, DateTime dt, string acc, decimal dr, decimal cr, string posted = "1")
        {
            // Master row in type JV, year 2026, period 1, with @0 to @2 bound to no, dt and
            // posted; posted "0" leaves the voucher unposted.
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO, VM_DT, VM_PST_TAG) "
                + "VALUES ('01', '01', 'JV', '2026', 1, @0, @1, @2)", no, dt, posted);
            // The second line posts to BANK with debit and credit swapped, so the voucher
            // balances; @0 supplies both lines' number.
            SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_YEAR, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, "
                + "VD_DEBIT, VD_CREDIT) VALUES ('01', '01', 'JV', '2026', 1, @0, 1, @1, @2, @3), ('01', '01', 'JV', '2026', 1, @0, 2, 'BANK', @3, @2)",
                no, acc, dr, cr);
        }

        /// <summary>Supplier S1 of the payables' supplier setup.</summary>
        static void ApSupplier(string title)
        {
            // A level-2 supplier S1 in the payables setup, separate from the customer row that
            // Supplier writes.
            new SupplierSetup_BL().Insert(Env("SUP_CO_CODE,SUP_TYPE,SUP_CODE,SUP_TITLE,SUP_LEVEL", "01", "L", "S1", title, 2));
        }

        /// <summary>S1's bills of 100 (5 Jan) and 70 (1 Mar) and payment of 40 (10 Feb); an unposted bill; a non-supplier's voucher.</summary>
        static void Bills()
        {
            Vchr("1", new DateTime(2026, 1, 5), "S1", 0, 100);
            Vchr("2", new DateTime(2026, 2, 10), "S1", 40, 0);
            Vchr("3", new DateTime(2026, 3, 1), "S1", 0, 70);
            Vchr("4", new DateTime(2026, 3, 2), "S1", 0, 999, "0");
            Vchr("5", new DateTime(2026, 3, 2), "X9", 0, 5);
        }

        /// <summary>Cheque 1 (10 Jan, 900 to S1, 60 withholding tax under 153, 40 sales tax) and cheque 2 (cancelled).</summary>
        static void Cheques()
        {
            Supplier("S1", "Zenith", "1");
            new BankAccounts_BL().Insert(Env("BK_CO_CODE,BK_CODE,BK_TITLE", "01", "B1", "Habib"));
            new PaymentSection().Insert(Env("PS_CODE,PS_SECTION", "P1", "153(1)(a)"));
            new WithHoldingTax().Insert(Env("WT_CO_CODE,WT_CODE,WT_DESC,WT_PS_CODE", "01", "153", "Supplies", "P1"));
            SqlHelper.Execute("INSERT INTO GL_CHEQUE (CHQ_CO_CODE, CHQ_YEAR, CHQ_BANK_CODE, CHQ_VCHR_TYPE, CHQ_NO, CHQ_DT, CHQ_ACC_CODE, CHQ_AMOUNT, "
                + "CHQ_STATUS) VALUES ('01', '2026', 'B1', 'CP', 1, @0, 'S1', 900, 'I'), ('01', '2026', 'B1', 'CP', 2, @0, 'S1', 500, 'C')",
                new DateTime(2026, 1, 10));
            // Withholding of 60 on a taxable 1000 under code 153, tied to cheque 1 by year, bank,
            // type and number.
            SqlHelper.Execute("INSERT INTO GL_CHQWHT (CQW_CO_CODE, CQW_YEAR, CQW_BANK_CODE, CQW_VCHR_TYPE, CQW_NO, CQW_WHT_CODE, CQW_SUPP_CODE, "
                + "CQW_TAXABLE_AMT, CQW_AMOUNT) VALUES ('01', '2026', 'B1', 'CP', 1, '153', 'S1', 1000, 60)");
            // Sales tax of 40 on cheque 1.
            SqlHelper.Execute("INSERT INTO GL_CHQSTSP (CQS_CO_CODE, CQS_YEAR, CQS_BANK_CODE, CQS_VCHR_TYPE, CQS_NO, CQS_SEQ, CQS_AMOUNT) "
                + "VALUES ('01', '2026', 'B1', 'CP', 1, 1, 40)");
        }

        [Fact]
        public void SupplierLedgerGivesTheOpeningBalanceThenThePostedMovements()
        {
            Supplier("S1", "Zenith");
            ApSupplier("Zenith Traders");
            Bills();
            // Movements take dates on or after Feb1, and the opening balance takes dates before
            // it.
            DataTable t = Rows(new SupplierLedger_BL().Supplier_Ledger("VD_ACC_CODE = @0 AND VM_DT >= @1", new object[] { "S1", Feb1 },
                "VD_ACC_CODE = @0 AND VM_DT < @1", new object[] { "S1", Feb1 }));
            // One opening row, then the two posted movements; the unposted 999 bill is left out.
            Assert.Equal(3, t.Rows.Count);
            Assert.Equal("Opening balance", t.Rows[0]["VD_DESC"]);
            // The opening row carries the 5 January credit of 100 and a zero debit.
            Assert.Equal(100m, t.Rows[0]["VD_CREDIT"]);
            Assert.Equal(0m, t.Rows[0]["VD_DEBIT"]);
            Assert.Equal(40m, t.Rows[1]["VD_DEBIT"]);
            Assert.Equal(70m, t.Rows[2]["VD_CREDIT"]);
            // CS_TITLE comes from the customer row, "Zenith", not from the payables setup's
            // "Zenith Traders".
            Assert.Equal("Zenith", t.Rows[2]["CS_TITLE"]);
            Assert.IsType<DateTime>(t.Rows[2]["VM_DT"]);
        }

        [Fact]
        public void AgeAnalysisSettlesTheOldestBillsFirstAndBucketsTheRestByAge()
        {
            ApSupplier("Zenith");
            Bills();
            SupplierAgeAnalysis_BL bl = new SupplierAgeAnalysis_BL();
            // As of 31 March the balance is 100 + 70 − 40 = 130. The 40 payment settles the oldest
            // bill first, leaving 60 of the 5 January bill; that bill is 85 days old, so the 60
            // falls in 61–90. The 1 March bill of 70 is 30 days old, so it falls in 0–30.
            DataRow r = Rows(bl.Supplier_AgeAnalysis("VD_ACC_CODE = @0", new object[] { "S1" }, "2026-03-31")).Rows[0];
            Assert.Equal(130m, r["BALANCE"]);
            Assert.Equal(70m, r["DAYS_0_30"]);
            Assert.Equal(0m, r["DAYS_31_60"]);
            Assert.Equal(60m, r["DAYS_61_90"]);
            Assert.Equal(0m, r["DAYS_OVER_90"]);
            // With no filter and a 28 February cut-off, one row comes back; the 60 left of the 5
            // January bill is then 54 days old and lands in 31–60.
            DataTable t = Rows(bl.Supplier_AgeAnalysis(null, new object[0], "2026-02-28"));
            Assert.Single(t.Rows);
            Assert.Equal(60m, t.Rows[0]["DAYS_31_60"]);
        }

        [Fact]
        public void PostDatedChequesAreTheLiveVouchersMarkedSo()
        {
            Bills();
            // Vouchers 1 and 4 are marked post-dated, then 4 is marked deleted, so only voucher 1
            // and its 100 pass the amount filter.
            SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_POSTDCHQ = '1' WHERE VM_NO IN ('1', '4')");
            SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_DELETED = '1' WHERE VM_NO = '4'");
            DataTable t = Rows(new ListOfPostDatedCheques_BL().ListOfPostDatedCheques("VM_AMOUNT > @0", new object[] { 50 }));
            Assert.Single(t.Rows);
            Assert.Equal(100m, t.Rows[0]["VM_AMOUNT"]);
        }

        [Fact]
        public void BankLetterListsTheIssuedChequesAndTheCancelledListTheOthers()
        {
            Cheques();
            IBLBankLetterReportBulk letter = new BankLetterReportBulk();
            // Only the issued cheque 1 appears, with the bank's title joined in.
            DataTable t = Rows(letter.GetBankLetterReportBulk("CHQ_BANK_CODE = @0", new object[] { "B1" }));
            Assert.Single(t.Rows);
            Assert.Equal("Habib", t.Rows[0]["BK_TITLE"]);
            // An empty filter lists the cancelled cheque 2, whose number reads back as a decimal.
            t = Rows(new ListOfCancelledCheques_Bl().ListOfCancelledCheques("", new object[0]));
            Assert.Single(t.Rows);
            Assert.Equal(2m, t.Rows[0]["CHQ_NO"]);
        }

        [Fact]
        public void PaymentsCarryTheTaxesWithheldByFormat()
        {
            Cheques();
            Payment_BL bl = new Payment_BL();
            // The payment row for Zenith carries cheque 1's withholding of 60 and sales tax of 40.
            DataRow r = Rows(bl.GetQuery("CS_TITLE = @0", new object[] { "Zenith" })).Rows[0];
            Assert.Equal(60m, r["WHT_AMOUNT"]);
            Assert.Equal(40m, r["STSP_AMOUNT"]);
            // The two calls differ only in their third argument: "1" returns cheque 1 for January
            // and supplier codes S0 to S9, "0" returns nothing.
            Assert.Single(Rows(bl.GetQueryForRpt("1", "01", "1", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), "S0", "S9")).Rows);
            Assert.Empty(Rows(bl.GetQueryForRpt("1", "01", "0", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), "S0", "S9")).Rows);
            // formatone finds the 10 January cheque when given 10 January but not when given 9
            // January.
            Assert.Empty(Rows(bl.formatone(null, null, new DateTime(2026, 1, 9))).Rows);
            Assert.Single(Rows(bl.formatone(null, null, new DateTime(2026, 1, 10))).Rows);
            Assert.Equal(900m, Rows(bl.formattwo("CHQ_ACC_CODE = @0", new object[] { "S1" })).Rows[0]["CHQ_AMOUNT"]);
        }

        [Fact]
        public void TaxCertificateListsTheDeductionsAndTheirSections()
        {
            Cheques();
            AP_TaxCertificate42 bl = new AP_TaxCertificate42();
            // The certificate row pairs the deduction of 60 with the supplier's title.
            DataRow r = Rows(bl.TaxCrtRpt("CQW_SUPP_CODE = @0", new object[] { "S1" })).Rows[0];
            Assert.Equal(60m, r["CQW_AMOUNT"]);
            Assert.Equal("Zenith", r["CS_TITLE"]);
            // NestedQueryTax with null arguments returns P1's section text.
            Assert.Equal("153(1)(a)", Rows(bl.NestedQueryTax(null, null)).Rows[0]["PS_SECTION"]);
        }

        [Fact]
        public void SalesTaxReportsListTheSalesTaxWithheld()
        {
            Cheques();
            object[] s1 = { "S1" };
            // All three read cheque 1's sales tax: the annexure gives the 40 itself, the
            // certificate the supplier's title, and the withholding list the one row above 10.
            Assert.Equal(40m, Rows(new SalesTaxAnnextureA().GetSalesTaxAnnextureA("CHQ_ACC_CODE = @0", s1)).Rows[0]["CQS_AMOUNT"]);
            Assert.Equal("Zenith", Rows(new SalesTaxCertificate_BL().SalesTaxCertificate("CHQ_ACC_CODE = @0", s1)).Rows[0]["CS_TITLE"]);
            Assert.Single(Rows(new SalesTaxWithHolding_BL().SalesTaxWHT("CQS_AMOUNT > @0", new object[] { 10 })).Rows);
        }

        [Fact]
        public void ChallanPaysDeductionsWithItsLinesAndBank()
        {
            Cheques();
            TaxPaymentReceiptChallan bl = new TaxPaymentReceiptChallan();
            // Before any challan, the 153 deduction on the 10 January cheque is listed for 1
            // January but not for Feb1.
            Assert.Single(Rows(bl.GetGridBind("P1", "153", "0", "0", new DateTime(2026, 1, 1))).Rows);
            Assert.Empty(Rows(bl.GetGridBind("P1", "153", "0", "0", Feb1)).Rows);
            // Challan C1 records the 60 as its master, a detail line tied to cheque 1 and code
            // 153, and a bank row dated Feb1.
            Assert.Equal(1, bl.SavePayMst(Env("TCH_CO_CODE,TCH_CODE,TCH_TITLE,TCH_AMOUNT", "01", "C1", "January", 60)));
            Assert.Equal(1, bl.SavePayDtl(Env("TCD_CO_CODE,TCD_TCH_CODE,TCD_YEAR,TCD_BANK_CODE,TCD_VCHR_TYPE,TCD_NO,TCD_WHT_CODE,TCD_AMOUNT",
                "01", "C1", "2026", "B1", "CP", 1, "153", 60)));
            Assert.Equal(1, bl.SaveBank(Env("TCB_CO_CODE,TCB_TCH_CODE,TCB_BANK_CODE,TCB_DT", "01", "C1", "B1", Feb1)));
            // After saving, the flags "1","0" give nothing for Feb1, while "1","1" return the
            // deduction.
            Assert.Empty(Rows(bl.GetGridBind("P1", "153", "1", "0", Feb1)).Rows);
            Assert.Single(Rows(bl.GetGridBind("P1", "153", "1", "1", Feb1)).Rows);
            // The first format joins the challan line to the supplier's title; the second gives
            // the bank's title, filtered by the bank date.
            DataTable t = Rows(bl.RptSEfrmt1("TCH_CODE = @0", new object[] { "C1" }));
            Assert.Single(t.Rows);
            DataRow r = t.Rows[0];
            Assert.Equal(60m, r["TCD_AMOUNT"]);
            Assert.Equal("Zenith", r["CS_TITLE"]);
            Assert.Equal("Habib", Rows(bl.RptSEfrmt2("TCB_DT >= @0", new object[] { Feb1 })).Rows[0]["BK_TITLE"]);
            // SelectAll returns one row, PaymentSection the one section, and Bindwht the
            // withholding code's description.
            Assert.Single(Rows(bl.SelectAll()).Rows);
            Assert.Single(Rows(bl.PaymentSection()).Rows);
            Assert.Equal("Supplies", Rows(bl.Bindwht()).Rows[0]["WT_DESC"]);
        }

        [Fact]
        public void NatureIsSavedReadBackAndListsItsSuppliers()
        {
            CustomerSupplierNature bl = new CustomerSupplierNature();
            // CreateDRCR inserts two natures, and SaveDRCR renames T.
            Assert.Equal(2, bl.CreateDRCR(Env("NT_CO_CODE,NT_CODE,NT_TITLE", "01", "T", "Trade", "01", "S", "Services")));
            Assert.Equal(1, bl.SaveDRCR(Env("NT_CO_CODE,NT_CODE,NT_TITLE", "01", "T", "Trading")));
            Assert.Equal("Trading", Rows(bl.SearchbyCode("T")).Rows[0]["NT_TITLE"]);
            Assert.Equal("S", Rows(bl.RptKnockOff("NT_TITLE LIKE @0", new object[] { "Serv%" })).Rows[0]["NT_CODE"]);
            // "trad" matches only Trading, regardless of case.
            Assert.Equal(1, bl.GridPopulationResultVoucherType(0, 10, "", "trad").GetDetail());
            new SupplierSetup_BL().Insert(Env("SUP_CO_CODE,SUP_TYPE,SUP_CODE,SUP_TITLE,SUP_LEVEL,SUP_NATURE", "01", "L", "101", "Ali", 2, "T"));
            // VTSelectAll lists the suppliers whose SUP_NATURE is T.
            Assert.Equal("Ali", Rows(bl.VTSelectAll("T")).Rows[0]["SUP_TITLE"]);
            // Deleting S leaves one nature for rptGet.
            Assert.Equal(1, bl.Deleterecord("S"));
            Assert.Single(Rows(bl.rptGet()).Rows);
        }

        [Fact]
        public void MeasurementUnitIsSavedAndReadBack()
        {
            MeasurmentUnits bl = new MeasurmentUnits();
            Assert.Equal(2, bl.Creat(Env("UN_CO_CODE,UN_CODE,UN_TITLE", "01", "KG", "Kilo", "01", "M", "Metre")));
            Assert.Equal(1, bl.Save(Env("UN_CO_CODE,UN_CODE,UN_TITLE", "01", "KG", "Kilogram")));
            Assert.Equal("Kilogram", Rows(bl.SearchbyCode("KG")).Rows[0]["UN_TITLE"]);
            // "gram" matches Kilogram only.
            Assert.Equal(1, bl.GetGridPopulationResult(0, 10, "", "gram").GetDetail());
            Assert.Equal(1, bl.Deleterecord("M"));
            Assert.Single(Rows(bl.rptGet()).Rows);
        }

        [Fact]
        public void CashBankAndPostDatedChequeReportsListTheCompanysRows()
        {
            // Only the company-01 row is reported; C2 belongs to company 02.
            new CashBank_BL().Insert(Env("CB_CO_CODE,CB_CODE,CB_TITLE", "01", "C1", "Cash", "02", "C2", "Other"));
            new PstDtdChq_BL().Insert(Env("PDC_CO_CODE,PDC_CODE,PDC_TITLE", "01", "P1", "Post-dated"));
            DataTable t = Rows(new RptCashBank().rptGetAll());
            Assert.Single(t.Rows);
            Assert.Equal("Cash", t.Rows[0]["CB_TITLE"]);
            Assert.Single(Rows(new RptPstDtdChq().rptGetAll()).Rows);
        }

        [Fact]
        public void DocumentSetupReportGivesTheDocumentItsVerifiersAndAuthorities()
        {
            DocumentSetup_BL doc = new DocumentSetup_BL();
            // Document 1 with one verifier and one authority, all for company 01 and site 01.
            doc.Insert(Env("DS_CO_CODE,DS_SITE_CODE,DS_DOC_NO,DS_TITLE", "01", "01", 1, "Bill"));
            doc.CreateVerifications(Env("DSV_CO_CODE,DSV_SITE_CODE,DSV_PRGID,DSV_USERID,DSV_VERLVL", "01", "01", 1, "amir", "1"));
            doc.CreateAuthorities(Env("DSU_CO_CODE,DSU_SITE_CODE,DSU_PRGID,DSU_TYPE_CODE,DSU_USERID,DSU_ACCESS", "01", "01", 1, "B", "amir", "A"));
            RptDocumentSetup bl = new RptDocumentSetup();
            // GetDocument takes only the document number, while the verification and authority
            // reads also take company and site.
            Assert.Equal("Bill", Rows(bl.GetDocument(1)).Rows[0]["DS_TITLE"]);
            Assert.Equal("1", Rows(bl.GetVerifications("01", "01", 1)).Rows[0]["DSV_VERLVL"]);
            Assert.Equal("A", Rows(bl.GetAuthorities("01", "01", 1)).Rows[0]["DSU_ACCESS"]);
        }
    }
}
