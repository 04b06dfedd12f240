using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GLDataLayer;
using GLSetup.AP;
using GLSetup.AR;
using GLSetup.AR.Reports.MainReports;
using iSherp_Core;
using syveVia_01;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Receivables: customers, invoices, debit and credit notes, knock-off, post-dated cheques and reports.</summary>
    public class ReceivablesTests : DbTest
    {
        const string Inv = "IM_CO_CODE,IM_SITE_CODE,IM_YEAR,IM_PER,IM_NO,IM_DT,IM_CS_CODE,IM_DESC,IM_VCHR_TYPE";
        const string Line = "ID_CO_CODE,ID_SITE_CODE,ID_YEAR,ID_PER,ID_NO,ID_TRANSNO,ID_PRD_CODE,ID_AMOUNT";
        const string Note = "DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_TYPE,DNM_NO,DNM_DOC_TYPE,DNM_DOC_NO,DNM_CS_CODE,DNM_AMOUNT";
        const string NoteLine = "DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_TYPE,DND_NO,DND_SEQ,DND_CS_CODE,DND_AMOUNT";
        const string Cs = "CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE";
        static readonly DateTime Jan10 = new DateTime(2026, 1, 10);

        /// <summary>Customer C1 (account 1301), supplier S1, products P1 and P2 (accounts 4001, 4002), base currency PKR.</summary>
        static void Setup()
        {
            new CustomerBL().Insert(Env(Cs + ",CS_ACC_CODE", "01", "C1", "Ali Stores", "C", "1301", "01", "S1", "Steel Mills", "S", "2101"));
            new ProductSetUp_BL().Insert(Env("PRD_CO_CODE,PRD_CODE,PRD_TITLE,PRD_ACC_CODE", "01", "P1", "Rods", "4001", "01", "P2", "Bars", "4002"));
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_BASE_CURR", "01", "01", "PKR"));
        }

        /// <summary>An invoice of customer C1 in period 1, with a line of product P1, P2, ... for each amount.</summary>
        static Invoice Bill(string no, DateTime dt, params int[] amounts)
        {
            Invoice bl = new Invoice();
            bl.InsertInvoiceMaster(Env(Inv, "01", "01", "2026", 1, no, dt, "C1", "Sale", "SV"));
            for (int i = 0; i < amounts.Length; i++)
                bl.InsertInvoiceDetail(Env(Line, "01", "01", "2026", 1, no, i + 1, "P" + (i + 1), amounts[i]));
            return bl;
        }

        static Invoice Posted(string no, DateTime dt, params int[] amounts)
        {
            Invoice bl = Bill(no, dt, amounts);
            bl.MarkInvoicePosted(no, "01", "01", "2026", 1);
            return bl;
        }

        [Fact]
        public void CustomersAreSavedFoundAndListedWithTheirLookUps()
        {
            CustomerBL bl = new CustomerBL();
            Assert.Equal(2, bl.Insert(Env(Cs, "01", "C1", "Ali", "C", "01", "S1", "Steel", "S")));
            Assert.Equal(1, bl.InsertCustSupplier(Env(Cs, "01", "C2", "Bilal", "C")));
            Assert.Equal(1, bl.Edit(Env("CS_CO_CODE,CS_CODE,CS_TITLE", "01", "C2", "Bilal & Co")));
            Assert.Single(Rows(bl.SearchbyCode("C1")).Rows);
            Assert.Empty(Rows(bl.SearchbyCode("S1")).Rows);
            Assert.Equal("Steel", Rows(bl.CustSuppCheck("S1")).Rows[0]["CS_TITLE"]);
            Assert.Equal(2, Rows(bl.SearchbyCode()).Rows.Count);
            IEnvelope page = bl.SelectSupplierType("2", 0, 5);
            Assert.Equal("Bilal & Co", Rows(page).Rows[0]["CS_TITLE"]);
            Assert.Equal(1, page.GetDetail());
            Assert.Equal("Supplier", Rows(bl.RptSupplierType()).Rows[2]["CTY_DESC"]);
            Assert.Equal(1, bl.DeleteByCode("C2"));
            Assert.Equal(2, Rows(bl.GetAll(null)).Rows.Count);

            SqlHelper.Execute("INSERT INTO GL_VCHRTYPE (VT_CO_CODE, VT_SITE_CODE, VT_CODE) VALUES ('01', '01', 'SV'), ('01', '01', 'JV')");
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPEUSER (VTU_CO_CODE, VTU_VCHRTYPE, VTU_USR_ID) VALUES ('01', 'SV', 'amir')");
            new DocumentSetup_BL().Insert(Env("DS_CO_CODE,DS_SITE_CODE,DS_DOC_NO,DS_TITLE", "01", "01", 3, "Sales invoice"));
            new Parameters_BL().CurrRateInsert(Env("CR_CODE,CR_TITLE", "PKR", "Rupee"));
            Assert.Equal("SV", Rows(bl.GetVoucherType("amir", "01")).Rows.Cast<DataRow>().Single()["VT_CODE"]);
            Assert.Equal("Sales invoice", Rows(bl.GetDocType("01")).Rows[0]["DS_TITLE"]);
            Assert.Equal("Rupee", Rows(bl.GetAllCurr("01")).Rows[0]["CR_TITLE"]);
        }

        [Fact]
        public void CustomerBillsAndDebitNotesAreKeptByPeriodAndDeletedByNumberAndYear()
        {
            Setup();
            CustomerBL bl = new CustomerBL();
            bl.InsertCustomerMaster(Env(Inv, "01", "01", "2026", 1, "B1", Jan10, "C1", "Sale", "SV"));
            bl.InsertSupplierMaster(Env(Inv, "01", "01", "2026", 2, "B2", Jan10, "C1", "Sale", "SV"));
            bl.InsertCustomerDetail(Env(Line, "01", "01", "2026", 1, "B1", 1, "P1", 500));
            bl.InsertSupplierDetail(Env(Line, "01", "01", "2026", 1, "B1", 2, "P2", 300));
            Assert.Equal(1, bl.UpdateSupplierDetail(Env(Line, "01", "01", "2026", 1, "B1", 2, "P2", 350)));
            Assert.Equal(1, bl.UpdateSupplierMaster(Env(Inv, "01", "01", "2026", 1, "B1", Jan10, "C1", "Cash sale", "SV")));
            Assert.Equal("Ali Stores", Rows(bl.GetCustomerBill("01", "01", "2026", 1)).Rows.Cast<DataRow>().Single()["CS_TITLE"]);
            Assert.Equal("C1", Rows(bl.GetSupplier("01", "01", "2026", 2)).Rows[0]["CS_CODE"]);
            DataTable bill = Rows(bl.GetBillData("IM_DESC = @0", new object[] { "Cash sale" }));
            Assert.Equal(850m, bill.Rows.Cast<DataRow>().Sum(r => (decimal)r["ID_AMOUNT"]));

            bl.InsertDebitMaster(Env(Note, "01", "01", "2026", 1, "D", "DN1", "SD", 12, "C1", 100));
            bl.InsertDebitDetail(Env(NoteLine, "01", "01", "2026", 1, "D", "DN1", 1, "C1", 100));
            Assert.Equal(1, bl.UpdateDebitMaster(Env(Note, "01", "01", "2026", 1, "D", "DN1", "SD", 12, "C1", 120)));
            Assert.Equal(1, bl.UpdateDebitDetail(Env(NoteLine, "01", "01", "2026", 1, "D", "DN1", 1, "C1", 120)));
            Assert.Single(Rows(bl.GetDebitData("01", "01", "2026", 1, "SD")).Rows);
            Assert.Empty(Rows(bl.GetCreditVchr("01", "01", "2026", 1, "SD")).Rows);
            Assert.Equal("Ali Stores", Rows(bl.GetDebitRpt("DNM_AMOUNT > @0", new object[] { 110 })).Rows[0]["CS_TITLE"]);
            bl.InsertVchrTrack(Env("TRK_CO_CODE,TRK_SITE_CODE,TRK_YEAR,TRK_PER,TRK_DOC_TYPE,TRK_NO,TRK_VCHR_TYPE,TRK_VCHR_NO",
                "01", "01", "2026", 1, "D", "DN1", "JV", "1"));
            Assert.Equal(1, bl.DelDebitVchrTrack("DN1", "2026"));
            Assert.Equal(1, bl.DelDebitDetail("DN1", "2026"));
            Assert.Equal(0, bl.DelDebitMaster("DN1", "2025"));
            Assert.Equal(1, bl.DelDebitMaster("DN1", "2026"));
            Assert.Equal(2, bl.DelSuppDetail("B1", "2026"));
            Assert.Equal(1, bl.DelSuppMaster("B1", "2026"));
        }

        [Fact]
        public void AnInvoicePostsToTheLedgerOnceAndShowsInTheCustomerLedger()
        {
            Setup();
            Invoice inv = Bill("INV1", Jan10, 600, 400);
            Assert.False(inv.CheckIfVoucherPosted("INV1", "01", "01", "2026", 1));
            Assert.Equal(1, inv.MarkInvoicePosted("INV1", "01", "01", "2026", 1));
            Assert.Equal(0, inv.MarkInvoicePosted("INV1", "01", "01", "2026", 1));
            Assert.Equal("1", inv.GetVoucherNo("INV1", "01", "01", "2026", 1));
            Assert.True(inv.CheckIfVoucherPosted("INV1", "01", "01", "2026", 1));
            DataTable lines = Rows(inv.GetVouchersDetail("TRK_NO = @0", new object[] { "INV1" }));
            Assert.Equal(new[] { "1301", "4001", "4002" }, lines.Rows.Cast<DataRow>().Select(r => (string)r["VD_ACC_CODE"]));
            Assert.Equal(1000m, lines.Rows[0]["VD_DEBIT"]);
            Assert.Equal(400m, lines.Rows[2]["VD_CREDIT"]);
            Assert.Equal(Jan10, Rows(inv.GetVouchersMaster("TRK_NO = @0", new object[] { "INV1" })).Rows[0]["VM_DT"]);

            Posted("INV2", new DateTime(2026, 3, 5), 250);
            object[] args = { "C1", new DateTime(2026, 2, 1) };
            IEnvelope ledger = new CustomerLedger_BL().ARCustomerLedger("CS_CODE = @0 AND VM_DT >= @1", args, "CS_CODE = @0 AND VM_DT < @1", args);
            Assert.Equal(250m, Rows(ledger).Rows.Cast<DataRow>().Single()["VD_DEBIT"]);
            Assert.Equal(1000m, Convert.ToDecimal(((DataTable)ledger.GetDetail()).Rows[0]["OPENING"]));
        }

        [Fact]
        public void InvoicesAreCheckedMarkedLookedUpAndDeleted()
        {
            Setup();
            Invoice inv = Bill("INV1", Jan10, 600, 400);
            Bill("INV2", Jan10, 100);
            SqlHelper.Execute("UPDATE GL_CUSTSUPP SET CS_NTN = '123-4' WHERE CS_CODE = 'C1'");
            new DocumentSetup_BL().Insert(Env("DS_CO_CODE,DS_SITE_CODE,DS_DOC_NO,DS_PREFIX,DS_MASK_LEN", "01", "01", 3, "INV", 4));
            Assert.True(inv.CheckIfInvoiceMasterExists("INV1", "01", "01", "2026", 1));
            Assert.False(inv.CheckIfInvoceNoAlreadyExist("INV1", "01", "01", "2026", 2));
            Assert.True(inv.CheckIfInvoiceDetailExists("INV1", 2, "01", "01", "2026", 1));
            Assert.Equal(1, inv.UpdateInvoiceDetail(Env(Line, "01", "01", "2026", 1, "INV1", 2, "P2", 450)));
            Assert.Equal(1, inv.UpdateInvoiceMaster(Env("IM_CO_CODE,IM_SITE_CODE,IM_YEAR,IM_PER,IM_NO,IM_DESC", "01", "01", "2026", 1, "INV1", "Rods")));
            Assert.Equal(1, inv.MarkInvoiceVerify("INV1", "01", "01", "2026", 1));
            Assert.Equal("1", Rows(inv.GetInvoiceMaster("IM_NO = @0", new object[] { "INV1" })).Rows[0]["IM_VERIFIED"]);
            Assert.Equal(1, inv.MarkInvoiceUnVerify("INV1", "01", "01", "2026", 1));
            Assert.Equal("Ali Stores", Rows(inv.getInvoices("IM_VERIFIED = '0' AND IM_DESC = @0", new object[] { "Rods" })).Rows[0]["CS_TITLE"]);
            Assert.Equal(450m, Rows(inv.GetInvoiceDetail("ID_NO = @0", new object[] { "INV1" })).Rows[1]["ID_AMOUNT"]);
            Assert.Equal("INV2", Rows(inv.GetMaxInvNo("IM_CO_CODE = @0", new object[] { "01" })).Rows[0]["IM_NO"]);
            Assert.Equal("INV", Rows(inv.GetMaskingDetail("DS_DOC_NO = @0", new object[] { 3 })).Rows[0]["DS_PREFIX"]);
            Assert.Equal("123-4", Rows(inv.GetCustomerTaxInfo("CS_CODE = @0", new object[] { "C1" })).Rows[0]["CS_NTN"]);
            Assert.Equal("4002", Rows(inv.GetProductGLAcc("P2")).Rows[0]["PRD_ACC_CODE"]);
            Assert.Equal(2, inv.DeleteInvoiceDetail("INV1", "01", "01", "2026", 1));
            Assert.Equal(1, inv.DeleteInvoiceMaster("INV1", "01", "01", "2026", 1));
            New_Invoice ni = new New_Invoice();
            Assert.Equal("INV2", Rows(ni.GetInvoiceMaster("", null)).Rows.Cast<DataRow>().Single()["IM_NO"]);
            Assert.Equal(100m, Rows(ni.GetInvoiceDetail("ID_NO = @0", new object[] { "INV2" })).Rows[0]["ID_AMOUNT"]);
        }

        [Fact]
        public void SomeInvoiceLinesAreDeletedByTheirPairedLists()
        {
            Invoice inv = Bill("INV1", Jan10, 1, 2, 3);
            Bill("INV2", Jan10, 4, 5);
            Assert.Equal(2, inv.DeleteInvoiceDetail(new List<string> { "INV1", "INV2" }, new List<decimal> { 2, 1 }, "01", "01", "2026", 1));
            DataTable left = Rows(inv.GetInvoiceDetail("", null));
            Assert.Equal(new[] { "INV1/1", "INV1/3", "INV2/2" }, left.Rows.Cast<DataRow>().Select(r => r["ID_NO"] + "/" + r["ID_TRANSNO"]));
        }

        [Fact]
        public void DebitAndCreditNotesAreNumberedKeptListedAndDeleted()
        {
            Setup();
            DVocuherCustomerBL bl = new DVocuherCustomerBL();
            Assert.Equal("DN0001", bl.Gen_no_D("SD", "DN", "0", 4));
            Assert.Equal(1, bl.Insert(Env(Note, "01", "01", "2026", 1, "D", "DN0007", "SD", 12, "C1", 100)));
            Assert.Equal(1, bl.Create_details(Env(NoteLine, "01", "01", "2026", 1, "D", "DN0007", 1, "C1", 100)));
            Assert.Equal("DN0008", bl.Gen_no_D("SD", "DN", "0", 4));
            Assert.Equal("CN01", bl.Gen_no_C("SD", "CN", "0", 2));
            Assert.Equal("1", bl.Gen_no_Validation_D("0", "DN0007"));
            Assert.Equal("0", bl.Gen_no_Validation_C("0", "DN0007"));
            UXUtilities.Curr_Per = 2;
            Assert.Equal("DN0001", bl.Gen_no_D("SD", "DN", "1", 4));
            Assert.Equal("0", bl.Gen_no_Validation_D("1", "DN0007"));

            Assert.Single(Rows(bl.GET_DOC_MST("SD", "DN0007", "C1", 12)).Rows);
            Assert.Equal(1, bl.UpdateVchrDetail(Env(NoteLine, "01", "01", "2026", 1, "D", "DN0007", 1, "C1", 90)));
            Assert.Equal(90m, Rows(bl.GET_DOC_DTL("DN0007", "C1")).Rows[0]["DND_AMOUNT"]);
            Assert.Single(Rows(bl.SelectAll_Listing("SD", "D")).Rows);
            Assert.Empty(Rows(bl.SelectAll_Listing_CR("SD")).Rows);
            IEnvelope page = bl.GetGridPopulationResult(0, 5, "0007", "ali", "SD", "D");
            Assert.Equal("Ali Stores", Rows(page).Rows[0]["CS_TITLE"]);
            Assert.Equal(1, page.GetDetail());
            Assert.Single(Rows(bl.GetVocuherForVerification()).Rows);
            Assert.Equal(1, bl.Edit(Env(Note + ",DNM_VERIFIED", "01", "01", "2026", 1, "D", "DN0007", "SD", 12, "C1", 90, "1")));
            Assert.Empty(Rows(bl.GetVocuherForVerification()).Rows);
            Assert.Equal(1, bl.Create_vchrtrack(Env("TRK_CO_CODE,TRK_SITE_CODE,TRK_YEAR,TRK_PER,TRK_DOC_TYPE,TRK_NO,TRK_VCHR_TYPE,TRK_VCHR_NO",
                "01", "01", "2026", 1, "D", "DN0007", "JV", "5")));
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPE (VT_CO_CODE, VT_SITE_CODE, VT_CODE) VALUES ('01', '01', 'JV')");
            new DocumentSetup_BL().Insert(Env("DS_CO_CODE,DS_SITE_CODE,DS_DOC_NO", "01", "01", 12));
            Assert.Single(Rows(bl.GET_TYPE()).Rows);
            Assert.Single(Rows(bl.GET_DOC()).Rows);
            Assert.Equal(1, bl.Remove(Env("DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_TYPE,DND_NO", "01", "01", "2026", 1, "D", "DN0007")));
            Assert.Equal(1, bl.Delete_MST(Env("DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_TYPE,DNM_NO", "01", "01", "2026", 1, "D", "DN0007")));
            Assert.Empty(Rows(bl.GetAll(null)).Rows);
        }

        [Fact]
        public void KnockOffsAreCodedSavedPagedAndPosted()
        {
            Setup();
            KnockOffAR_BL bl = new KnockOffAR_BL();
            const string Ko = "KO_CO_CODE,KO_SITE_CODE,KO_CODE,KO_SEQ,KO_CS_CODE,KO_VCHR_TYPE,KO_VCHR_NO,KO_VD_SEQ,KO_AMOUNT";
            Assert.Equal("1", bl.GetMaxCode(null));
            Assert.Equal(2, bl.Insert(Env(Ko, "01", "01", "1", 1, "C1", "SV", "1", 1, 400, "01", "01", "1", 2, "C1", "CR", "1", 2, 400)));
            Assert.Equal(1, bl.Edit(Env("KO_CO_CODE,KO_CODE,KO_SEQ,KO_AMOUNT", "01", "1", 2, 300)));
            Assert.Equal("2", bl.GetMaxCode(null));
            Assert.True(bl.CheckIfVoucherExist("1"));
            Assert.Equal(2, Rows(bl.GetByID(Env("KO_CO_CODE,KO_CODE", "01", "1"))).Rows.Count);
            Assert.Equal(300m, Rows(bl.KnockOffAmountTracking("KO_VCHR_TYPE = @0", new object[] { "CR" })).Rows[0]["KO_AMOUNT"]);
            IEnvelope page = bl.GetGridPopulationResult(0, 5, "", "ali", "1");
            Assert.Equal(1, page.GetDetail());
            Assert.Equal(2, bl.Posting(Env("KO_CO_CODE,KO_CODE", "01", "1")));
            Assert.Equal(0, bl.GetGridPopulationResult(0, 5, "", "ali", "1").GetDetail());
            Assert.Equal(1, bl.GetGridPopulationResult(0, 5, "", "", "0").GetDetail());
            Assert.Equal(2, Rows(bl.GetAll(null)).Rows.Count);
            Assert.Equal(2, bl.Remove(Env("KO_CO_CODE,KO_CODE", "01", "1")));
            Assert.False(bl.CheckIfVoucherExist("1"));
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
            new Calendar().CreatePeriod("2026", "01");
            Assert.Equal(new DateTime(2026, 2, 28), Rows(bl.TimeAndDateValidation(2, "2026")).Rows[0]["CP_END_DATE"]);
        }

        [Fact]
        public void KnockOffLeavesTheRemainderOpenAndCanBeReversed()
        {
            Setup();
            Invoice inv = Posted("INV1", Jan10, 600, 400);
            CustomerBL cust = new CustomerBL();
            cust.InsertCustomerVchrMaster(Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT,VM_PST_TAG", "01", "01", "CR", "2026", 1, "1",
                new DateTime(2026, 1, 20), "0"));
            cust.InsertCustomerVchrDetail(Env("VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT",
                "01", "01", "CR", "2026", 1, "1", 1, "1001", 400, 0, "01", "01", "CR", "2026", 1, "1", 2, "1301", 0, 400));
            KnockOffAR_BL bl = new KnockOffAR_BL();
            Assert.Equal(400m, Rows(bl.CreditSideData("PKR", "C1", "C")).Rows.Cast<DataRow>().Single()["VD_CREDIT"]);
            Assert.Empty(Rows(bl.CreditSideData("USD", "C1", "C")).Rows);

            Assert.Equal(1, bl.UpdateVchrDetail("01", "2026", 1, "1", 1, "SV", 400, "", "", "01", 0));
            Assert.Equal(1, bl.UpdateVchrDetail("01", "2026", 1, "1", 2, "CR", 400, "", "", "01", 0));
            Assert.Equal(600m, Convert.ToDecimal(Rows(bl.DebitSideData("PKR", "C1", "C")).Rows.Cast<DataRow>().Single()["VD_OPEN"]));
            Assert.Empty(Rows(bl.CreditSideData("PKR", "C1", "C")).Rows);
            Assert.Equal(400m, inv.GetSetOffAmount("INV1", "01", "01", "2026", 1));
            Assert.Equal(1L, Rows(inv.GetKnockedOffCount("TRK_NO = @0", new object[] { "INV1" })).Rows[0]["KNOCKED_OFF"]);
            Assert.Equal(3, Rows(bl.Getvchrinfo("01", "01", "2026", 1, "INV1", "1", "I", "SV")).Rows.Count);

            Assert.Equal(1, bl.ReversUpdateVchrDetail("01", "2026", 1, "1", 1, "SV", 400, "", "", "01", 0));
            Assert.Equal(1000m, Convert.ToDecimal(Rows(bl.DebitSideData("PKR", "C1", "C")).Rows[0]["VD_OPEN"]));
            Assert.Equal(0m, inv.GetSetOffAmount("INV1", "01", "01", "2026", 1));
        }

        [Fact]
        public void AgeAnalysisPutsOpenAmountsInTheirBucketsOnTheDate()
        {
            Setup();
            Posted("INV1", Jan10, 600, 400);
            Posted("INV2", new DateTime(2026, 3, 20), 250);
            Posted("INV3", new DateTime(2026, 4, 5), 70);
            DataRow age = Rows(new CustomerAgeAnalysis_BL().Customer_AgeAnalysis("CS_CODE = @0", new object[] { "C1" }, "2026-03-31")).Rows[0];
            Assert.Equal(250m, Convert.ToDecimal(age["AGE_0_30"]));
            Assert.Equal(0m, Convert.ToDecimal(age["AGE_31_60"]));
            Assert.Equal(1000m, Convert.ToDecimal(age["AGE_61_90"]));
            Assert.Equal(1250m, Convert.ToDecimal(age["BALANCE"]));
        }

        [Fact]
        public void PostDatedChequesAreSavedListedAndDeleted()
        {
            PostedDateBL bl = new PostedDateBL();
            Assert.Equal(2, bl.Insert(Env("RPC_CO_CODE,RPC_CODE,RPC_TITLE", "01", "R1", "Rent", "01", "R2", "Lease")));
            Assert.Equal(1, bl.Edit(Env("RPC_CO_CODE,RPC_CODE,RPC_TITLE", "01", "R2", "Car lease")));
            Assert.Equal("Car lease", Rows(bl.GetSpecificBank("01", "R2")).Rows[0]["RPC_TITLE"]);
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "r", "LEASE").GetDetail());
            Assert.Equal(1, bl.DeletePstDtdChq("R1"));
            Assert.Single(Rows(bl.GetallBanks("01")).Rows);
        }

        [Fact]
        public void ReceiptsAreListedByCustomerAndDateAndSummed()
        {
            Setup();
            new CustomerBL().Insert(Env(Cs + ",CS_ACC_CODE", "01", "A1", "Akbar", "C", "1302"));
            SqlHelper.Execute("INSERT INTO AR_RECEIPTMST (RM_CO_CODE, RM_NO, RM_DT, RM_CS_CODE, RM_AMOUNT) VALUES ('01', 'R1', '2026-01-05', 'C1', 100), "
                + "('01', 'R2', '2026-01-03', 'A1', 40), ('01', 'R3', '2026-01-04', 'C1', 60), ('02', 'R1', '2026-01-01', 'C1', 9)");
            object[] co = { "01" };
            Assert.Equal(new[] { "R2", "R3", "R1" }, Rows(new ListOfReceiptsBL().ListOfReceiptsCustWise("RM_CO_CODE = @0", co)).Rows.Cast<DataRow>().Select(r => r["RM_NO"]));
            DataTable byDate = Rows(new ListOfReceiptsBL().ListOfReceiptsDateWise("RM_CO_CODE = @0", co));
            Assert.Equal(new[] { "Akbar", "Ali Stores", "Ali Stores" }, byDate.Rows.Cast<DataRow>().Select(r => r["CS_TITLE"]));
            DataTable sum = Rows(new ReceiptSummary_BL().ReceiptSummary("RM_CO_CODE = @0", co));
            Assert.Equal(160m, Convert.ToDecimal(sum.Rows[1]["RM_AMOUNT"]));
            Assert.Equal(2L, sum.Rows[1]["RECEIPTS"]);
        }
    }
}
