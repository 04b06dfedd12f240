/*
 * Drives the bill, receipt, knock-off and bank reconciliation classes against the test database
 * and asserts both the values they return and the rows they leave. Bills, receipts and vouchers
 * are written through the classes themselves, while bank, calendar-period and closed-date rows go
 * in by SQL where a case needs them. Voucher and Lines build a posted voucher fixed to company 01,
 * site 01, year 2026 and period 1. PostReceipt chains a bank row, a receipt and its three typed
 * lines for the receipt tests, and Count reads table sizes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GLDataLayer;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Bills, receipts, knock-off and bank reconciliation.</summary>
    public class BillsTests : DbTest
    {
        /// <summary>
        /// Column lists for bill masters, the bill-to-voucher track and receipt masters; the values
        /// passed with them fill rows in this order.
        /// </summary>
        const string Bill = "BM_CO_CODE,BM_SITE_CODE,BM_YEAR,BM_PER,BM_NO,BM_DOC_TYPE,BM_TYPE,BM_CS_CODE,BM_CURR,BM_AMOUNT,BM_DT";
        const string Track = "TR_CO_CODE,TR_SITE_CODE,TR_YEAR,TR_PER,TR_NO,TR_DOC_TYPE,TR_VCHR_TYPE,TR_VCHR_NO";
        const string Receipt = "RM_CO_CODE,RM_SITE_CODE,RM_YEAR,RM_PER,RM_NO,RM_TYPE,RM_SERIAL,RM_DT,RM_CS_CODE,RM_BK_CODE,RM_AMOUNT,RM_VCHR_TYPE,RM_VCHR_NO";
        static readonly DateTime Jan10 = new DateTime(2026, 1, 10);

        /// <summary>A posted, verified voucher of period 1 dated 10 January; lines are account, debit, credit (in PKR).</summary>
        static Envelope Voucher(string type, string no, params object[] lines)
        {
            // Only type and number vary, so every voucher made here shares period 1 of 2026 and
            // the 10 January date, which the later lookups by period or date rely on.
            Envelope env = Env("VM_CO_CODE,VM_SITE_CODE,VM_YEAR,VM_PER,VM_VCHR_TYPE,VM_NO,VM_DT,VM_PST_TAG,VM_VERIFIED", "01", "01", "2026", 1, type, no, Jan10, "1", "1");
            env.SetDetail(Lines(type, no, lines));
            return env;
        }

        static DataTable Lines(string type, string no, params object[] lines)
        {
            List<object> v = new List<object>();
            for (int i = 0; i < lines.Length; i += 3)
                v.AddRange(new object[] { "01", "01", "2026", 1, type, no, i / 3 + 1, lines[i], lines[i + 1], lines[i + 2], "PKR" });
            return Rows(Env("VD_CO_CODE,VD_SITE_CODE,VD_YEAR,VD_PER,VD_VCHR_TYPE,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT,VD_FC_CODE", v.ToArray()));
        }

        static int Count(string sql)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM " + sql));
        }

        [Fact]
        public void BillsAreNumberedPerPeriodOrYearWithOrWithoutPrefixPostedAndVerified()
        {
            Bills_BL bl = new Bills_BL();
            // Three bills of document type 5: B0007 in period 1, B0009 in period 2, and 0003 in
            // period 1 with no prefix.
            bl.InsertBillMaster(Env(Bill, "01", "01", "2026", 1, "B0007", 5, "S", "S1", "PKR", 100m, Jan10, "01", "01", "2026", 2, "B0009", 5, "S", "S1", "PKR", 50m, Jan10,
                "01", "01", "2026", 1, "0003", 5, "S", "S1", "PKR", 20m, Jan10));
            // Numbers keep their four-digit width. Within period 1 the highest B bill is B0007,
            // giving B0008; the year-wide overload also sees B0009 and gives B0010.
            Assert.Equal("B0008", bl.GetMaximumDoc("01", "01", "2026", 1m, "5", "B"));
            Assert.Equal("B0010", bl.GetMaximumDoc("01", "01", "2026", "5", "B"));
            // Without a prefix only 0003 counts in period 1, giving 0004. Type 6 has no bills, so
            // its first number is a bare 1 with no padding.
            Assert.Equal("0004", bl.GetMaximumDocNoPrefix("01", "01", "2026", 1m, "5"));
            Assert.Equal("1", bl.GetMaximumDocNoPrefix("01", "01", "2026", "6"));
            Assert.True(bl.CountMasterBillPeriod("01", "01", "2026", 1, "B0007"));
            Assert.True(bl.CountMasterBillYear("01", "01", "2026", "B0009"));
            bl.InsertBillDetail(Env("BD_CO_CODE,BD_SITE_CODE,BD_YEAR,BD_PER,BD_NO,BD_SEQ,BD_ACC_CODE,BD_AMOUNT", "01", "01", "2026", 1, "B0007", 1, "5001", 100m));
            // The detail lookup also keys on document type, so the same bill number under type 6
            // finds no lines.
            Assert.Single(Rows(bl.GetDetailsDocWise("B0007", "01", "01", "2026", 1m, "5")).Rows);
            Assert.Empty(Rows(bl.GetDetailsDocWise("B0007", "01", "01", "2026", 1m, "6")).Rows);

            // Three matches the voucher's master row plus its two lines.
            Assert.Equal(3, bl.InsertVchrMaster(Voucher("PV", "1", "5001", 100m, 0m, "2001", 0m, 100m)));
            // This track row links bill B0007 to voucher PV 1; it is what lets the next two
            // lookups go from bill to voucher and back.
            bl.InsertVchrTrack(Env(Track, "01", "01", "2026", 1, "B0007", 5, "PV", "1"));
            Assert.Equal(2, Rows(bl.GetVchrDetailQuery(1m, "01", "01", "2026", 5m, "B0007")).Rows.Count);
            Assert.Equal("B0007", bl.CheckIfVoucherExist("01", "01", "2026", 1m, "PV", "1", "S"));
            Assert.Equal(1, bl.UpdateDetailVerifyTag("01", "01", "2026", 1, "PV", "1", "0", "amir"));
            Assert.Equal(1, bl.UpdateMasterVerifyTag("01", "01", "2026", 1, "PV", "1", "1", "amir", "amir"));
            Assert.Equal("amir", Rows(bl.GetVchrMstrQuery(1m, "01", "01", "2026", 5m, "B0007")).Rows[0]["VM_VERUSR_HIST"]);
            // The end date is passed before the start; 10 January lies between them.
            Assert.Single(Rows(bl.GetSelectRecord("0", "0", "1", "1", "2026-01-31", "2026-01-01")).Rows);
            Assert.True(bl.GetTagCount("01", "2026", 1m, "01", "B0007"));
            Assert.False(bl.CheckifKnockoff("01", "01", "2026", 1m, "B0007"));
        }

        [Fact]
        public void OutstandingBillsPostAndDeleteOnlyTheirKindsVoucher()
        {
            // Bill 0001 is kind S for party S1 at 100, and bill 0002 is kind C for party C1 at 80,
            // both in period 1.
            new Bills_BL().InsertBillMaster(Env(Bill, "01", "01", "2026", 1, "0001", 5, "S", "S1", "PKR", 100m, Jan10, "01", "01", "2026", 1, "0002", 5, "C", "C1", "PKR", 80m, Jan10));
            OutstandingBills bl = new OutstandingBills();
            Assert.Equal("0002", Rows(bl.GetallBills("2026", 1, "01", "C")).Rows[0]["BM_NO"]);
            Assert.Equal(1, bl.UpdateBills(Env("BM_CO_CODE,BM_SITE_CODE,BM_YEAR,BM_PER,BM_NO,BM_DESC", "01", "01", "2026", 1, "0001", "Opening")));
            // The second filter OPEN matches the description Opening set just above. GetDetail
            // gives 1, as only bill 0001 carries that description.
            IEnvelope page = bl.GridPopulationResult(0, 10, "", "OPEN");
            Assert.Equal("0001", Rows(page).Rows[0]["BM_NO"]);
            Assert.Equal(1, page.GetDetail());
            bl.InsertVchrMaster(Voucher("JV", "1", "5001", 100m, 0m, "2001", 0m, 100m));
            new Bills_BL().InsertVchrTrack(Env(Track, "01", "01", "2026", 1, "0001", 5, "JV", "1"));
            Assert.Equal("0001", bl.CheckIfVoucherExist("01", "01", "2026", 1, "JV", "1", "S"));
            // Asked with kind C, the tracked voucher yields null, because its bill is kind S.
            Assert.Null(bl.CheckIfVoucherExist("01", "01", "2026", 1, "JV", "1", "C"));
            // Deleting by kind C touches nothing. Kind S removes voucher JV 1, and its two lines
            // and master then sit in the GL_DEL tables instead.
            Assert.Equal(0, bl.DeleteBills("C", "01", "JV", "2026", 1, "1"));
            Assert.Equal(1, bl.DeleteBills("S", "01", "JV", "2026", 1, "1"));
            Assert.Equal(0, Count("GL_VCHRDETAIL"));
            Assert.Equal(2, Count("GL_DELVCHRDETAIL"));
            Assert.Equal(1, Count("GL_DELVCHRMASTER"));
        }

        [Fact]
        public void KnockOffIsSavedFoundAndRemoved()
        {
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE, COA_OPEN_ITEM) VALUES ('01', '1201', 'Debtors', '1'), ('01', '4001', 'Sales', '0')");
            KnockOff_BL bl = new KnockOff_BL();
            // Only 1201 carries COA_OPEN_ITEM 1, and its title Debtors is the first row.
            Assert.Equal("Debtors", Rows(bl.GetGridPopulationResult(0, 10, "", "", "1")).Rows[0]["COA_TITLE"]);
            // With no type K knock-offs the next number is 1; after one is saved it becomes 2.
            Assert.Equal("1", bl.GetMaxCode(Env("TK_CO_CODE,TK_TYPE", "01", "K")));
            Assert.Equal(1, bl.Insert(Env("TK_CO_CODE,TK_TYPE,TK_NO,TK_AMOUNT", "01", "K", 1, 5m)));
            Assert.Equal("2", bl.GetMaxCode(Env("TK_CO_CODE,TK_TYPE", "01", "K")));
            Assert.Single(Rows(bl.GetByID(Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "K", 1))).Rows);
            Assert.Single(Rows(bl.CheckIfVoucherExist("1")).Rows);
            Assert.Equal(1, bl.Remove(Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "K", 1)));
            Assert.Empty(Rows(bl.GetAll(null)).Rows);
        }

        [Fact]
        public void KnockingOffADebitAgainstASmallerCreditLeavesTheRestOpen()
        {
            OutstandingBills ob = new OutstandingBills();
            ob.InsertVchrMaster(Voucher("JV", "1", "1201", 100m, 0m, "4001", 0m, 100m));
            ob.InsertVchrMaster(Voucher("JV", "2", "3001", 60m, 0m, "1201", 0m, 60m));
            KnockOff_BL bl = new KnockOff_BL();
            // Before any knock-off the 60 credit is still open.
            Assert.Single(Rows(bl.FetchDataForCridit("1201", "PKR", "", "z", "01", "01", "1", "1")).Rows);
            bl.Insert(Env("TK_CO_CODE,TK_TYPE,TK_NO,TK_VCHR_TYPE,TK_SR_YEAR,TK_SR_PER,TK_SR_VCHR_NO,TK_SR_SEQ,TK_TGT_VCHR_TYPE,TK_TGT_YEAR,TK_TGT_PER,TK_TGT_VCHR_NO,TK_TGT_SEQ,TK_AMOUNT",
                "01", "K", 1, "JV", "2026", 1, "1", 1, "JV", "2026", 1, "2", 2, 60m));
            // Posting the same knock-off twice applies it once: the second call changes no rows.
            Assert.Equal(1, bl.Posting(Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "K", 1)));
            Assert.Equal(0, bl.Posting(Env("TK_CO_CODE,TK_TYPE,TK_NO", "01", "K", 1)));
            // The debit's open amount is 100 - 60 = 40, and the credit, fully used, drops out of
            // the list.
            Assert.Equal(40m, Rows(bl.FetchDataForDebit("1201", "PKR", "", "z", "01", "01", "1", "1")).Rows[0]["VD_OPEN"]);
            Assert.Empty(Rows(bl.FetchDataForCridit("1201", "PKR", "", "z", "01", "01", "1", "1")).Rows);
            Assert.Equal(60m, Rows(bl.KnockOffAmountTracking("TK_SR_VCHR_NO = @0", new object[] { "1" })).Rows[0]["TK_AMOUNT"]);
            Assert.True(new Bills_BL().TrackKnockOff("01", "2026", 1m, "2", "JV"));
            Assert.Equal(1, bl.UpdateVchrDetail(Env("VD_CO_CODE,VD_SITE_CODE,VD_YEAR,VD_PER,VD_NO,VD_VCHR_TYPE,VD_SEQ,VD_SETOFF_AMT", "01", "01", "2026", 1, "1", "JV", 1, 0m)));
            Assert.Equal(100m, Rows(bl.FetchDataForDebit("1201", "PKR", "", "z", "01", "01", "1", "1")).Rows[0]["VD_OPEN"]);
        }

        [Fact]
        public void ReceiptNumberFollowsTheDocumentTypesHighestInThePeriod()
        {
            new Bills_BL().InsertReceiptMstr(Env("RM_CO_CODE,RM_SITE_CODE,RM_YEAR,RM_PER,RM_NO,RM_TYPE", "01", "01", "2026", 1, "R0004", "7", "01", "01", "2026", 1, "R0009", "8"));
            ReceiptBL bl = new ReceiptBL();
            // Only type 7 counts, so R0009 is ignored and R0004 gives R0005. Period 2 has no type
            // 7 receipts, so its number starts at R1 with no padding.
            Assert.Equal("R0005", bl.GetMaximumReceiptNo("01", "01", "2026", 1m, "7", "R"));
            Assert.Equal("R1", bl.GetMaximumReceiptNo("01", "01", "2026", 2m, "7", "R"));
        }

        /// <summary>A receipt (serial 1) from C1 into bank HBL (account 1101), voucher RV 1: bank 95, tax 5, customer 100.</summary>
        static void PostReceipt(string no, int period)
        {
            // Maps bank HBL to account 1101, the account the bank line below uses.
            SqlHelper.Execute("INSERT INTO GL_BANK (BK_CO_CODE, BK_CODE, BK_ACC_CODE) VALUES ('01', 'HBL', '1101')");
            Envelope env = Env(Receipt, "01", "01", "2026", period, no, "7", 1, Jan10, "C1", "HBL", 100m, "RV", "1");
            // Bank 95 and withholding tax 5 are debited, together matching the customer's 100
            // credit.
            DataTable lines = Lines("RV", "1", "1101", 95m, 0m, "1301", 5m, 0m, "1201", 0m, 100m);
            lines.Columns.Add("VD_LINE_TYPE");
            // Tags the lines by position with B, W and P: bank 1101, tax 1301 and party 1201,
            // which the three edit lookups of the next test pick apart.
            for (int i = 0; i < 3; i++)
                lines.Rows[i]["VD_LINE_TYPE"] = "BWP".Substring(i, 1);
            env.SetDetail(lines);
            Assert.Equal(5, new ReviseReceipt().InsertReceipt(env));
        }

        [Fact]
        public void ReceiptPostsToTheLedgerAndIsFoundForRevision()
        {
            PostReceipt("R0003", 1);
            ReviseReceipt bl = new ReviseReceipt();
            Assert.Equal("1", SqlHelper.Scalar("SELECT VM_PST_TAG FROM GL_VCHRMASTER WHERE VM_NO = '1' AND VM_PAYEE = 'C1'"));
            Assert.Equal(100m, bl.GetTotalCreditAmt("1201", "01", Jan10, ""));
            // Moving the voucher to 15:00 on the same day leaves the total at 100, so the date is
            // matched by day.
            SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_DT = @0", Jan10.AddHours(15));
            Assert.Equal(100m, bl.GetTotalCreditAmt("1201", "01", Jan10, ""));
            Assert.Equal(100m, bl.GetTotalCreditAmtPayee("01", "1201", 1, "2026", "RV", "1", null));
            Assert.Equal("1101", Rows(bl.GetEditBankCOA_CC_SUB_ANADetails("01", "2026", 1, "1", "RV")).Rows[0]["VD_ACC_CODE"]);
            Assert.Equal("1301", Rows(bl.GetEditWHTCOA_CC_SUB_ANADetails("01", "2026", 1, "1", "RV")).Rows[0]["VD_ACC_CODE"]);
            Assert.Equal("1201", Rows(bl.GetEditPayeeCOA_CC_SUB_ANADetails("01", "2026", 1, "1", "RV")).Rows[0]["VD_ACC_CODE"]);
            Assert.Equal("R0003", bl.GetMaximumReceiptByPeriod("01", "2026", 1, "R"));
            Assert.Equal("R0003", bl.GetMaximumReceiptByYear("01", "2026", "R"));
            Assert.Equal(1m, bl.GetMaximumSerial("2026", "01"));
            Assert.Equal((DateTime?)Jan10, bl.GetReceiptDate("01", "2026", 1, 1m));
            Assert.True(bl.CheckIfReceiptExist("01", "01", "2026", 1, "R0003"));
            Assert.Single(Rows(bl.GetEditReceiptDetails("01", "2026", 1, "HBL", "1", "RV")).Rows);
            Assert.Single(Rows(bl.GetReviseDetails("", "R0003", "2026-01-10", "", "100", "RV", "1", "1", "01", "", "", "01", "2026", 1, "", "01", "01", "HBL")).Rows);
            Assert.Empty(Rows(bl.GetReviseDetails("", "", "", "", "99", "", "", "", "", "", "", "01", "2026", 1, "", "01", "01", "")).Rows);
            // Period 1 starts and ends on 10 January. CheckClosedPeriod gives 0 until a closed
            // date for AR on that day is recorded, then it gives 1.
            SqlHelper.Execute("INSERT INTO GL_CALPERIOD (CP_CO_CODE, CP_YEAR, CP_PER, CP_START_DATE, CP_END_DATE) VALUES ('01', '2026', 1, @0, @1)", Jan10, Jan10);
            Assert.Equal("0", bl.CheckClosedPeriod(1, "2026", "01"));
            SqlHelper.Execute("INSERT INTO GL_CLOSEDDATE (CD_CO_CODE, CD_DATE, CD_APP_CODE) VALUES ('01', @0, 'AR')", Jan10);
            Assert.Equal("1", bl.CheckClosedPeriod(1, "2026", "01"));
            // Deleting the receipt removes its voucher master, and its three lines are then found
            // in GL_DELVCHRDETAIL.
            Assert.Equal(1, bl.DeleteReceipt("01", "2026", "HBL", "RV", 1m));
            Assert.Equal(0, Count("GL_VCHRMASTER"));
            Assert.Equal(3, Count("GL_DELVCHRDETAIL"));
        }

        [Fact]
        public void CancelledReceiptLeavesTheLedgerAndReopensTheInvoiceItPaid()
        {
            Bills_BL bills = new Bills_BL();
            bills.InsertBillMaster(Env(Bill, "01", "01", "2026", 1, "0001", 5, "C", "C1", "PKR", 150m, Jan10));
            PostReceipt("R0001", 1);
            bills.InsertReceiptDtl(Env("RD_CO_CODE,RD_SITE_CODE,RD_YEAR,RD_PER,RD_NO,RD_TYPE,RD_SEQ,RD_BM_YEAR,RD_BM_PER,RD_BM_NO,RD_AMOUNT",
                "01", "01", "2026", 1, "R0001", "7", 1, "2026", 1, "0001", 100m));
            // The receipt detail pays 100 of the 150 invoice, leaving 150 - 100 = 50.
            Assert.Equal(50m, bills.getbillinfo("01", "01", "2026", 1, "0001"));
            Assert.Equal(150m, Rows(bills.GetReceiptDetailsQuery1("R0001", "7", "01", "01", "2026", 1m)).Rows[0]["BM_AMOUNT"]);
            // Cancelling marks the receipt C and the voucher VM_DELETED 1 rather than removing it,
            // and the invoice's balance is back to its full 150.
            Assert.Equal(1, new ReviseReceipt().UpdateReceiptStatusForCancel("01", "2026", "HBL", "RV", 1m));
            Assert.Equal("C", Rows(bills.GetReceiptDetails("01", "01", "2026", 1m, "R0001")).Rows[0]["RM_STATUS"]);
            Assert.Equal("1", SqlHelper.Scalar("SELECT VM_DELETED FROM GL_VCHRMASTER"));
            Assert.Equal(150m, Rows(bills.GetInvoiceGrid1("C1", "C", "01", "PKR", "2026", 1m)).Rows[0]["BM_BALANCE"]);
            Assert.Equal(1, bills.DeleteAR_RECEIPTMST("01", "01", "2026", 1m, "R0001", "7"));
        }

        [Fact]
        public void BankEntryIsReconciledAndReversed()
        {
            SqlHelper.Execute("INSERT INTO GL_BANK (BK_CO_CODE, BK_CODE, BK_ACC_CODE) VALUES ('01', 'HBL', '1101')");
            Envelope bp = Voucher("BP", "1", "2001", 70m, 0m, "1101", 0m, 70m);
            // The voucher's time is 15:00, while the search window below runs from 10 January to
            // 10 January and still has to find it.
            Rows(bp).Rows[0]["VM_DT"] = Jan10.AddHours(15);
            new OutstandingBills().InsertVchrMaster(bp);
            BankReconciliation_BL bl = new BankReconciliation_BL();
            DateTime end = new DateTime(2026, 1, 31);
            // The tag picks lines by reconciled state: 0 finds the line before reconciling and
            // after the reverse, and 1 finds it once reconciled.
            Func<string, DataTable> find = tag => Rows(bl.GetVouchersForReconciliation("1101", "01", "2026", "PKR", tag, "01", "01", "", "z", Jan10, Jan10, 1));
            Assert.Single(find("0").Rows);
            // Reconciling stamps VD_RECON_DT with the end date and VD_ISSUED_BY with the user.
            Assert.Equal(1, bl.BankRecociliation("1", "1", "01", "2026", 1, "HBL", "BP", "1", "1", end, "1", Jan10, "amir"));
            DataRow line = find("1").Rows[0];
            Assert.Equal(end, line["VD_RECON_DT"]);
            Assert.Equal("amir", line["VD_ISSUED_BY"]);
            // The reverse clears the date but leaves VD_ISSUED_TAG at 1.
            Assert.Equal(1, bl.BankRecociliationReverse("0", "1", "01", "2026", 1, "HBL", "BP", "1", "1", end, "1", Jan10, "amir"));
            line = find("0").Rows[0];
            Assert.Equal(DBNull.Value, line["VD_RECON_DT"]);
            Assert.Equal("1", line["VD_ISSUED_TAG"]);
            Assert.Equal(0, bl.BankRecociliation("1", "1", "01", "2026", 1, "UBL", "BP", "1", "1", end, "1", Jan10, "amir"));
        }
    }
}
