/*
 * Exercises the cheque-payment business object against a test database seeded by the constructor,
 * which xUnit runs again for each test: one bank, three accounts, a withholding-tax code and a
 * supplier tied to that code. Most tests start with Pay, which writes a cheque, its voucher
 * master, three voucher lines and the cheque's withholding record in that order. The tests then
 * check ledger totals, voucher and cheque numbering, knock-off balances, cancellation, deletion
 * and edit against that voucher. Every call uses company '01', site '01', year '2026', period 1
 * and voucher type 'CP'.
 */
using System;
using System.Data;
using System.Linq;
using GLDataLayer;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Cheque payments to other parties: the cheque, its voucher in the ledger, withholding tax, cancellation and deletion.</summary>
    public class ChequeTests : DbTest
    {
        /// <summary>
        /// Column order for every voucher-line envelope in these tests; values passed with it must
        /// follow this order and end with debit, then credit.
        /// </summary>
        const string Vd = "VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT";
        readonly ChequePaymentOthers bl = new ChequePaymentOthers();

        public ChequeTests()
        {
            // The bank's last cheque number '000120' is what GetMaximumCheque reports before any
            // payment is stored.
            SqlHelper.Execute("INSERT INTO GL_BANK (BK_CO_CODE, BK_CODE, BK_TITLE, BK_ACC_CODE, BK_LAST_CHQ) VALUES ('01', 'B1', 'City Bank', '1100', '000120')");
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE, COA_TYPE) VALUES ('01', '1100', 'Bank', 'D'), "
                + "('01', '2100', 'Rent payable', 'D'), ('01', '2200', 'Tax payable', 'D')");
            SqlHelper.Execute("INSERT INTO GL_WHTAX (WT_CO_CODE, WT_CODE, WT_RATE, WT_LIMIT, WT_ACC_CODE) VALUES ('01', 'W1', 10, 50000, '2200')");
            // CS_WHT_CODE 'W1' ties the supplier to the tax code whose rate 10 and account '2200'
            // the withholding test reads back.
            SqlHelper.Execute("INSERT INTO GL_CUSTSUPP (CS_CO_CODE, CS_CODE, CS_TITLE, CS_TYPE, CS_WHT_CODE, CS_RENT) VALUES ('01', 'S1', 'Landlord', 'S', 'W1', '1')");
        }

        /// <summary>Pays 1000 to the landlord by cheque: 900 from the bank and 100 withheld. Returns the cheque's serial.</summary>
        decimal Pay(string vno)
        {
            // The next serial for the company and year; the first test expects 1 on an empty table
            // and 2 once one cheque exists.
            decimal serial = bl.CreateMaxChq("01", "2026");
            DateTime dt = new DateTime(2026, 1, 5);
            // The cheque carries the net 900 actually paid, and vno links it to the voucher
            // written next.
            bl.InsertCheque(Env("CHQ_CO_CODE,CHQ_SITE_CODE,CHQ_YEAR,CHQ_PER,CHQ_BANK_CODE,CHQ_VCHR_TYPE,CHQ_NO,CHQ_VCHR_NO,CHQ_DT,CHQ_BANK_CHQ_NO,CHQ_ACC_CODE,CHQ_PAID_TO,CHQ_AMOUNT",
                "01", "01", "2026", 1, "B1", "CP", serial, vno, dt, "000121", "2100", "Landlord", 900));
            bl.InsertVchrMaster(Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT", "01", "01", "CP", "2026", 1, vno, dt));
            // Sequences 1 to 3 debit 1000 to the payee account and credit 900 to the bank and 100
            // to tax payable, so 1000 = 900 + 100 and the voucher balances.
            bl.InsertPayeeVchrDetail(Env(Vd, "01", "01", "CP", "2026", 1, vno, 1, "2100", 1000, 0));
            bl.InsertBankVchrDetail(Env(Vd, "01", "01", "CP", "2026", 1, vno, 2, "1100", 0, 900));
            bl.InsertWHTVchrDetail(Env(Vd, "01", "01", "CP", "2026", 1, vno, 3, "2200", 0, 100));
            // Keyed by the same bank, type and serial as the cheque, which is how the cancel test
            // later removes it; taxable 1000 at rate 10 gives the 100 withheld.
            bl.InsertChequeWhtDetail(Env("CQW_CO_CODE,CQW_YEAR,CQW_BANK_CODE,CQW_VCHR_TYPE,CQW_NO,CQW_WHT_CODE,CQW_SUPP_CODE,CQW_TAXABLE_AMT,CQW_AMOUNT",
                "01", "2026", "B1", "CP", serial, "W1", "S1", 1000, 100));
            return serial;
        }

        [Fact]
        public void ChequePaymentPostsABalancedVoucherThatTheLedgerShows()
        {
            // With no voucher stored, the next number for the period is '1'.
            Assert.Equal("1", bl.GetMaximumVoucherNoByPeriod("01", "CP", "2026", 1));
            Assert.Equal(1m, Pay("1"));
            Assert.Equal(2m, bl.CreateMaxChq("01", "2026"));
            Assert.True(bl.CheckIfVoucherExist("01", "01", "2026", 1, "CP", "1"));
            DataTable sums = Rows(bl.GetAccSumForCancel("01", "CP", "1", "2026", 1));
            // All lines of voucher 1 summed: total debits must equal total credits.
            Assert.Equal(sums.Compute("SUM(VD_DEBIT)", ""), sums.Compute("SUM(VD_CREDIT)", ""));
            // The bank's credit of 900 shows as -900 with no date limit; a date of 4 January, a
            // day before the cheque, gives 0.
            Assert.Equal(-900m, bl.GetTotalDebitAmt("B1", "01", null, "PKR"));
            Assert.Equal(0m, bl.GetTotalDebitAmt("B1", "01", new DateTime(2026, 1, 4), "PKR"));
            Assert.Equal(-900m, bl.GetTotalDebitAmtPayee("01", "B1", 1, "2026", "CP", "1", "PKR"));
            // The payee account's line returns the 1000 debit.
            Assert.Equal(1000m, Rows(bl.GetCreDebForCancel("01", "2100")).Rows[0]["VD_DEBIT"]);
            // Exactly one withholding line exists, joined to its account's title.
            DataRow wht = Rows(bl.GetEditWHTCOA_CC_SUB_ANADetails("01", "2026", 1, 1, "CP")).Rows.Cast<DataRow>().Single();
            Assert.Equal("Tax payable", wht["COA_TITLE"]);
            // Once voucher 1 exists, the next number by year and with no year are both '2'.
            Assert.Equal("2", bl.GetMaximumVoucherNoByYear("01", "CP", "2026"));
            Assert.Equal("061", bl.GetMaximumVoucherNoByDate("01", "CP", "2026", 1, new DateTime(2026, 1, 6)));
            Assert.Equal("2", bl.GetMaximumVoucherNoAnyway("01", "CP"));
            Assert.Equal(new DateTime(2026, 1, 5), bl.GetChequeDate("01", "2026", 1));
            // Flag '0' returns the cheque date found for the period; flag '1' returns the given
            // date string as a date.
            Assert.Equal(new DateTime(2026, 1, 5), bl.GetCurrentDateonLoad("0", "2026-01-20", "01", "2026", 1));
            Assert.Equal(new DateTime(2026, 1, 20), bl.GetCurrentDateonLoad("1", "2026-01-20", "01", "2026", 1));
        }

        [Fact]
        public void ReviseGridPagesTheFilteredChequesOfTheUsersVoucherTypes()
        {
            Pay("1");
            // The answer is a string flag: '0' until a voucher-type user row links the user to
            // 'CP', then '1'.
            Assert.Equal("0", bl.CheckifUserEditAuthorize("CP", "amir"));
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPEUSER (VTU_CO_CODE, VTU_VCHRTYPE, VTU_USR_ID) VALUES ('01', 'CP', 'amir')");
            Assert.Equal("1", bl.CheckifUserEditAuthorize("CP", "amir"));
            // With these paging and filter arguments the one cheque comes back with its bank
            // title; GetDetail carries the total match count.
            iSherp_Core.IEnvelope page = bl.GetReviseDetails(0, 10, "", "", "", "", "0001", "RENT", "", "", "city", "", "", "", "01", "2026", 1, "amir", "01", "01", "0");
            Assert.Equal(1, page.GetDetail());
            Assert.Equal("City Bank", Rows(page).Rows[0]["BK_TITLE"]);
            // The filter '0009' in the same position as '0001' matches nothing, so the count is 0.
            Assert.Equal(0, bl.GetReviseDetails(0, 10, "", "", "", "", "0009", "", "", "", "", "", "", "", "01", "2026", 1, "amir", "01", "01", "0").GetDetail());
        }

        [Fact]
        public void NextCodeComesFromTheCalendar()
        {
            SqlHelper.Execute("INSERT INTO GL_CALENDAR (CAL_CO_CODE, CAL_CODE) VALUES ('01', '2026')");
            // With calendar code '2026' stored, the next code for prefix '20' is '2027'.
            Assert.Equal("2027", bl.GetNextCode("20"));
        }

        [Fact]
        public void BanksLastChequeNumberMovesOn()
        {
            Assert.Equal("000120", bl.GetMaximumCheque("01", "B1"));
            Pay("1");
            // Storing '000121' as the bank's last cheque updates one row, and GetMaximumCheque
            // then returns it.
            Assert.Equal(1, bl.UpdateBankAccount("01", "B1", "000121"));
            Assert.Equal("000121", bl.GetMaximumCheque("01", "B1"));
            // '000121', now held by both the bank row and the cheque, is reported as a duplicate;
            // '000122' is not.
            Assert.True(bl.CheckifDuplcateCheque("01", "B1", "000121"));
            Assert.False(bl.CheckifDuplcateCheque("01", "B1", "000122"));
        }

        [Fact]
        public void WithholdingTaxAddsToTheSuppliersRunningTotalAndItsRemovalTakesItBack()
        {
            // Two ranges with status 'F': 0 to 1000 at rate 0, and 1000.01 to 9999 at rate 5.
            SqlHelper.Execute("INSERT INTO GL_WHTRANGE (WR_CO_CODE, WR_STATUS, WR_FROM, WR_TO, WR_RATE) VALUES ('01', 'F', 0, 1000, 0), ('01', 'F', 1000.01, 9999, 5)");
            Assert.Equal(10m, Rows(bl.GetMarkedWhtRate("S1")).Rows[0]["WT_RATE"]);
            Assert.Equal("2200", Rows(bl.GetCreditAccountWHT("S1", "01")).Rows[0]["WT_ACC_CODE"]);
            // Each update adds to the supplier's yearly amount for the code: 1000 then 1500 gives
            // 2500.
            Assert.Equal(1, bl.UpdateSuppWHT(1000, "01", "S1", "2026", "W1"));
            Assert.Equal(1, bl.UpdateSuppWHT(1500, "01", "S1", "2026", "W1"));
            decimal total = (decimal)Rows(bl.GetPreviousWhtAmount("01", "S1", "2026", "W1")).Rows[0]["SW_AMOUNT"];
            Assert.Equal(2500m, total);
            // 2500 falls in the second range, so the rate is 5.
            Assert.Equal(5m, Rows(bl.GetWHTRange(total, "F")).Rows[0]["WR_RATE"]);
            // Removing 1500 takes the running total back from 2500 to 1000.
            Assert.Equal(1, bl.RemoveSuppWHT(1500, "01", "W1", "S1", "2026"));
            Assert.Equal(1000m, Rows(bl.GetSupplierWithHolding("W1", "2026", "S1", "01")).Rows[0]["SW_AMOUNT"]);
        }

        [Fact]
        public void CancelledChequeKeepsItsRowAndLeavesTheLedger()
        {
            // Cancel runs in three steps: delete the withholding record, mark the cheque, then
            // update the voucher master; each touches one row.
            decimal serial = Pay("1");
            Assert.Equal(1, bl.DeleteWhtDetailForCancel("01", "2026", "B1", "CP", serial));
            Assert.Equal(1, bl.UpdateChequeStatusForCancel("01", "2026", "B1", "CP", serial));
            Assert.Equal(1, bl.UpdateVchrMasterForCancel("01", "2026", 1, "CP", "1"));
            // The cheque row stays, with status 'C'.
            Assert.Equal("C", Rows(bl.GetDataByCode("1")).Rows[0]["CHQ_STATUS"]);
            Assert.Empty(Rows(bl.GetEditWHTDetails("01", "2026", "B1", serial, "CP")).Rows);
            // After cancel the bank total is 0, so the cancelled voucher no longer counts in the
            // ledger.
            Assert.Equal(0m, bl.GetTotalDebitAmt("B1", "01", null, "PKR"));
        }

        [Fact]
        public void DeletedVoucherIsCopiedIntoTheDeletedVoucherData()
        {
            decimal serial = Pay("1");
            Assert.Equal(0m, bl.ValidateLastCheque("01", "2026", "B1", "CP", 1, "1"));
            // The copies read the live master and its three lines, so they run before the live
            // rows are deleted.
            Assert.Equal(1, bl.InsertDelVchMaster(bl.GetVoucherMasterForCancel("01", "CP", "1", "2026", 1)));
            Assert.Equal(3, bl.InsertDelVchDetail(bl.GetVoucherDetailForCancel("01", "CP", "1", "2026", 1)));
            Assert.Equal(3, bl.DeleteAllVoucherDetails("01", "2026", 1, "CP", "1"));
            Assert.Equal(1, bl.DeleteVoucherMaster("01", "2026", 1, "CP", "1"));
            Assert.Equal(1, bl.DeleteCheque("01", "2026", "B1", "CP", serial));
            Assert.False(bl.CheckIfVoucherExist("01", "01", "2026", 1, "CP", "1"));
            // The copied third line, the tax line, carries line type 'W'.
            Assert.Equal("W", SqlHelper.Scalar("SELECT VD_LINE_TYPE FROM GL_DELVCHRDETAIL WHERE VD_SEQ = 3"));
        }

        [Fact]
        public void EditRewritesTheLinesUnlessReconciledEntriesBlockIt()
        {
            Pay("1");
            Assert.Equal(0, bl.GetReconciledEntriesCount("01", "CP", "2026", 1, "1"));
            // The edit replaces all three lines with two lines of 800 and no tax line, and the
            // bank total follows to -800.
            Assert.Equal(3, bl.DeleteAllVoucherDetails("01", "2026", 1, "CP", "1"));
            bl.InsertPayeeVchrDetail(Env(Vd, "01", "01", "CP", "2026", 1, "1", 1, "2100", 800, 0));
            bl.InsertBankVchrDetail(Env(Vd, "01", "01", "CP", "2026", 1, "1", 2, "1100", 0, 800));
            Assert.Equal(-800m, bl.GetTotalDebitAmt("B1", "01", null, "PKR"));
            // Marking the bank line reconciled turns the count from 0 to 1.
            SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_RECON_TAG = '1', VD_RECON_DT = '2026-01-31' WHERE VD_ACC_CODE = '1100'");
            Assert.Equal(1, bl.GetReconciledEntriesCount("01", "CP", "2026", 1, "1"));
        }

        [Fact]
        public void ClosedDateIsReportedForItsApplicationOnly()
        {
            SqlHelper.Execute("INSERT INTO GL_CLOSEDDATE (CD_CO_CODE, CD_DATE, CD_APP_CODE) VALUES ('01', @0, 'GL')", new DateTime(2026, 1, 5));
            // Only an exact date stored for the same application counts: another application or
            // the next day gives 0.
            Assert.Equal(1, bl.CheckClosedDate(new DateTime(2026, 1, 5), "GL"));
            Assert.Equal(0, bl.CheckClosedDate(new DateTime(2026, 1, 5), "AP"));
            Assert.Equal(0, bl.CheckClosedDate(new DateTime(2026, 1, 6), "GL"));
        }

        [Fact]
        public void KnockOffSetsOffOpenLinesAndAnEditTakesItBack()
        {
            Pay("1");
            // The payee debit of 1000 is open with its full balance.
            Assert.Equal(1000m, Rows(bl.GetKnockOffDebitRecords("2100", "01", "PKR", "01", "01")).Rows[0]["VD_BALANCE"]);
            // Setting off 900 against the bank line, sequence 2, leaves no open bank credit.
            Assert.Equal(1, bl.UpdateCreditSetOff("2026", 1, "01", "01", "CP", "1", 2, "PKR", 900, 0));
            Assert.Empty(Rows(bl.GetKnockOffCreditRecords("1100", "01", "PKR", "01", "01")).Rows);
            // The 900 set off is what an edit of the voucher reads back.
            Assert.Equal(900m, bl.GetSetOffAmountonEdit("01", "CP", "2026", 1, "1"));
            // After the edit call with 400, the bank line is open again with a balance of 400.
            Assert.Equal(1, bl.UpdateCreditSetOffEdit("2026", 1, "01", "CP", "1", 2, "1100", 400));
            Assert.Equal(400m, Rows(bl.GetKnockOffCreditRecords("1100", "01", "PKR", "01", "01")).Rows[0]["VD_BALANCE"]);
        }
    }
}
