/*
 * Tests for the general ledger period processes: budgets, fund utilisation, locked dates, exchange
 * gain and loss, recalculation, recurring entries, account and cost-centre replacement, year end
 * and period end. Post inserts posted vouchers of period 1 of 2026 straight into the voucher
 * tables, skipping the business classes, and PostUsd adds a voucher with a foreign-currency line.
 * Col and At read result envelopes: Col turns each row into a string, and At reads one column of
 * the first row. Each test sets up its own rows, and within a test the assertions depend on the
 * calls before them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GLDataLayer;
using GLSetup.Processes;
using GLSetup.Reports.Main_Reports;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Budgets, fund utilisation, locked dates, gain and loss, recalculation, replacing, the year end and the period end.</summary>
    public class PeriodProcessTests : DbTest
    {
        /// <summary>
        /// Budget columns; BG_TYPE "O" is the original budget and "R" the revised one.
        /// </summary>
        const string Budget = "BG_CO_CODE,BG_SITE_CODE,BG_YEAR,BG_PERIOD,BG_PER,BG_TYPE,BG_SEQ_NO,BG_ACC_CODE,BG_CC_CODE,BG_AMOUNT";
        const string Header = "VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT";
        const string Lines = "VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO";

        static DateTime D(int month, int day)
        {
            return new DateTime(2026, month, day);
        }

        /// <summary>A posted voucher of period 1 of 2026; a line is account, cost centre, debit, credit.</summary>
        static void Post(string type, string no, DateTime date, params object[] lines)
        {
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO, VM_DT, VM_PST_TAG) "
                + "VALUES ('01', '01', @0, '2026', 1, @1, @2, '1')", type, no, date);
            // lines holds four values per line (account, cost centre, debit, credit), so its
            // length must be a multiple of four; VD_SEQ counts from 1.
            for (int i = 0; i < lines.Length; i += 4)
                SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_YEAR, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, VD_CC_CODE, "
                    + "VD_DEBIT, VD_CREDIT) VALUES ('01', '01', @0, '2026', 1, @1, @2, @3, @4, @5, @6)", type, no, i / 4 + 1, lines[i], lines[i + 1], lines[i + 2], lines[i + 3]);
        }

        /// <summary>JV 1: 1101 debit 2800, USD 10 at 280.</summary>
        static void PostUsd()
        {
            Post("JV", "1", D(1, 5), "1101", null, 2800m, 0m, "3001", null, 0m, 2800m);
            // The first line (1101, 2800) gets 10 USD at rate 280: 10 × 280 = 2800.
            SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_FC_CODE = 'USD', VD_FC_RATE = 280, VD_FC_DEBIT = 10 WHERE VD_SEQ = 1");
        }

        static string[] Col(IEnvelope env, Func<DataRow, object> f)
        {
            // Values are compared as strings, so a decimal such as 100m has to format as "100" for
            // the assertions to match.
            return Rows(env).Rows.Cast<DataRow>().Select(r => Convert.ToString(f(r))).ToArray();
        }

        static object At(IEnvelope env, string column)
        {
            return Rows(env).Rows[0][column];
        }

        [Fact]
        public void BudgetKeepsARevisedBudgetBesideTheOriginalAndCopiesItOn()
        {
            BudgetOriginal bl = new BudgetOriginal();
            string seq = bl.GetSequenceNumber("01", "4001", 1, "2025", "01");
            Assert.Equal(2, bl.Insert(Env(Budget, "01", "01", "2025", "P", 1, "O", seq, "4001", "C1", 100m, "01", "01", "2025", "P", 1, "R", seq, "4001", "C1", 150m)));
            // With sequence 1 used, the same call and its yearly form now return "2".
            Assert.Equal("2", bl.GetSequenceNumber("01", "4001", 1, "2025", "01"));
            Assert.Equal("2", bl.GetSequenceNumberYr("01", "4001", "2025", "01"));
            Assert.Single(Rows(bl.CheckRecordExists("01", "4001", 1, "2025", "R", "01", "1")).Rows);
            IEnvelope original = bl.GetDataPeriodWise("P", 1, "01", "2025", "01", "O");
            // The master of the period-wise result is a DataSet; it is passed back as the input of
            // the calls below.
            DataSet set = (DataSet)original.GetMaster();
            Assert.Equal(100m, At(original, "BG_AMOUNT"));
            Assert.Equal(150m, At(bl.LastBudgetRetrivalAccWiseR(set, "P", 1, 2025), "BG_AMOUNT"));
            Assert.Equal(100m, At(bl.GetAccCostBothWiseBudgetO(set, "P", 1, 2025), "BG_AMOUNT"));

            // The copied row takes cost centre C2, the description "Sales" and year 2026, and
            // keeps sequence 1 and amount 100.
            IEnvelope copy = bl.CopyBudgetFromTo(set, "P", "C2", "Sales", "01", "2026", "O");
            Assert.Equal(new[] { "C2 1 100 Sales" }, Col(copy, r => r["BG_CC_CODE"] + " " + r["BG_SEQ_NO"] + " " + r["BG_AMOUNT"] + " " + r["CC_DESC"]));
            // The update finds the copied 2026 row under account 4001, cost centre C2 and sequence
            // 1, and changes it to account 4002 and amount 90.
            Assert.Equal(1, bl.UpdateBudgetEntry("4002", "C2", null, null, null, null, null, 90m, "4001", "01", 1, "2026", "O", "1", "01"));
            Assert.Equal(90m, At(bl.GetFullYear("01", "2026", "01", "O"), "BG_AMOUNT"));
            // Deleting 4001, period 1, 2025, sequence 1 removes both the original and the revised
            // row.
            Assert.Equal(2, bl.DeleteByCode("01", "01", "4001", 1, "2025", "1"));
            // The 2026 row is deleted under its new account 4002.
            Assert.Equal(1, bl.DeleteByCodeYr("01", "01", "4002", "2026", "1"));
        }

        [Fact]
        public void BudgetAutoPopulatesAccountsAndCostCentresAndIsEditedFoundAndNumbered()
        {
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE) VALUES ('01', '4001', 'Sales'), ('01', '5001', 'Rent'), ('01', '5002', 'Power')");
            new CostCenters().Insert(Env("CC_CO_CODE,CC_CODE,CC_DESC", "01", "C1", "North", "01", "C2", "South"));
            BudgetOriginal bl = new BudgetOriginal();
            Func<DataRow, object> line = r => r["BG_ACC_CODE"] + "/" + r["BG_CC_CODE"] + "/" + r["CC_DESC"];
            // Only the accounts from 5001 to 5999 (5001 and 5002) are filled in, with the given
            // cost centre C9 and description "Head"; 4001 is outside the range.
            Assert.Equal(new[] { "5001/C9/Head", "5002/C9/Head" }, Col(bl.AutoPopulateBudgetAccRangeW(new DataSet(), "P", "C9", "Head", "5001", "5999"), line));
            // A cost-centre range gives a row with no account, and CC_DESC comes from the
            // cost-centre table ("South"), not from the given "Head".
            Assert.Equal(new[] { "/C2/South" }, Col(bl.AutoPopulateBudgetCCRangeW(new DataSet(), "P", "C9", "Head", "C2", "C2"), line));
            // Three accounts times cost centres C1 and C2 give 3 × 2 = 6 rows.
            Assert.Equal(6, Rows(bl.AutoPopulateBudgetBothCCRange(new DataSet(), "Y", null, null, "C1", "C2")).Rows.Count);

            bl.Insert(Env(Budget, "01", "01", "2026", "P", 1, "O", "1", "5002", "C1", 10m));
            // Code filter "500" and title filter "pow" match only account 5002, "Power".
            IEnvelope page = bl.GridPopulationResult(0, 5, "500", "pow");
            Assert.Equal("Power", At(page, "COA_TITLE"));
            Assert.Equal(1, page.GetDetail());
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_DESC", "01", "2026", "Year"));
            Assert.Equal(1, bl.Edit(Env(Budget, "01", "01", "2026", "P", 1, "O", "1", "5002", "C1", 20m)));
            Assert.Equal(20m, At(bl.GetAll(), "BG_AMOUNT"));
            Assert.Equal(20m, At(bl.GetDataByCode("5002"), "BG_AMOUNT"));
            // Account 5002 has one budget row at sequence 1, so the next is "2".
            Assert.Equal("2", bl.GetNextCode("5002"));
        }

        [Fact]
        public void FundUtilizationSetsTheLedgerAgainstTheBudget()
        {
            new BudgetOriginal().Insert(Env(Budget, "01", "01", "2026", "P", 1, "O", "1", "5001", null, 1000m, "01", "01", "2026", "P", 1, "R", "1", "5001", null, 5m));
            Post("JV", "1", D(1, 5), "5001", null, 300m, 0m, "1001", null, 0m, 300m);
            IEnvelope fund = new BLFundUtilization().GetFundUtilization("BG_TYPE = @0", new object[] { "O" }, "VD_YEAR = @0", new object[] { "2026" }, "O only", "Alpha");
            // Utilised is the 300 debited to 5001, and the balance is 1000 − 300 = 700; CTITLE is
            // the title passed in last.
            Assert.Equal(new[] { "5001 1000 300 700 Alpha" }, Col(fund, r => r["BG_ACC_CODE"] + " " + r["BUDGET"] + " " + r["UTILIZED"] + " " + r["BALANCE"] + " " + r["CTITLE"]));
        }

        [Fact]
        public void ALockedDateRefusesTheYearEndsVoucherUntilItIsUnlocked()
        {
            ClosedDates_BL bl = new ClosedDates_BL();
            const string cols = "CD_CO_CODE,CD_DATE,CD_APP_CODE";
            // Create and Insert each lock a date for GL: 31 and 30 December.
            Assert.Equal(1, bl.Create(Env(cols, "01", D(12, 31), "GL")));
            Assert.Equal(1, bl.Insert(Env(cols, "01", D(12, 30), "GL")));
            TemporaryYearEnd_BL ye = new TemporaryYearEnd_BL();
            Envelope header = Env(Header, "01", "01", "YE", "2026", 12, "1", D(12, 31));
            // The year-end voucher is dated 31 December, which is locked for GL, so nothing is
            // written.
            Assert.Equal(0, ye.CreateVoucherMaster(header));
            Assert.Equal(1, bl.Update(Env(cols, "01", D(12, 31), "AP")));
            Assert.Equal(new[] { "AP" }, Col(bl.RptLockedDates("CD_DATE > @0", new object[] { D(12, 30) }), r => r["CD_APP_CODE"]));
            Assert.Equal(1, ye.CreateVoucherMaster(header));
            Assert.Equal(1, bl.DeleteLockDaterecord(D(12, 31)));
            // Deleting the 31 December lock leaves only 30 December.
            Assert.Single(Rows(bl.LockedDates()).Rows);
        }

        [Fact]
        public void GainBetweenTwoRatesIsPostedAsABalancedVoucher()
        {
            new VoucherType().CreateDRCR(Env("VTD_CO_CODE,VTD_VCHRTYPE,VTD_ACC_CODE,VTD_DRCR", "01", "GL", "7001", "C", "01", "GL", "7002", "D"));
            // The spot rate for USD on 20 January is 300.
            new BLForeignCurrRateDateWise().Insert(Env("FRD_CO_CODE,FRD_SITE_CODE,FRD_CURR_CODE,FRD_FCT_CODE,FRD_DATE,FRD_RATE", "01", "01", "USD", "S", D(1, 20), 300m));
            PostUsd();
            Gain_Loss_BL bl = new Gain_Loss_BL();
            IEnvelope gain = bl.SelectAll_Selected(null, null, D(1, 31), D(1, 1), "USD", "GL", 0);
            // The 10 USD booked at 2800 is worth 10 × 300 = 3000, a gain of 200; the voucher
            // number comes back as "1".
            Assert.Equal(200m, At(gain, "GAIN_LOSS"));
            Assert.Equal("1", gain.GetDetail());
            IEnvelope lines = new Re_calculate_BL().GetByID(Env(Lines, "01", "01", "GL", "2026", 1, "1"));
            // The gain voucher debits 1101 and credits 7001 with 200 each.
            Assert.Equal(new[] { "1101:200:0", "7001:0:200" }, Col(lines, r => r["VD_ACC_CODE"] + ":" + r["VD_DEBIT"] + ":" + r["VD_CREDIT"]));
            // A second run for 1101 has nothing to post: its base balance is already 3000 for 10
            // USD, so GetDetail is null.
            Assert.Null(bl.SelectAll_Selected("VD_ACC_CODE = @0", new object[] { "1101" }, D(1, 31), D(1, 1), "USD", "GL", 0).GetDetail());
            // Debits 200 and 2800, the gain line and the original line.
            Assert.Equal(new[] { "200", "2800" }, Col(bl.Fetching("9", "1", "USD"), r => r["VD_DEBIT"]));
            // After the gain, 1101 holds 10 USD against 2800 + 200 = 3000 in base currency.
            Assert.Equal(new[] { "1101 10 3000" }, Col(bl.activity_calculations(), r => r["VD_ACC_CODE"] + " " + r["FC_BAL"] + " " + r["BASE_BAL"]));
            IEnvelope voucher = Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO", "01", "01", "GL", "2026", 1, "1");
            Assert.Single(Rows(bl.GetByID(voucher)).Rows);
            Assert.Equal(1, bl.Remove(voucher));
            Assert.Empty(Rows(bl.GetByID(voucher)).Rows);
        }

        [Fact]
        public void GainLossReadsTheFirstYearAndTheAccounts()
        {
            Calendar cal = new Calendar();
            // The 2025 calendar runs from 1 January 2025 to 31 December 2025, the day before the
            // 2026 calendar starts.
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", D(1, 1), D(12, 31), "01", "2025", D(1, 1).AddYears(-1), D(1, 1).AddDays(-1)));
            cal.CreatePeriod("2025", "01");
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE) VALUES ('01', '7001'), ('01', '7002')");
            new ForeginCurrencyType().Insert(Env("CR_CODE,CR_REP_CURRNO", "USD", 2));
            Gain_Loss_BL bl = new Gain_Loss_BL();
            IEnvelope year = bl.GetMinimum_year();
            // The earliest calendar, 2025, is returned even though 2026 was inserted first.
            Assert.Equal("2025", At(year, "CAL_CODE"));
            Assert.Equal(new DateTime(2025, 1, 1), At(bl.date_for_Minimum_year(year), "CP_START_DATE"));
            // Both codes are returned in ascending order, whatever order they are passed in.
            Assert.Equal(new[] { "7001", "7002" }, Col(bl.GetGainLossCodes("USD", "2", "7002", "7001"), r => r["COA_CODE"]));
        }

        [Fact]
        public void RecalculationWorksFcLinesOutAgainAtThePeriodRate()
        {
            // The period rate for USD in period 1 of 2026 is 290.
            new BLForeignCurrRatePeriodWise().Insert(Env("FRP_CO_CODE,FRP_YEAR,FRP_PER,FRP_CURR_CODE,FRP_RATE", "01", "2026", 1, "USD", 290m));
            PostUsd();
            Re_calculate_BL bl = new Re_calculate_BL();
            IEnvelope lines = bl.Selectvchr_details("JV", 1, 1, "USD", "1", "1", "USD", "1");
            // The USD line is worked out again as 10 × 290 = 2900, in place of 2800.
            Assert.Equal(2900m, At(lines, "VD_DEBIT"));
            // Edit writes the recalculated lines back, and GetByID then reads 2900.
            Assert.Equal(1, bl.Edit(lines));
            Assert.Equal(2900m, At(bl.GetByID(Env(Lines, "01", "01", "JV", "2026", 1, "1")), "VD_DEBIT"));
        }

        [Fact]
        public void RecurringEntriesAreTheDefaultVouchers()
        {
            SqlHelper.Execute("INSERT INTO GL_DFLTACCVCHR (DAC_CO_CODE, DAC_VCHR_NO, DAC_SEQ) VALUES ('01', 'RENT', 1), ('02', 'RENT', 1)");
            // The company in the envelope limits the result to company 01's row.
            Assert.Single(Rows(new Recurring_Entry_BL().GetAll(Env("DAC_CO_CODE", "01"))).Rows);
        }

        [Fact]
        public void ReplacingAnAccountOrCostCentreChangesOnlyTheMatchingVouchers()
        {
            // JV 1 on 5 January and CP 1 on 20 January both use 5001 and C1.
            Post("JV", "1", D(1, 5), "5001", "C1", 10m, 0m, "1001", "C1", 0m, 10m);
            Post("CP", "1", D(1, 20), "5001", "C1", 20m, 0m, "1001", "C1", 0m, 20m);
            Replace_Acitivty_Account_BL bl = new Replace_Acitivty_Account_BL();
            List<string> jv = new List<string> { "JV" };
            // JV 1 falls before the 6 January start, and CP is not in the type list, so the count
            // is 0.
            Assert.Equal(0, bl.GetAllVoucherType("5001", D(1, 6), D(1, 31), jv, "01"));
            // From 1 January, JV 1's 5001 line is changed to 5009.
            Assert.Equal(1, bl.EditAllVoucherType("5001", "5009", D(1, 1), D(1, 31), jv, "01"));
            // The filter and its parameters pick CP's 5001 line, which becomes 5008.
            Assert.Equal(1, bl.EditReceiptVoucherTypeWise("VM_VCHR_TYPE = @0 AND VD_ACC_CODE = @1", new List<object> { "CP", "5001" }, "5008"));
            Assert.Equal(0, bl.GetVoucherTypeWise("VD_ACC_CODE = @0", new List<object> { "5001" }));
            // Both of CP's lines move to cost centre C2; JV keeps C1.
            Assert.Equal(2, new Replace_CostCentre_BL().EditCostCenter("VD_VCHR_TYPE = @0", new List<object> { "CP" }, "C2"));
            // Rows are read in rowid order; the 1001 lines kept their account through both account
            // replacements.
            Assert.Equal(new[] { "JV 5009 C1", "JV 1001 C1", "CP 5008 C2", "CP 1001 C2" }, Col(SqlHelper.Query("GL_VCHRDETAIL",
                "SELECT * FROM GL_VCHRDETAIL ORDER BY rowid"), r => r["VD_VCHR_TYPE"] + " " + r["VD_ACC_CODE"] + " " + r["VD_CC_CODE"]));

            new VoucherType().CreateVoucher(Env("VT_CO_CODE,VT_CODE", "01", "CP", "01", "JV"));
            new Preferences().Save("CP", "RCPTTYPE", "GL");
            Assert.Equal("CP", bl.GetReplacePreferences("GL", "RCPTTYPE"));
            // Of CP and JV, only CP, the type named in the preference, is returned.
            Assert.Equal(new[] { "CP" }, Col(bl.GetPreferenceWiseVoucherType(), r => r["VT_CODE"]));
            SqlHelper.Execute("INSERT INTO GL_COMPANY (CO_CODE) VALUES ('01'), ('02')");
            Assert.Equal("02", At(bl.GetAllCoInfo("02"), "CO_CODE"));
        }

        [Fact]
        public void YearEndClosingVoucherBringsIncomeAndExpenseToNil()
        {
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_NATURE) VALUES ('01', '1001', 1), ('01', '3001', 3), ('01', '4001', 4), ('01', '5001', 5)");
            Post("JV", "1", D(3, 1), "1001", null, 1000m, 0m, "4001", null, 0m, 1000m);
            Post("JV", "2", D(3, 2), "5001", null, 400m, 0m, "1001", null, 0m, 400m);
            TemporaryYearEnd_BL bl = new TemporaryYearEnd_BL();
            // Natures "4" and "5" limit the sums to income 4001 and expense 5001; cash 1001 and
            // capital 3001 are left out.
            DataTable sums = Rows(bl.YearlyVoucherSumReturn("01", "01", "1", "4", "5", "2026", ""));
            Assert.Equal(new[] { "4001", "5001" }, sums.Rows.Cast<DataRow>().Select(r => r["VD_ACC_CODE"]));
            List<object> lines = new List<object>();
            foreach (DataRow r in sums.Rows)
                lines.AddRange(new object[] { "01", "01", "YE", "2026", 12, "1", lines.Count / 10 + 1, r["VD_ACC_CODE"], r["VD_CREDIT"], r["VD_DEBIT"] });
            // With BALANCE as debit minus credit (−1000 and 400), the profit is 600, credited to
            // 3001: 1000 debit against 400 + 600 credit.
            decimal profit = -sums.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["BALANCE"]));
            lines.AddRange(new object[] { "01", "01", "YE", "2026", 12, "1", 3, "3001", 0m, profit });
            // The header is created before its lines; 31 December is not locked in this test.
            Assert.Equal(1, bl.CreateVoucherMaster(Env(Header, "01", "01", "YE", "2026", 12, "1", D(12, 31))));
            Assert.Equal(3, bl.CreateVoucher(Env(Lines + ",VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT", lines.ToArray())));
            // After the closing voucher, both income and expense balance at 0.
            Assert.Equal(new[] { "0", "0" }, Col(bl.YearlyVoucherSumReturn("01", "01", "1", "4", "5", "2026", null), r => r["BALANCE"]));

            Assert.Single(Rows(bl.GetTrackProcess("01", "02,01", "YE", "2026", "12")).Rows);
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE", "01", "2026"));
            Assert.Equal(1, bl.YearEndUpdate(Env("CAL_CO_CODE,CAL_CODE,CAL_YEAREND", "01", "2026", "T")));
            // The user passed in comes back as RPT_USER beside each calendar marked "T".
            Assert.Equal(new[] { "2026 amir" }, Col(bl.GetYearEndStatus("amir", "end", "CAL_YEAREND = @0", new object[] { "T" }), r => r["CAL_CODE"] + " " + r["RPT_USER"]));
            Assert.Equal(1, bl.RemoveMaster("1", "01", "2026", "YE", "12", "01"));
            Assert.Empty(Rows(bl.GetAllTrackProcess()).Rows);
        }

        [Fact]
        public void PeriodEndMakesTrackedVouchersPermanentClosesAndReopens()
        {
            Calendar cal = new Calendar();
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", D(1, 1), D(12, 31)));
            cal.CreatePeriod("2026", "01");
            new TemporaryYearEnd_BL().CreateVoucherMaster(Env(Header, "01", "01", "YE", "2026", 12, "1", D(12, 31), "01", "01", "YE", "2026", 12, "2", D(12, 31)));
            Post("JV", "1", D(1, 5), "5001", null, 10m, 0m, "1001", null, 0m, 10m);
            // JV 2 is written without a date or a post tag, beside the posted JV 1.
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO) VALUES ('01', '01', 'JV', '2026', 1, '2')");
            PeriodEnd bl = new PeriodEnd();
            // Both vouchers of period 1 are counted, and CheckVM counts 1 of the two.
            Assert.Equal(2, bl.RetrieveCount("2026", 1, "01"));
            Assert.Equal(1, bl.CheckVM("2026", 1, "01"));
            Assert.Equal(2, Rows(bl.CheckProcess("2026", 12, "01", "01")).Rows.Count);
            // Both tracked year-end vouchers of period 12 are made permanent.
            Assert.Equal(2, bl.Permanent("2026", 12, "01", "01").GetDetail());
            // Closing period 1 as amir gives a count of 1, and the report shows amir as
            // CP_CLOSEDBY.
            Assert.Equal(1, bl.UpdateSecondFunctionb("2026", 1, "amir", "01"));
            Assert.Equal(1, bl.CountSecondFunction("2026", 1, "01"));
            Assert.Equal("amir", At(bl.RptPeriodEnd("amir", "end", "2026"), "CP_CLOSEDBY"));
            // Cancelling reopens period 1, and the count drops to 0.
            Assert.Equal(1, bl.CancelUpdate("2026", 1, "sara", "01"));
            Assert.Equal(0, bl.CountSecondFunction("2026", 1, "01"));

            // JV 1's two lines are deleted before its master.
            Assert.Equal(2, bl.DeleteVchrDetail("01", "2026", 1, "JV", "1", "01"));
            Assert.Equal(1, bl.DeleteVchrMaster("01", "2026", 1, "JV", "1", "01"));
            Assert.Equal(1, bl.DeleteTrackProcess("01", "2026", 12, "YE", "1", "01"));
            Assert.Equal(1, bl.DeleteTP("2026", 12));
        }
    }
}
