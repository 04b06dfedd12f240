/*
 * Tests the receivables business classes against a test database: each test seeds rows through the
 * classes themselves, or by direct SQL for tables that have no insert method, and then asserts row
 * counts, looked-up values and ledger effects. Values are given as flat argument lists laid out
 * row after row in the order of a column string, and P puts company, site, year and period in
 * front. Setup seeds customer C1, supplier S1, products P1 and P2 and the base currency, and Bill
 * builds on it to create and optionally post invoices. Tests that need C1 or the product accounts
 * call Setup first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GLDataLayer;
using GLSetup.AP;
using GLSetup.AR;
using GLSetup.AR.Reports.MainReports;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Receivables: customers, invoices, debit and credit notes, knock-off, post-dated cheques and reports.</summary>
    public class ReceivablesTests : DbTest
    {
        /// <summary>
        /// Column orders for the flat value lists. Eight values given against a four-column list
        /// make two rows, which is why the first customer insert expects a count of 2.
        /// </summary>
        const string Inv = "IM_CO_CODE,IM_SITE_CODE,IM_YEAR,IM_PER,IM_NO,IM_DOC_TYPE,IM_DT,IM_CS_CODE,IM_DESC,IM_VCHR_TYPE";
        const string Line = "ID_CO_CODE,ID_SITE_CODE,ID_YEAR,ID_PER,ID_NO,ID_TRANSNO,ID_PRD_CODE,ID_AMOUNT";
        const string Note = "DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_TYPE,DNM_NO,DNM_DOC_TYPE,DNM_CS_CODE,DNM_AMOUNT";
        const string NoteLine = "DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_TYPE,DND_NO,DND_SEQ,DND_AMOUNT";
        const string Trk = "TR_CO_CODE,TR_SITE_CODE,TR_YEAR,TR_PER,TR_DOC_TYPE,TR_NO,TR_VCHR_TYPE,TR_VCHR_NO";
        const string Cs = "CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE";
        /// <summary>
        /// Used as an invoice date, which the posted voucher keeps as VM_DT.
        /// </summary>
        static readonly DateTime Jan10 = new DateTime(2026, 1, 10);

        /// <summary>Company 01, site 01, year 2026, period 1, then v: the start of a document's row.</summary>
        static object[] P(params object[] v)
        {
            // Year goes in as a string and period as an int. For example, P("INV1", 5) gives "01",
            // "01", "2026", 1, "INV1", 5.
            return new object[] { "01", "01", "2026", 1 }.Concat(v).ToArray();
        }

        static object[] A(params object[] v)
        {
            return v;
        }

        /// <summary>Customer C1, supplier S1, products P1 and P2 (accounts 4001, 4002), base currency PKR.</summary>
        static void Setup()
        {
            // One call inserts both parties: C1 of type C and S1 of type S.
            new CustomerBL().Insert(Env(Cs, "01", "C1", "Ali Stores", "C", "01", "S1", "Steel Mills", "S"));
            // Bill names products "P" + (i + 1), so the first amount falls on account 4001 and the
            // second on 4002.
            new ProductSetUp_BL().Insert(Env("PRD_CO_CODE,PRD_CODE,PRD_ACC_CODE", "01", "P1", "4001", "01", "P2", "4002"));
            // The knock-off queries below pass "PKR" to match this base currency.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_BASE_CURR", "01", "01", "PKR"));
        }

        /// <summary>An invoice of customer C1 in period 1, with a line of product P1, P2, ... for each amount; posted when asked.</summary>
        static Invoice Bill(string no, DateTime dt, bool post, params int[] amounts)
        {
            Invoice bl = new Invoice();
            // Document type 5 and voucher type SV. GetVoucherNo and Getvchrinfo later look the
            // invoice up with these.
            bl.InsertInvoiceMaster(Env(Inv, P(no, 5, dt, "C1", "Sale", "SV")));
            // Line numbers (ID_TRANSNO) start at 1, in the order of the amounts.
            for (int i = 0; i < amounts.Length; i++)
                bl.InsertInvoiceDetail(Env(Line, P(no, i + 1, "P" + (i + 1), amounts[i])));
            // Posting uses the invoice number plus company, site, year and period, so a posted
            // bill turns into a ledger voucher straight away.
            if (post) bl.MarkInvoicePosted(no, "01", "01", "2026", 1);
            return bl;
        }

        [Fact]
        public void CustomersAreSavedFoundAndListed()
        {
            CustomerBL bl = new CustomerBL();
            // Insert returns the number of rows written, here two from one envelope.
            Assert.Equal(2, bl.Insert(Env(Cs, "01", "C1", "Ali", "C", "01", "S1", "Steel", "S")));
            Assert.Equal(1, bl.InsertCustSupplier(Env(Cs, "01", "C2", "Bilal", "C")));
            Assert.Equal("Steel", Rows(bl.CustSuppCheck("S1")).Rows[0]["CS_TITLE"]);
            Assert.Equal(2, Rows(bl.SearchbyCode()).Rows.Count);
            // Asks for type "2" with arguments 0 and 5. The only matching row is Bilal, and the
            // envelope's detail holds the count 1.
            IEnvelope page = bl.SelectSupplierType("2", 0, 5);
            Assert.Equal("Bilal", Rows(page).Rows[0]["CS_TITLE"]);
            Assert.Equal(1, page.GetDetail());
            // Reads the third row of the customer-type listing, which the test expects to read
            // Supplier.
            Assert.Equal("Supplier", Rows(bl.RptSupplierType()).Rows[2]["CTY_DESC"]);
            Assert.Equal(1, bl.DeleteByCode("C2"));
        }

        [Fact]
        public void CustomerBillsAndDebitNotesAreKeptByPeriodAndDeletedByNumberAndYear()
        {
            Setup();
            CustomerBL bl = new CustomerBL();
            const string Bm = "BM_CO_CODE,BM_SITE_CODE,BM_YEAR,BM_PER,BM_NO,BM_TYPE,BM_CS_CODE,BM_AMOUNT,BM_DESC";
            bl.InsertCustomerMaster(Env(Bm, P("B1", "C", "C1", 800, "Sale")));
            // Two detail rows built by joining two P arrays.
            bl.InsertCustomerDetail(Env("BD_CO_CODE,BD_SITE_CODE,BD_YEAR,BD_PER,BD_NO,BD_SEQ,BD_AMOUNT", P("B1", 1, 500).Concat(P("B1", 2, 300)).ToArray()));
            // Changes the description to "Cash sale", which the GetBillData filter below looks
            // for.
            Assert.Equal(1, bl.UpdateSupplierMaster(Env(Bm, P("B1", "C", "C1", 800, "Cash sale"))));
            Assert.Equal("B1", Rows(bl.GetCustomerBill("01", "01", "2026", 1)).Rows.Cast<DataRow>().Single()["BM_NO"]);
            // The bill row comes back joined to its customer's title.
            Assert.Equal("Ali Stores", Rows(bl.GetBillData("BM_DESC = @0", A("Cash sale"))).Rows.Cast<DataRow>().Single()["CS_TITLE"]);

            bl.InsertDebitMaster(Env(Note, P("D", "DN1", 12, "C1", 100)));
            bl.InsertDebitDetail(Env(NoteLine, P("D", "DN1", 1, 100)));
            bl.InsertVchrTrack(Env(Trk, P(12, "DN1", "JV", "1")));
            // Each delete takes only a document number and year and returns the rows it removed.
            // The detail delete of B1 returns 2 because both lines go.
            Assert.Equal(1, bl.DelDebitVchrTrack("DN1", "2026"));
            Assert.Equal(1, bl.DelDebitMaster("DN1", "2026"));
            Assert.Equal(2, bl.DelSuppDetail("B1", "2026"));
            Assert.Equal(1, bl.DelSuppMaster("B1", "2026"));
        }

        [Fact]
        public void AnInvoicePostsToTheLedgerOnceAndShowsInTheCustomerLedger()
        {
            Setup();
            // Unposted invoice with P1 for 600 and P2 for 400.
            Invoice inv = Bill("INV1", Jan10, false, 600, 400);
            Assert.False(inv.CheckIfVoucherPosted("INV1", "01", "01", "2026", 1));
            Assert.Equal(1, inv.MarkInvoicePosted("INV1", "01", "01", "2026", 1));
            // A second posting returns 0, so the invoice is posted only once.
            Assert.Equal(0, inv.MarkInvoicePosted("INV1", "01", "01", "2026", 1));
            Assert.Equal("1", inv.GetVoucherNo("INV1", "01", "01", "2026", 1));
            Assert.True(inv.CheckIfVoucherPosted("INV1", "01", "01", "2026", 1));
            DataTable lines = Rows(inv.GetVouchersDetail("TR_NO = @0", A("INV1")));
            // Voucher lines come in this order: customer C1 first, then one sales account per
            // invoice line.
            Assert.Equal(new[] { "C1", "4001", "4002" }, lines.Rows.Cast<DataRow>().Select(r => (string)r["VD_ACC_CODE"]));
            // The customer is debited the invoice total, 600 + 400 = 1000. Each product account is
            // credited its own line, as with 400 on 4002.
            Assert.Equal(1000m, lines.Rows[0]["VD_DEBIT"]);
            Assert.Equal(400m, lines.Rows[2]["VD_CREDIT"]);
            Assert.Equal(Jan10, Rows(inv.GetVouchersMaster("TR_NO = @0", A("INV1"))).Rows[0]["VM_DT"]);

            // A second posted invoice, dated after the 1 February cut-off used below.
            Bill("INV2", new DateTime(2026, 3, 5), true, 250);
            // Both filters share these arguments. The period filter (on or after 1 February)
            // catches INV2, and the opening filter (before 1 February) catches INV1.
            object[] args = { "C1", new DateTime(2026, 2, 1) };
            DataRow ledger = Rows(new CustomerLedger_BL().ARCustomerLedger("VD_ACC_CODE = @0 AND VM_DT >= @1", args, "VD_ACC_CODE = @0 AND VM_DT < @1", args))
                .Rows.Cast<DataRow>().Single();
            // Gives one row for C1: debit 250 from INV2, opening 1000 from INV1, balance 1000 +
            // 250 = 1250.
            Assert.Equal("Ali Stores 250 1000 1250", ledger["CS_TITLE"] + " " + ledger["VD_DEBIT"] + " " + ledger["OPENING"] + " " + ledger["BALANCE"]);
        }

        [Fact]
        public void InvoicesAreCheckedMarkedLookedUpAndDeleted()
        {
            Setup();
            Invoice inv = Bill("INV1", Jan10, false, 600, 400);
            Bill("INV2", Jan10, false, 100);
            Assert.True(inv.CheckIfInvoiceMasterExists("INV1", "01", "01", "2026", 1));
            // INV1 exists only in period 1, so the check for period 2 is false. The check is
            // scoped by period.
            Assert.False(inv.CheckIfInvoceNoAlreadyExist("INV1", "01", "01", "2026", 2));
            Assert.True(inv.CheckIfInvoiceDetailExists("INV1", 2, "01", "01", "2026", 1));
            Assert.Equal(1, inv.UpdateInvoiceMaster(Env(Inv, P("INV1", 5, Jan10, "C1", "Rods", "SV"))));
            Assert.Equal(1, inv.MarkInvoiceVerify("INV1", "01", "01", "2026", 1));
            Assert.Equal("1", Rows(inv.GetInvoiceMaster("IM_NO = @0", A("INV1"))).Rows[0]["IM_VERIFIED"]);
            // Unverifying sets IM_VERIFIED back to '0', which is what lets the next filter find
            // the renamed invoice.
            Assert.Equal(1, inv.MarkInvoiceUnVerify("INV1", "01", "01", "2026", 1));
            Assert.Equal("Ali Stores", Rows(inv.getInvoices("IM_VERIFIED = '0' AND IM_DESC = @0", A("Rods"))).Rows[0]["CS_TITLE"]);
            // INV2 is the highest number of company 01.
            Assert.Equal("INV2", Rows(inv.GetMaxInvNo("IM_CO_CODE = @0", A("01"))).Rows[0]["IM_NO"]);
            Assert.Equal("4002", Rows(inv.GetProductGLAcc("P2")).Rows[0]["PRD_ACC_CODE"]);
            Assert.Equal(2, inv.DeleteInvoiceDetail("INV1", "01", "01", "2026", 1));
            Assert.Equal(1, inv.DeleteInvoiceMaster("INV1", "01", "01", "2026", 1));
            // A tracking row with voucher number "7" for the unposted INV2. GetVoucherNo then
            // returns it, so the number is read from the tracking row.
            Assert.Equal(1, inv.InsertVchrTrack(Env(Trk, P(5, "INV2", "JV", "7"))));
            Assert.Equal("7", inv.GetVoucherNo("INV2", "01", "01", "2026", 1));
            New_Invoice ni = new New_Invoice();
            // An empty filter with null arguments lists everything. After the deletes above, only
            // INV2 is left.
            Assert.Equal("INV2", Rows(ni.GetInvoiceMaster("", null)).Rows.Cast<DataRow>().Single()["IM_NO"]);
            Assert.Equal(100m, Rows(ni.GetInvoiceDetail("ID_NO = @0", A("INV2"))).Rows[0]["ID_AMOUNT"]);
        }

        [Fact]
        public void SomeInvoiceLinesAreDeletedByTheirPairedLists()
        {
            // No Setup here, so the lines are saved without customer or product rows.
            Invoice inv = Bill("INV1", Jan10, false, 1, 2, 3);
            Bill("INV2", Jan10, false, 4, 5);
            Assert.Equal(2, inv.DeleteInvoiceDetail(new List<string> { "INV1", "INV2" }, new List<decimal> { 2, 1 }, "01", "01", "2026", 1));
            DataTable left = Rows(inv.GetInvoiceDetail("", null));
            Assert.Equal(new[] { "INV1/1", "INV1/3", "INV2/2" }, left.Rows.Cast<DataRow>().Select(r => r["ID_NO"] + "/" + r["ID_TRANSNO"]));
        }

        [Fact]
        public void DebitAndCreditNotesAreNumberedKeptListedAndDeleted()
        {
            Setup();
            DVocuherCustomerBL bl = new DVocuherCustomerBL();
            // For doc type 12, prefix DN and width 4, the first number is DN0001 when no notes
            // exist.
            Assert.Equal("DN0001", bl.Gen_no_D("12", "DN", "N", 4));
            Assert.Equal(1, bl.Insert(Env(Note, P("D", "DN0007", 12, "C1", 100))));
            Assert.Equal(1, bl.Create_details(Env(NoteLine, P("D", "DN0007", 1, 100))));
            // With DN0007 saved, the next number is DN0008. It follows the highest stored number,
            // not the count of notes.
            Assert.Equal("DN0008", bl.Gen_no_D("12", "DN", "N", 4));
            Assert.NotEqual("0", bl.Gen_no_Validation_D("N", "DN0007"));

            Assert.Single(Rows(bl.GET_DOC_MST("D", "DN0007", "C1", 12)).Rows);
            Assert.Equal(100m, Rows(bl.GET_DOC_DTL("DN0007", "C1")).Rows[0]["DND_AMOUNT"]);
            Assert.Single(Rows(bl.SelectAll_Listing("12", "D")).Rows);
            // A partial number "0007" and the lowercase fragment "ali" still find the one note of
            // Ali Stores.
            Assert.Equal(1, bl.GetGridPopulationResult(0, 5, "0007", "ali", "12", "D").GetDetail());
            Assert.Single(Rows(bl.GetVocuherForVerification()).Rows);
            // Setting DNM_VERIFIED to "1" takes the note out of the verification list.
            Assert.Equal(1, bl.Edit(Env(Note + ",DNM_VERIFIED", P("D", "DN0007", 12, "C1", 100, "1"))));
            Assert.Empty(Rows(bl.GetVocuherForVerification()).Rows);
            // The key has no DND_SEQ, so it covers all lines of the note.
            Assert.Equal(1, bl.Remove(Env("DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_TYPE,DND_NO", P("D", "DN0007"))));
            Assert.Equal(1, bl.Delete_MST(Env("DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_TYPE,DNM_NO", P("D", "DN0007"))));
            Assert.Empty(Rows(bl.GetAll(null)).Rows);
        }

        [Fact]
        public void KnockOffsAreNumberedSavedFoundAndRemoved()
        {
            // Direct SQL: C1 is flagged open-item ('1') and 4001 is not.
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE, COA_OPEN_ITEM) VALUES ('01', 'C1', 'Ali Stores', '1'), ('01', '4001', 'Sales', '0')");
            // Gives period 2 an end date for TimeAndDateValidation to return.
            SqlHelper.Execute("INSERT INTO GL_CALPERIOD (CP_CO_CODE, CP_YEAR, CP_PER, CP_END_DATE) VALUES ('01', '2026', 2, '2026-02-28')");
            KnockOffAR_BL bl = new KnockOffAR_BL();
            const string Tk = "TK_CO_CODE,TK_TYPE,TK_NO,TK_AMOUNT";
            // With no knock-offs stored, the next code is "1".
            Assert.Equal("1", bl.GetMaxCode(Env(Tk, "01", "AR", null, null)));
            Assert.Equal(1, bl.Insert(Env(Tk, "01", "AR", 1, 5)));
            Assert.Equal(1, bl.Edit(Env(Tk, "01", "AR", 1, 7)));
            Assert.Equal(7m, Rows(bl.GetByID(Env(Tk, "01", "AR", 1, null))).Rows.Cast<DataRow>().Single()["TK_AMOUNT"]);
            // The name fragment "ali" finds account C1 from GL_COA.
            Assert.Equal("C1", Rows(bl.GetGridPopulationResult(0, 5, "", "ali", "1")).Rows.Cast<DataRow>().Single()["COA_CODE"]);
            Assert.Equal(new DateTime(2026, 2, 28), Rows(bl.TimeAndDateValidation(2, "2026")).Rows[0]["CP_END_DATE"]);
            Assert.Equal(1, bl.Remove(Env(Tk, "01", "AR", 1, null)));
            Assert.Empty(Rows(bl.GetAll(null)).Rows);
        }

        [Fact]
        public void KnockOffLeavesTheRemainderOpenAndASetOffCanBeMovedAndReversed()
        {
            Setup();
            // Posting makes voucher SV "1". Its sequence 1 is the C1 debit of 1000.
            Invoice inv = Bill("INV1", Jan10, true, 600, 400);
            CustomerBL cust = new CustomerBL();
            cust.InsertCustomerVchrMaster(Env("VM_CO_CODE,VM_SITE_CODE,VM_YEAR,VM_PER,VM_VCHR_TYPE,VM_NO,VM_DT,VM_PST_TAG", P("CR", "1", Jan10, "0")));
            // Receipt voucher CR "1": bank 1001 debited 400 and C1 credited 400 at sequence 2.
            cust.InsertCustomerVchrDetail(Env("VD_CO_CODE,VD_SITE_CODE,VD_YEAR,VD_PER,VD_VCHR_TYPE,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT",
                P("CR", "1", 1, "1001", 400, 0).Concat(P("CR", "1", 2, "C1", 0, 400)).ToArray()));
            KnockOffAR_BL bl = new KnockOffAR_BL();
            Assert.Equal(400m, Rows(bl.CreditSideData("PKR", "C1", "C")).Rows.Cast<DataRow>().Single()["VD_CREDIT"]);
            // Knock-off 1 sets SV 1 sequence 1 against CR 1 sequence 2 for 400.
            bl.Insert(Env("TK_CO_CODE,TK_TYPE,TK_NO,TK_VCHR_TYPE,TK_SR_YEAR,TK_SR_PER,TK_SR_VCHR_NO,TK_SR_SEQ,TK_TGT_VCHR_TYPE,TK_TGT_YEAR,TK_TGT_PER,"
                + "TK_TGT_VCHR_NO,TK_TGT_SEQ,TK_AMOUNT", "01", "AR", 1, "SV", "2026", 1, "1", 1, "CR", "2026", 1, "1", 2, 400));
            Assert.Equal(1, bl.Posting(Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "AR", 1)));
            // The invoice debit stays open for 1000 − 400 = 600.
            Assert.Equal(600m, Convert.ToDecimal(Rows(bl.DebitSideData("PKR", "C1", "C")).Rows.Cast<DataRow>().Single()["VD_OPEN"]));
            // The 400 credit is fully matched, so nothing is left open on the credit side.
            Assert.Empty(Rows(bl.CreditSideData("PKR", "C1", "C")).Rows);
            Assert.Equal(400m, inv.GetSetOffAmount("INV1", "01", "01", "2026", 1));
            Assert.Equal(1L, Rows(inv.GetKnockedOffCount("TR_NO = @0", A("INV1"))).Rows[0]["KNOCKED_OFF"]);
            // The invoice voucher has three lines: C1, 4001 and 4002.
            Assert.Equal(3, Rows(bl.Getvchrinfo("01", "01", "2026", 1, "INV1", "1", "5", "SV")).Rows.Count);

            Assert.Equal(1, bl.UpdateVchrDetail("01", "2026", 1, "1", 1, "D", 450, "SV", "", "01", 400));
            // The same call with side "C" changes no row.
            Assert.Equal(0, bl.UpdateVchrDetail("01", "2026", 1, "1", 1, "C", 450, "SV", "", "01", 400));
            // The open amount is 1000 − 450 = 550, not 600 − 450, so the new 450 takes the place
            // of the earlier 400.
            Assert.Equal(550m, Convert.ToDecimal(Rows(bl.DebitSideData("PKR", "C1", "C")).Rows[0]["VD_OPEN"]));
            // Reversing the 450 brings the open amount back to the full 1000.
            Assert.Equal(1, bl.ReversUpdateVchrDetail("01", "2026", 1, "1", 1, "D", 450, "SV", "", "01", 0));
            Assert.Equal(1000m, Convert.ToDecimal(Rows(bl.DebitSideData("PKR", "C1", "C")).Rows[0]["VD_OPEN"]));
        }

        [Fact]
        public void AgeAnalysisPutsOpenAmountsInTheirBucketsOnTheDate()
        {
            Setup();
            Bill("INV1", Jan10, true, 600, 400);
            Bill("INV2", new DateTime(2026, 3, 20), true, 250);
            Bill("INV3", new DateTime(2026, 4, 5), true, 70);
            // Aged at 31 March 2026. INV1 (10 January) is 80 days old, INV2 (20 March) is 11 days
            // old, and INV3 (5 April) is after the date.
            DataRow age = Rows(new CustomerAgeAnalysis_BL().Customer_AgeAnalysis("CS_CODE = @0", A("C1"), "2026-03-31")).Rows[0];
            // So 250 falls in 0–30, 1000 in 61–90, INV3 is left out, and the balance is 1250.
            Assert.Equal(new[] { 250m, 0m, 1000m, 0m, 1250m }, new[] { "DAYS_0_30", "DAYS_31_60", "DAYS_61_90", "DAYS_OVER_90", "BALANCE" }
                .Select(c => Convert.ToDecimal(age[c])));
        }

        [Fact]
        public void PostDatedChequesAreSavedListedAndDeleted()
        {
            PostedDateBL bl = new PostedDateBL();
            Assert.Equal(2, bl.Insert(Env("RPC_CO_CODE,RPC_CODE,RPC_TITLE", "01", "R1", "Rent", "01", "R2", "Lease")));
            Assert.Equal(1, bl.Edit(Env("RPC_CO_CODE,RPC_CODE,RPC_TITLE", "01", "R2", "Car lease")));
            Assert.Equal("Car lease", Rows(bl.GetSpecificBank("01", "R2")).Rows[0]["RPC_TITLE"]);
            // The search "LEASE" matches the title "Car lease", so the match ignores case.
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "r", "LEASE").GetDetail());
            Assert.Equal(1, bl.DeletePstDtdChq("R1"));
            Assert.Single(Rows(bl.GetallBanks("01")).Rows);
        }

        [Fact]
        public void ReceiptsAreListedByCustomerAndDateAndSummed()
        {
            Setup();
            // Direct SQL. R2 belongs to customer A1, which has no customer row, and R4 is in
            // company 02, so the company filter drops it.
            SqlHelper.Execute("INSERT INTO AR_RECEIPTMST (RM_CO_CODE, RM_NO, RM_DT, RM_CS_CODE, RM_AMOUNT) VALUES ('01', 'R1', '2026-01-03', 'C1', 100), "
                + "('01', 'R2', '2026-01-05', 'A1', 40), ('01', 'R3', '2026-01-04', 'C1', 60), ('02', 'R4', '2026-01-01', 'C1', 9)");
            object[] co = { "01" };
            ListOfReceiptsBL bl = new ListOfReceiptsBL();
            // Customer-wise order puts A1 first, then C1's R1 (3 January) before R3 (4 January).
            Assert.Equal("R2 R1 R3", string.Join(" ", Rows(bl.ListOfReceiptsCustWise("RM_CO_CODE = @0", co)).Rows.Cast<DataRow>().Select(r => r["RM_NO"])));
            // Date-wise order: 3, 4 and 5 January.
            Assert.Equal("R1 R3 R2", string.Join(" ", Rows(bl.ListOfReceiptsDateWise("RM_CO_CODE = @0", co)).Rows.Cast<DataRow>().Select(r => r["RM_NO"])));
            // The second summary row is C1: two receipts, 100 + 60 = 160.
            DataRow c1 = Rows(new ReceiptSummary_BL().ReceiptSummary("RM_CO_CODE = @0", co)).Rows[1];
            Assert.Equal("Ali Stores 2 160", c1["CS_TITLE"] + " " + c1["RECEIPTS"] + " " + c1["RM_AMOUNT"]);
        }
    }
}
