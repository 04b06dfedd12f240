/*
 * Tests for payables transactions: supplier and customer bills, debit and credit notes, supplier
 * types, payments with withholding tax, knock-off of payments against bills, and tax challans.
 * Post writes a balanced two-line voucher through the bill screen's voucher methods. Ledger sums
 * debit minus credit for one account over the lines of vouchers that are posted and not deleted.
 * PostBill builds bill B1, its voucher PB 7 and the tracking row that links the two. Later calls
 * depend on this tracking: deleting the tracking takes the voucher out of the ledger, and the
 * knock-off test reads the bill's credit line as open.
 */
using System;
using System.Data;
using GLDataLayer;
using GLSetup.AP;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Payables transactions: bills, debit and credit notes, payments, knock-off and tax challans.</summary>
    public class PayablesTests : DbTest
    {
        /// <summary>
        /// Bill master columns; BM_TYPE tells supplier bills ("S") from customer bills ("C").
        /// </summary>
        const string Bill = "BM_CO_CODE,BM_SITE_CODE,BM_YEAR,BM_PER,BM_NO,BM_DOC_TYPE,BM_TYPE,BM_DT,BM_CS_CODE,BM_AMOUNT,BM_DESC";
        const string Bd = "BD_CO_CODE,BD_SITE_CODE,BD_YEAR,BD_PER,BD_NO,BD_SEQ,BD_ACC_CODE,BD_AMOUNT";
        /// <summary>
        /// Debit and credit notes share these columns; DNM_TYPE "D" or "C" separates two notes that
        /// have the same number.
        /// </summary>
        const string Note = "DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_NO,DNM_TYPE,DNM_DOC_TYPE,DNM_CS_CODE,DNM_DESC,DNM_AMOUNT";
        const string Dnd = "DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_NO,DND_TYPE,DND_SEQ,DND_ACC_CODE,DND_AMOUNT";
        const string Vd = "VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT";
        static readonly DateTime Jan5 = new DateTime(2026, 1, 5);

        /// <summary>Posts voucher vno of type through the bill screen: amount from account dr to account cr.</summary>
        static void Post(Supplier bl, string type, string vno, string dr, string cr, decimal amount)
        {
            bl.InsertCustomerVchrMaster(Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT", "01", "01", type, "2026", 1, vno, Jan5));
            bl.InsertCustomerVchrDetail(Env(Vd, "01", "01", type, "2026", 1, vno, 1, dr, amount, 0, "01", "01", type, "2026", 1, vno, 2, cr, 0, amount));
        }

        /// <summary>An account's balance over the lines of the live, posted vouchers.</summary>
        static decimal Ledger(string acc)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT TOTAL(VD_DEBIT - VD_CREDIT) FROM GL_VCHRDETAIL JOIN GL_VCHRMASTER ON VM_CO_CODE = VD_CO_CODE "
                + "AND VM_SITE_CODE = VD_SITE_CODE AND VM_VCHR_TYPE = VD_VCHR_TYPE AND VM_YEAR = VD_YEAR AND VM_PER = VD_PER AND VM_NO = VD_NO "
                + "WHERE VM_DELETED = '0' AND VM_PST_TAG = '1' AND VD_ACC_CODE = @0", acc));
        }

        /// <summary>Supplier 101's bill B1 for 500 (expense 5001), its voucher PB 7 posted and tracked.</summary>
        static Supplier PostBill()
        {
            Supplier bl = new Supplier();
            // Bill B1 is doc type 1 and type "S", for supplier 101, with one expense line to 5001
            // for 500.
            bl.InsertSupplierMaster(Env(Bill, "01", "01", "2026", 1, "B1", 1, "S", Jan5, "101", 500, "Steel"));
            bl.InsertSupplierDetail(Env(Bd, "01", "01", "2026", 1, "B1", 1, "5001", 500));
            // Expense 5001 is debited and supplier 101 credited, so their balances become +500 and
            // −500.
            Post(bl, "PB", "7", "5001", "101", 500);
            bl.InsertVchrTrack(Env("TR_CO_CODE,TR_SITE_CODE,TR_YEAR,TR_PER,TR_NO,TR_DOC_TYPE,TR_VCHR_TYPE,TR_VCHR_NO", "01", "01", "2026", 1, "B1", 1, "PB", "7"));
            return bl;
        }

        [Fact]
        public void SupplierBillPostsToTheLedgerUntilItsTrackingIsDeleted()
        {
            Supplier bl = PostBill();
            Assert.Equal(-500m, Ledger("101"));
            Assert.Equal(500m, Ledger("5001"));
            Assert.Equal(1, bl.UpdateSupplierMaster(Env("BM_CO_CODE,BM_SITE_CODE,BM_YEAR,BM_PER,BM_NO,BM_DESC", "01", "01", "2026", 1, "B1", "Steel rods")));
            // The detail moves to account 5002; the ledger is not checked after this, since only
            // the bill row is changed.
            Assert.Equal(1, bl.UpdateSupplierDetail(Env(Bd, "01", "01", "2026", 1, "B1", 1, "5002", 500)));
            Assert.Equal("Steel rods", Rows(bl.GetSupplier("01", "01", "2026", 1)).Rows[0]["BM_DESC"]);
            // B1 is a supplier bill, so the customer bill list is empty.
            Assert.Empty(Rows(bl.GetCustomerBill("01", "01", "2026", 1)).Rows);
            bl.InsertCustSupplier(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE", "01", "101", "Ali Traders", "S"));
            // The filter takes @-numbered parameters; CS_TITLE comes from GL_CUSTSUPP, which is
            // why the supplier row is inserted just before.
            Assert.Equal("Ali Traders", Rows(bl.GetBillData("BM_AMOUNT > @0", new object[] { 100 })).Rows[0]["CS_TITLE"]);
            // Deleting the tracking for B1 in 2026 takes voucher PB 7 out of the ledger (101 goes
            // from −500 to 0) and copies its two lines to GL_DELVCHRDETAIL.
            Assert.Equal(1, bl.DelDebitVchrTrack("B1", "2026"));
            Assert.Equal(0m, Ledger("101"));
            // COUNT comes back as a long, so the expected value is 2L.
            Assert.Equal(2L, SqlHelper.Scalar("SELECT COUNT(*) FROM GL_DELVCHRDETAIL WHERE VD_NO = '7'"));
            // The detail is deleted before the master, keyed by bill number and year.
            Assert.Equal(1, bl.DelSuppDetail("B1", "2026"));
            Assert.Equal(1, bl.DelSuppMaster("B1", "2026"));
        }

        [Fact]
        public void CustomerBillsAndDebitAndCreditNotesAreKeptAndListedByKind()
        {
            Supplier bl = new Supplier();
            // A customer bill: doc type 4, type "C", for customer C1.
            bl.InsertCustomerMaster(Env(Bill, "01", "01", "2026", 1, "I1", 4, "C", Jan5, "C1", 80, "Service"));
            Assert.Equal(1, bl.InsertCustomerDetail(Env(Bd, "01", "01", "2026", 1, "I1", 1, "4001", 80)));
            Assert.Equal("I1", Rows(bl.GetCustomerBill("01", "01", "2026", 1)).Rows[0]["BM_NO"]);
            new Vocuher_Supplier_BL().Insert(Env(Note, "01", "01", "2026", 1, "1", "C", 3, "101", "Rebate", 30));
            // The debit note has the same number "1" as the credit note but type D and doc type 2.
            Assert.Equal(1, bl.InsertDebitMaster(Env(Note, "01", "01", "2026", 1, "1", "D", 2, "101", "Return", 20)));
            Assert.Equal(1, bl.InsertDebitDetail(Env(Dnd, "01", "01", "2026", 1, "1", "D", 1, "5001", 20)));
            Assert.Equal("C", Rows(bl.GetCreditVchr("01", "01", "2026", 1, "3")).Rows[0]["DNM_TYPE"]);
            Assert.Empty(Rows(bl.GetDebitData("01", "01", "2026", 1, "3")).Rows);
            Assert.Equal(1, bl.UpdateDebitMaster(Env("DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_NO,DNM_TYPE,DNM_AMOUNT", "01", "01", "2026", 1, "1", "D", 25)));
            Assert.Equal(1, bl.UpdateDebitDetail(Env(Dnd, "01", "01", "2026", 1, "1", "D", 1, "5001", 25)));
            Assert.Equal(25m, Rows(bl.GetDebitData("01", "01", "2026", 1, "2")).Rows[0]["DNM_AMOUNT"]);
            Assert.Single(Rows(bl.GetDebitRpt("DNM_AMOUNT = @0", new object[] { 25 })).Rows);
            Assert.Equal(1, bl.DelDebitDetail("1", "2026"));
            Assert.Equal(1, bl.DelDebitMaster("1", "2026"));
            // The debit deletes named only the number and year, yet the credit note numbered "1"
            // is still there.
            Assert.Single(Rows(bl.GetCreditVchr("01", "01", "2026", 1, "3")).Rows);
        }

        [Fact]
        public void SupplierTypesAndTheLookUpsOfTheBillScreen()
        {
            Supplier bl = new Supplier();
            Assert.Equal(2, bl.Insert(Env("STY_CO_CODE,STY_CODE,STY_TITLE", "01", "L", "Local", "01", "F", "Foreign")));
            Assert.Equal(1, bl.Edit(Env("STY_CO_CODE,STY_CODE,STY_TITLE", "01", "F", "Importer")));
            Assert.Equal("Importer", Rows(bl.SearchbyCode("F")).Rows[0]["STY_TITLE"]);
            // With no argument, SearchbyCode returns every supplier type.
            Assert.Equal(2, Rows(bl.SearchbyCode()).Rows.Count);
            Assert.Equal(1, bl.SelectSupplierType("l", 0, 5).GetDetail());
            Assert.Equal(1, bl.DeleteByCode("L"));
            Assert.Single(Rows(bl.RptSupplierType()).Rows);
            // The check returns no rows until the GL_CUSTSUPP row for S1 exists.
            Assert.Empty(Rows(bl.CustSuppCheck("S1")).Rows);
            bl.InsertCustSupplier(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE", "01", "S1", "Ali", "S"));
            Assert.Single(Rows(bl.CustSuppCheck("S1")).Rows);
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPE (VT_CO_CODE, VT_CODE) VALUES ('01', 'PB'), ('01', 'JV')");
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPEUSER (VTU_CO_CODE, VTU_VCHRTYPE, VTU_USR_ID) VALUES ('01', 'PB', 'amir')");
            SqlHelper.Execute("INSERT INTO GL_CURRRATE (CR_CODE) VALUES ('PKR'), ('USD')");
            Assert.Equal("PB", Rows(bl.GetVoucherType("amir", "01")).Rows[0]["VT_CODE"]);
            // The currency rows have no company, yet both are returned for company 01.
            Assert.Equal(2, Rows(bl.GetAllCurr("01")).Rows.Count);
        }

        [Fact]
        public void DebitNotesAreNumberedPerDocumentTypeAndPeriodAtTheMaskingLength()
        {
            Vocuher_Supplier_BL bl = new Vocuher_Supplier_BL();
            // Prefix "DN" followed by the number, zero-padded to width 4; no notes exist yet, so
            // it is 1.
            Assert.Equal("DN0001", bl.Gen_no_D("2", "DN", "Y", 4));
            // The two notes are both numbered DN0001, in periods 1 and 2, with doc type 2.
            bl.Insert(Env(Note, "01", "01", "2026", 1, "DN0001", "D", 2, "101", "Return", 20, "01", "01", "2026", 2, "DN0001", "D", 2, "101", "Return", 20));
            // With those two notes saved, the next number is DN0002.
            Assert.Equal("DN0002", bl.Gen_no_D("2", "DN", "Y", 4));
            // Doc type 5 has no notes, so numbering starts again at 1, padded to width 2.
            Assert.Equal("DN01", bl.Gen_no_D("5", "DN", "Y", 2));
            // Credit notes are numbered separately: none exist, so the result is "CN" plus 001.
            Assert.Equal("CN001", bl.Gen_no_C("2", "CN", "Y", 3));
            Assert.Equal("1", bl.Gen_no_Validation_D("Y", "DN0001"));
            Assert.Equal("2", bl.Gen_no_Validation_D("N", "DN0001"));
            Assert.Equal("0", bl.Gen_no_Validation_C("N", "DN0001"));
        }

        [Fact]
        public void SupplierNotesAreSavedListedFoundAndDeleted()
        {
            Vocuher_Supplier_BL bl = new Vocuher_Supplier_BL();
            // One debit note and one credit note, both numbered "1" for supplier 101 with doc type
            // 2.
            Assert.Equal(2, bl.Insert(Env(Note, "01", "01", "2026", 1, "1", "D", 2, "101", "Return", 20, "01", "01", "2026", 1, "1", "C", 2, "101", "Rebate", 30)));
            Assert.Equal(2, bl.Create_details(Env(Dnd, "01", "01", "2026", 1, "1", "D", 1, "5001", 20, "01", "01", "2026", 1, "1", "C", 1, "5001", 30)));
            Assert.Equal(1, bl.UpdateVchrDetail(Env(Dnd, "01", "01", "2026", 1, "1", "D", 1, "5002", 20)));
            Assert.Equal(1, bl.Edit(Env("DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_NO,DNM_TYPE,DNM_DESC", "01", "01", "2026", 1, "1", "D", "Goods returned")));
            Assert.Equal(2, Rows(bl.GetAll(null)).Rows.Count);
            Assert.Equal("D", Rows(bl.SelectAll_Listing("2")).Rows[0]["DNM_TYPE"]);
            Assert.Equal("C", Rows(bl.SelectAll_Listing_CR("2")).Rows[0]["DNM_TYPE"]);
            Assert.Equal(1, bl.GetGridPopulationResult(0, 5, "1", "RETURNED", "2", "D").GetDetail());
            // Both notes are returned for doc type 2, number 1 and supplier 101, whatever their
            // type.
            Assert.Equal(2, Rows(bl.GET_DOC_MST("2", "1", "101")).Rows.Count);
            Assert.Equal(1, bl.Remove(Env("DND_CO_CODE,DND_SITE_CODE,DND_YEAR,DND_PER,DND_NO,DND_TYPE", "01", "01", "2026", 1, "1", "D")));
            Assert.Equal(1, bl.Delete_MST(Env("DNM_CO_CODE,DNM_SITE_CODE,DNM_YEAR,DNM_PER,DNM_NO,DNM_TYPE", "01", "01", "2026", 1, "1", "D")));
            Assert.Equal(30m, Rows(bl.GET_DOC_DTL("1", "101")).Rows[0]["DND_AMOUNT"]);
        }

        [Fact]
        public void PaymentWithWithholdingTaxPostsAndAddsToTheSuppliersRunningTotal()
        {
            CashPayment_BL bl = new CashPayment_BL();
            // Bank account B1 of type "B", the paying account of payment P1.
            Assert.Equal(1, bl.Insert(Env("CB_CO_CODE,CB_CODE,CB_TITLE,CB_TYPE", "01", "B1", "City Bank", "B")));
            Assert.Equal("B", Rows(bl.GetBankType()).Rows[0]["CB_TYPE"]);
            Assert.Equal(1, bl.InsertCashMaster(Env("PAY_CO_CODE,PAY_SITE_CODE,PAY_YEAR,PAY_PER,PAY_NO,PAY_DT,PAY_CS_CODE,PAY_CB_CODE,PAY_AMOUNT,PAY_DESC,"
                + "PAY_VCHR_TYPE,PAY_VCHR_NO", "01", "01", "2026", 1, "P1", Jan5, "101", "B1", 1000, "January rent", "BP", "1")));
            // Supplier 101 is debited 1000 against the bank (1100) credited 900 and withholding
            // tax (2200) credited 100: 900 + 100 = 1000.
            Assert.Equal(3, bl.InsertCashDetail(Env(Vd, "01", "01", "BP", "2026", 1, "1", 1, "101", 1000, 0, "01", "01", "BP", "2026", 1, "1", 2, "1100", 0, 900,
                "01", "01", "BP", "2026", 1, "1", 3, "2200", 0, 100)));
            const string Sw = "SW_CO_CODE,SW_SUPP_CODE,SW_YEAR,SW_WHT_CODE,SW_AMOUNT";
            // The supplier's withholding total is kept in GL_SUPPWHT and read directly.
            Func<decimal> total = () => Convert.ToDecimal(SqlHelper.Scalar("SELECT SW_AMOUNT FROM GL_SUPPWHT WHERE SW_SUPP_CODE = '101'"));
            Assert.Equal(1, bl.InsertSuppWHT(Env(Sw, "01", "101", "2026", "153", 1000)));
            Assert.Equal(1000m, total());
            Assert.Equal(1000m, Ledger("101"));
            Assert.Equal(-100m, Ledger("2200"));
            Assert.Equal(3, Rows(bl.GetDetails("P1", "01", "01", "2026", 1)).Rows.Count);
            // Both the old envelope (1000) and the new one (700) are passed; the call reports 2
            // and the stored total becomes 700.
            Assert.Equal(2, bl.UpdateSuppWHT(Env(Sw, "01", "101", "2026", "153", 1000), Env(Sw, "01", "101", "2026", "153", 700)));
            Assert.Equal(700m, total());
            Assert.Equal(1, bl.UpdateCashMaster(Env("PAY_CO_CODE,PAY_SITE_CODE,PAY_YEAR,PAY_PER,PAY_NO,PAY_DESC", "01", "01", "2026", 1, "P1", "Rent")));
            // The description edited on the payment also appears on the posted BP voucher master.
            Assert.Equal("Rent", SqlHelper.Scalar("SELECT VM_DESC FROM GL_VCHRMASTER WHERE VM_VCHR_TYPE = 'BP' AND VM_PST_TAG = '1'"));
            Assert.Equal(1, bl.UpdateCashDetail(Env(Vd, "01", "01", "BP", "2026", 1, "1", 3, "2300", 0, 100)));
            Assert.Equal(-100m, Ledger("2300"));
            Assert.Equal("Rent", Rows(bl.GetEditPayMst("01", "2026", 1, "P1", "BP", "1")).Rows[0]["PAY_DESC"]);
            const string Cqa = "CQA_CO_CODE,CQA_YEAR,CQA_BANK_CODE,CQA_VCHR_TYPE,CQA_NO,CQA_DESC";
            Assert.Equal(1, bl.InsertChequeAdvice(Env(Cqa, "01", "2026", "B1", "BP", 121, "Pay Ali")));
            Assert.Equal(1, bl.UpdateChequeAdvice(Env(Cqa, "01", "2026", "B1", "BP", 121, "Pay Ali Traders")));
        }

        [Fact]
        public void KnockOffOfAPaymentAgainstABillLeavesTheRemainderOpen()
        {
            // Bill PB 7 credits supplier 101 with 500; payment CP 3 then debits 101 with 300
            // against 1100.
            Post(PostBill(), "CP", "3", "101", "1100", 300);
            // The base currency PKR is set here, and the knock-off fetches below filter on it.
            SqlHelper.Execute("INSERT INTO GL_PARAMETER (PAR_CO_CODE, PAR_SITE_CODE, PAR_BASE_CURR) VALUES ('01', '01', 'PKR')");
            new SupplierSetup_BL().Insert(Env("SUP_CO_CODE,SUP_TYPE,SUP_CODE,SUP_TITLE,SUP_LEVEL", "01", "L", "101", "Ali Traders", 2));
            Knockoff_BL bl = new Knockoff_BL();
            Func<string, DataTable> credits = type => Rows(bl.FetchDataForCridit("101", "PKR", "", "z", "01", "01", "1", "1", type));
            // Nothing has been knocked off yet, so the whole 500 of PB 7's credit line is open.
            Assert.Equal(500m, credits("L").Rows[0]["VD_OPEN"]);
            Assert.Empty(credits("F").Rows);
            string no = bl.GetMaxCode(Env("TK_CO_CODE,TK_TYPE", "01", "AP"));
            Assert.False(bl.CheckIfVoucherExist(no));
            Assert.Equal(1, bl.Insert(Env("TK_CO_CODE,TK_TYPE,TK_NO,TK_VCHR_TYPE,TK_SR_YEAR,TK_SR_PER,TK_SR_VCHR_NO,TK_SR_SEQ,TK_TGT_VCHR_TYPE,TK_TGT_YEAR,"
                + "TK_TGT_PER,TK_TGT_VCHR_NO,TK_TGT_SEQ,TK_AMOUNT", "01", "AP", no, "CP", "2026", 1, "3", 1, "PB", "2026", 1, "7", 2, 300)));
            Assert.True(bl.CheckIfVoucherExist(no));
            Envelope ko = Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "AP", no);
            Assert.Equal(1, bl.Posting(ko));
            // Once posted, the open credit falls from 500 to 500 − 300 = 200.
            Assert.Equal(200m, credits("L").Rows[0]["VD_OPEN"]);
            // The 300 debit of CP 3 is fully used, so no open debit remains.
            Assert.Empty(Rows(bl.FetchDataForDebit("101", "PKR", "", "z", "01", "01", "1", "1", "L")).Rows);
            Assert.Equal(300m, Rows(bl.KnockOffAmountTracking("TK_TYPE = @0", new object[] { "AP" })).Rows[0]["TK_AMOUNT"]);
            Assert.Equal(1, bl.UpdateVchrDetail("01", "2026", 1, "7", 2, "C", 200, "PB", "", "01", 300));
            Assert.Empty(credits("L").Rows);
            Assert.Single(Rows(bl.GetByID(ko)).Rows);
            // The knock-off is deleted through the same key envelope, and nothing is left in the
            // list.
            Assert.Equal(1, bl.Remove(ko));
            Assert.Empty(Rows(bl.GetAll(null)).Rows);
            SqlHelper.Execute("INSERT INTO GL_CALPERIOD (CP_CO_CODE, CP_YEAR, CP_PER, CP_START_DATE) VALUES ('01', '2026', 1, '2026-01-01')");
            // The answer is the start date of period 1 of 2026, read from GL_CALPERIOD.
            Assert.Equal(new DateTime(2026, 1, 1), Rows(bl.TimeAndDateValidation(1, "2026")).Rows[0]["CP_START_DATE"]);
        }

        [Fact]
        public void TaxChallanIsReceivedWithItsReceiptNumber()
        {
            SqlHelper.Execute("INSERT INTO AP_TAXCHALLAN (TCH_CO_CODE, TCH_CODE, TCH_TITLE, TCH_AMOUNT) VALUES ('01', 'T1', 'January 153', 100), ('01', 'T2', 'February 153', 50)");
            TaxChallanReceiving_BL bl = new TaxChallanReceiving_BL();
            // T1 gets a receipt number and a receiving date; T2 is left without them.
            Assert.Equal(1, bl.Edit(Env("TCH_CO_CODE,TCH_CODE,TCH_CPR_NO,TCH_RECV_DT", "01", "T1", "CPR-9", Jan5)));
            // Filters "t" and "january" match only T1, and the page carries its new receipt
            // number.
            syveVia_Core.IEnvelope page = bl.GridPopulationResult(0, 5, "t", "january");
            Assert.Equal(1, page.GetDetail());
            Assert.Equal("CPR-9", Rows(page).Rows[0]["TCH_CPR_NO"]);
        }
    }
}
