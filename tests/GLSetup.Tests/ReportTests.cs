/*
 * Tests the general-ledger reports against a small ledger built by Ledger: three posted vouchers,
 * one unbalanced voucher, and one voucher posted and then deleted. Voucher dates are days before
 * today, so the age buckets hold on any run date. Budget adds budgets for the variance and
 * cost-centre reports, and the cheque and tax tests seed their own rows. Single, Row and Col read
 * the report table an envelope returns. Each test builds only the data it asserts on.
 */
using System;
using System.Data;
using System.Linq;
using GLDataLayer;
using GLSetup.AP.Reports.Setup_Reports;
using GLSetup.Reports.Main_Reports;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>General-ledger reports over the ledger.</summary>
    public class ReportTests : DbTest
    {
        /// <summary>
        /// Empty argument array for filters that have no placeholders.
        /// </summary>
        static readonly object[] None = A();

        static object[] A(params object[] values)
        {
            return values;
        }

        /// <summary>A verified voucher JV of 2026 to payee P1; its lines (cost centre C1, analysis A1) of account, debit, credit.</summary>
        static Envelope Voucher(string no, int per, int days, params object[] lines)
        {
            // Header of a verified JV voucher dated today minus `days`, payee P1.
            Envelope env = Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT,VM_PAYEE,VM_VERIFIED", "01", "01", "JV", "2026", per, no,
                DateTime.Today.AddDays(-days), "P1", "1");
            // Lines come in threes: account, debit, credit. For example, "5001", 100, 0, "1001",
            // 0, 100 gives 5001 debit 100 and 1001 credit 100, with sequences 1 and 2, each line
            // on cost centre C1 and analysis A1.
            env.SetDetail(Rows(Env("VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO,VD_SEQ,VD_ACC_CODE,VD_CC_CODE,VD_ANA1_CODE,VD_DEBIT,VD_CREDIT",
                Enumerable.Range(0, lines.Length / 3).SelectMany(i => A("01", "01", "JV", "2026", per, no, i + 1, lines[3 * i], "C1", "A1", lines[3 * i + 1], lines[3 * i + 2])).ToArray())));
            // Create only saves the voucher. Ledger posts it separately.
            new VoucherEntry().Create(env);
            return env;
        }

        /// <summary>
        /// Bank 1001, payables 2001, rent 5001; posted: 100 rent in period 1, 300 and 20 into the bank in period 2; voucher 4
        /// (unbalanced) is not posted, voucher 5 is deleted.
        /// </summary>
        static void Ledger()
        {
            new ChartOfAccount().Insert(Env("COA_CO_CODE,COA_CODE,COA_TITLE,COA_ACC_TYPE", "01", "1001", "Bank", "B", "01", "2001", "Payables", "S",
                "01", "5001", "Rent", "G"));
            VoucherEntry bl = new VoucherEntry();
            Envelope deleted = Voucher("5", 1, 5, "5001", 50, 0, "2001", 0, 50);
            // Voucher 4 has a single 999 debit with no credit. The 420 totals below show it never
            // reaches the trial balance.
            foreach (Envelope v in new[] { Voucher("1", 1, 100, "5001", 100, 0, "1001", 0, 100), Voucher("2", 2, 45, "1001", 300, 0, "2001", 0, 300),
                Voucher("3", 2, 5, "1001", 20, 0, "2001", 0, 20), Voucher("4", 2, 5, "5001", 999, 0), deleted })
                bl.Posting(v);
            bl.Delete(deleted);
        }

        /// <summary>Budgets of period 1: 5001 original 150 and revised 120, 5002 original 70.</summary>
        static void Budget()
        {
            new BudgetOriginal().Insert(Env("BG_CO_CODE,BG_ACC_CODE,BG_CC_CODE,BG_YEAR,BG_PER,BG_TYPE,BG_AMOUNT", "01", "5001", "C1", "2026", 1, "O", 150,
                "01", "5001", "C1", "2026", 1, "R", 120, "01", "5002", "C1", "2026", 1, "O", 70));
        }

        /// <summary>
        /// Ends with a comma so each caller can append one last column.
        /// </summary>
        const string Cheque = "CHQ_CO_CODE,CHQ_YEAR,CHQ_BANK_CODE,CHQ_VCHR_TYPE,CHQ_NO,CHQ_APP_CODE,";

        static DataRow Single(IEnvelope env)
        {
            // LINQ Single throws unless the table has exactly one row.
            return Rows(env).Rows.Cast<DataRow>().Single();
        }

        static DataRow Row(IEnvelope env, string column, object value)
        {
            // Equals compares boxed values, so the match value must have the column's type, such
            // as the string "1001".
            return Rows(env).Rows.Cast<DataRow>().Single(r => Equals(r[column], value));
        }

        static decimal[] Col(IEnvelope env, string column)
        {
            return Rows(env).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[column])).ToArray();
        }

        [Fact]
        public void TrialBalanceOfPostedVouchersHasEqualDebitAndCreditTotals()
        {
            Ledger();
            RptTrialBalance bl = new RptTrialBalance();
            // No filters, period 2: debits 100 + 300 + 20 = 420 and credits also 420.
            IEnvelope tb = bl.rptTrialBalance(null, null, "", "", "0", null, 2, "2026");
            Assert.Equal(new[] { 420m, 420m }, new[] { Col(tb, "DEBIT").Sum(), Col(tb, "CREDIT").Sum() });
            DataRow bank = Single(bl.rptTrialBalance("VD_ACC_CODE <> @0", A("2001"), "A", "P", "VD_PER < @0", A(2), 2, "2026"));
            // Bank: opening −100 (credited in period 1), debit 300 + 20 = 320, closing −100 + 320
            // = 220.
            Assert.Equal(A("1001", -100m, 320m, 220m), new[] { bank["VD_ACC_CODE"], bank["OPENING"], bank["DEBIT"], bank["CLOSING"] });
            // Period-1 openings: bank −100 and rent +100.
            Assert.Equal(new[] { -100m, 100m }, Col(bl.rptOpeningBalance("VD_PER = @0", A(1)), "OPENING"));
            new SecChartOfAccount_BL().Insert(Env("SCOA_CO_CODE,SCOA_CODE,SCOA_TITLE", "01", "S1", "Liquid funds"));
            new RelationCOA().Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "S1", "1001"));
            DataRow sec = Row(bl.rptSecTrialBalance(null, null, "", "", "0", null, 2, "2026"), "SCD_SCOA_CODE", "S1");
            // Debit 320 comes from period 2 and credit 100 from period 1, so this report sums both
            // periods through period 2.
            Assert.Equal(A("Liquid funds", 320m, 100m), new[] { sec["SCOA_TITLE"], sec["DEBIT"], sec["CREDIT"] });
        }

        [Fact]
        public void LedgerIsItsOpeningBalanceAndThenItsMovements()
        {
            Ledger();
            RptLedger_BL bl = new RptLedger_BL();
            object[] args = { "1001", 2 };
            IEnvelope led = bl.GetLedger("VD_ACC_CODE = @0 AND VD_PER = @1", args, true, true, "2026", "VD_ACC_CODE = @0 AND VD_PER < @1", args);
            // Each line of the bank in period 2 carries the −100 opening.
            Assert.Equal(new[] { -100m, -100m }, Col(led, "OPENING"));
            // Running balance: −100 + 300 = 200, then + 20 = 220.
            Assert.Equal(new[] { 200m, 220m }, Col(led, "BALANCE"));
            Assert.Empty(Rows(bl.GetLedger("VD_ACC_CODE = @0", args, false, true, "2025", null, None)).Rows);
            new RelationCOA().Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "S1", "1001", "01", "S1", "2001"));
            IEnvelope sec = bl.GetSecLedger("SCD_SCOA_CODE = @0 AND VD_PER = @1", A("S1", 2), true, true, "2026", "0", None);
            // Running total across S1's lines in voucher order: bank +300 → 300, payables −300 →
            // 0, bank +20 → 20, payables −20 → 0.
            Assert.Equal(new[] { 300m, 0m, 20m, 0m }, Col(sec, "BALANCE"));
            new Parameters_BL().CurrRateInsert(Env("CR_CODE", "USD"));
            Assert.Equal("USD", Rows(bl.GetCurrency()).Rows[0]["CR_CODE"]);
        }

        [Fact]
        public void AnalysisLedgerRunsByAnalysisCode()
        {
            Ledger();
            new Analysis1_BL().Insert(Env("ANA1_CO_CODE,ANA1_CODE,ANA1_DESC", "01", "A1", "Lahore"));
            IEnvelope led = new RptAnalysis1_Ledger_BL().GetAnalysis1_Ledger("VD_ACC_CODE = @0", A("5001"), true, true, "0", None);
            // Rent's single 100 debit under analysis A1, shown with its description.
            Assert.Equal(A("Lahore", 100m), new[] { Single(led)["ANA1_DESC"], Single(led)["BALANCE"] });
        }

        [Fact]
        public void CashBookAndCashPositionCoverTheBankAccounts()
        {
            Ledger();
            CashBank_BL bl = new CashBank_BL();
            object[] per2 = { 2 }, per3 = { 3 };
            // Same running balance as the bank ledger: 200, then 220.
            Assert.Equal(new[] { 200m, 220m }, Col(bl.RptCashBook("VD_PER = @0", per2, "VD_PER < @0", per2), "BALANCE"));
            DataRow pos = Single(bl.RptCashPosition("VD_PER = @0", per2, "VD_PER < @0", per2));
            Assert.Equal(A("1001", -100m, 320m, 220m), new[] { pos["VD_ACC_CODE"], pos["OPENING"], pos["DEBIT"], pos["CLOSING"] });
            // Period 3 has no movement, yet the bank shows its opening of 220, the closing of
            // period 2.
            Assert.Equal(220m, Rows(bl.RptCashBookWithoutActivity("VD_PER = @0", per3, "VD_PER < @0", per3)).Rows[0]["OPENING"]);
            new BankAccounts_BL().Insert(Env("BK_CO_CODE,BK_CODE,BK_TITLE", "01", "B1", "First", "01", "B2", "Second"));
            // The first row is B1 here, while ToBankCode's first row is B2.
            Assert.Equal("B1", Rows(bl.FromBankCode()).Rows[0]["BK_CODE"]);
            Assert.Equal("B2", Rows(bl.ToBankCode()).Rows[0]["BK_CODE"]);
        }

        [Fact]
        public void AgeAnalysisBucketsTheBalanceByDate()
        {
            Ledger();
            RptAgeAnalysis_BL bl = new RptAgeAnalysis_BL();
            DataRow age = Rows(bl.GetAgeAnalysis("VD_ACC_CODE = @0", A("1001"))).Rows[0];
            // Measured from today: voucher 3 (5 days, 20) falls in 0–30, voucher 2 (45 days, 300)
            // in 31–60, and voucher 1 (100 days, credit 100) over 90 as −100, giving a balance of
            // 220.
            Assert.Equal(A(20m, 300m, 0m, -100m, 220m), new[] { age["DAYS_0_30"], age["DAYS_31_60"], age["DAYS_61_90"], age["DAYS_OVER_90"], age["BALANCE"] });
            DataRow month = Row(bl.AgeAnalysisMonthWise("VD_PER > @0", A(1), "2026", "VD_PER = @0", A(1)), "VD_ACC_CODE", "1001");
            // Opening −100 from period 1, nothing in column PER1, 320 in PER2, balance 220.
            Assert.Equal(A(-100m, 0m, 320m, 220m), new[] { month["OPENING"], month["PER1"], month["PER2"], month["BALANCE"] });
        }

        [Fact]
        public void BudgetVarianceIsTheBudgetLessTheActuals()
        {
            Ledger();
            Budget();
            RptBudgetVariance bl = new RptBudgetVariance();
            IEnvelope all = bl.RptBudgetVarianceReport("5001", "5999", false, "BG_TYPE = @0", A("O"), "YEAR = @0 AND PER = @1", A("2026", 1),
                "VD_CC_CODE = @0", A("C1"), true, true, false, false, false, false, false);
            DataRow rent = Row(all, "ACC_CODE", "5001");
            // Original budget 150 less actual rent 100 gives a variance of 50.
            Assert.Equal(A("C1", 150m, 100m, 50m), new[] { rent["CC_CODE"], rent["BUDGET"], rent["ACTUAL"], rent["VARIANCE"] });
            // With type R, only 5001 has a revised budget (120). 5002 has only an original.
            Assert.Equal(new[] { 120m }, Col(bl.RptBudgetVarianceReport("5001", "5999", true, "BG_TYPE = @0", A("R"), null, None, null, None,
                false, false, false, false, false, false, false), "BUDGET"));
        }

        [Fact]
        public void CostCentreReportSetsTheActualsBesideTheBudget()
        {
            Ledger();
            Budget();
            RptCostCentreWise_BL bl = new RptCostCentreWise_BL();
            DataRow rent = Row(bl.GetCostCentre("VD_CC_CODE = @0", A("C1"), "O", null, None, true, true, "0", None), "VD_ACC_CODE", "5001");
            // Rent actual 100 and to-date 100, nothing last year, original budget 150.
            Assert.Equal(A(100m, 100m, 0m, 150m), new[] { rent["ACTUAL"], rent["UPTO"], rent["LAST_YEAR"], rent["BUDGET"] });
            new Sites_BL().Insert(Env("ST_CO_CODE,ST_CODE", "01", "02", "01", "01"));
            // Sites 02 and 01 were inserted, and the lowest code, "01", comes back.
            Assert.Equal("01", bl.GetMinSiteCode());
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_DESC", "01", "2026", "Year 2026"));
            Assert.Equal("Year 2026", Rows(bl.GetYear("2026")).Rows[0]["CAL_DESC"]);
        }

        [Fact]
        public void ListingsReadTheLiveLinesAndTheDeletedVouchers()
        {
            Ledger();
            TransactionListing bl = new TransactionListing();
            // The six lines of posted vouchers 1 to 3. Unposted voucher 4 and deleted voucher 5
            // are not listed.
            Assert.Equal(6, Rows(bl.RptTransactionListingSE()).Rows.Count);
            Assert.Equal(2, Rows(bl.RptTransactionListing("VD_NO = @0", A("2"))).Rows.Count);
            // Period 2 through 2 covers the four lines of vouchers 2 and 3.
            Assert.Equal(4, Rows(bl.RptCostCentreHistorySelection(null, null, "2", "2")).Rows.Count);
            // Debit less credit per account and period: bank −100 in period 1 and 320 in period 2,
            // payables −320, rent 100.
            Assert.Equal(new[] { -100m, 320m, -320m, 100m }, Col(bl.RptComparativeCostCentreHistoryWise("VD_CC_CODE = @0", A("C1"), "1", "2"), "AMOUNT"));
            RptCancelledCheq chq = new RptCancelledCheq();
            Assert.Equal(new[] { 50m, 0m }, Col(chq.RptListOfDeletedVchrWithoutSE(), "VD_DEBIT"));
            Assert.Empty(Rows(chq.RptListOfDeletedVchr("VM_NO = @0", A("1"))).Rows);
            ChequePaymentOthers pay = new ChequePaymentOthers();
            // Two cheques on bank B1: number 1 (GL, 701) and number 2 (AP, 702).
            pay.InsertCheque(Env(Cheque + "CHQ_BANK_CHQ_NO", "01", "2026", "B1", "CP", 1, "GL", "701", "01", "2026", "B1", "CP", 2, "AP", "702"));
            pay.UpdateChequeStatusForCancel("01", "2026", "B1", "CP", 1);
            // Only cheque 1 was cancelled.
            Assert.Equal("701", Single(chq.RptGetCancelledCheq(null, null))["CHQ_BANK_CHQ_NO"]);
            Assert.Equal("702", Single(chq.RptGetCheq("CHQ_BANK_CODE = @0", A("B1"), "AP"))["CHQ_BANK_CHQ_NO"]);
        }

        [Fact]
        public void PartyActivityAndBankDeposits()
        {
            Ledger();
            new Parties().Insert(Env("PT_CO_CODE,PT_CODE,PT_DESC", "01", "P1", "Party one"));
            RptPartywiseactivity bl = new RptPartywiseactivity();
            DataRow p = Rows(bl.RptPartyWise("VD_PER = @0", A(2), true, "VD_ACC_CODE = @0", A("5001"))).Rows[0];
            // Every voucher's payee is P1. The opening of 100 is rent's, and period 2 moves 320
            // each way.
            Assert.Equal(A("Party one", 100m, 320m, 320m), new[] { p["PT_DESC"], p["OPENING"], p["DEBIT"], p["CREDIT"] });
            // The two debits into the bank.
            Assert.Equal(new[] { 300m, 20m }, Col(bl.RptBankDeposits(null, null), "VD_DEBIT"));
        }

        [Fact]
        public void WithholdingStatementsTakeTheirSectionsDeductions()
        {
            // One tax code per section, named "T" plus the section.
            string[] sections = { "141", "142", "143", "50(3A)", "152", "153", "155", "233" };
            ChequePaymentOthers pay = new ChequePaymentOthers();
            for (int i = 0; i < sections.Length; i++)
            {
                new PaymentSection().Insert(Env("PS_CODE,PS_SECTION", "S" + i, sections[i]));
                new WithHoldingTax().Insert(Env("WT_CO_CODE,WT_CODE,WT_DESC,WT_PS_CODE", "01", "T" + sections[i], "Tax", "S" + i));
                // Cheque i is dated 1 + i January, and only cheque 4 (section 152) is AP.
                pay.InsertCheque(Env(Cheque + "CHQ_DT", "01", "2026", "B1", "CP", i, i == 4 ? "AP" : "GL", new DateTime(2026, 1, 1 + i)));
                pay.InsertChequeWhtDetail(Env("CQW_CO_CODE,CQW_YEAR,CQW_BANK_CODE,CQW_VCHR_TYPE,CQW_NO,CQW_WHT_CODE,CQW_SUPP_CODE,CQW_TAXABLE_AMT,CQW_RATE,CQW_AMOUNT",
                    "01", "2026", "B1", "CP", i, "T" + sections[i], "V1", 1000, 5, i == 5 ? 0 : 50));
            }
            TaxPaymentReceiptChallan challan = new TaxPaymentReceiptChallan();
            challan.SavePayMst(Env("TCH_CO_CODE,TCH_CODE,TCH_TITLE", "01", "CH1", "January"));
            // Challan CH1 covers the T141 and T142 deductions.
            challan.SavePayDtl(Env("TCD_CO_CODE,TCD_TCH_CODE,TCD_YEAR,TCD_BANK_CODE,TCD_VCHR_TYPE,TCD_NO,TCD_WHT_CODE,TCD_AMOUNT",
                "01", "CH1", "2026", "B1", "CP", 0, "T141", 50, "01", "CH1", "2026", "B1", "CP", 1, "T142", 50));
            // Each statement must return exactly one row, whose tax code is read.
            Func<IEnvelope, object> code = env => Single(env)["CQW_WHT_CODE"];
            Assert.Equal("T141", code(new RptAnnualStatement_141_BL().GetAnnualStatement_141(null, None)));
            Assert.Equal("T142", code(new RptAnnualStatement_142_BL().GetAnnualStatement_142("CQW_YEAR = @0", A("2026"))));
            Assert.Equal("T143", code(new RptAnnualStatement_143_BL().GetAnnualStatement_143(null, None)));
            Assert.Equal("T50(3A)", code(new RptStatement50_3__3A__BL().GetStatement(null, None)));
            Assert.Equal("T152", code(new RptStatement_152_BL().GetStatement_152("CQW_SUPP_CODE = @0", A("V1"), "CQW_RATE = @0", A(5), false)));
            // The section-153 deduction is 0. With the last flag false it is not returned, and
            // with true it is.
            Assert.Empty(Rows(new RptStatement_153_BL().GetStatement_153(null, None, null, None, false)).Rows);
            Assert.Equal("T153", code(new RptStatement_153_BL().GetStatement_153(null, None, null, None, true)));
            Assert.Equal("T155", code(new RptStatement_155_BL().GetStatement_155(null, None, "WT_DESC = @0", A("Tax"), false)));
            Assert.Equal("T233", code(new RptStatement_233_BL().GetStatement_233(null, None, null, None, false)));
            RptWHTReport wht = new RptWHTReport();
            Assert.Equal(8, Rows(wht.RptWHT(null, null)).Rows.Count);
            Assert.Equal(new[] { 50m, 50m }, Col(wht.RptListofChallan("TCH_CODE = @0", A("CH1")), "TCD_AMOUNT"));
            // 8 deductions less the 2 on CH1 leaves 6 due.
            Assert.Equal(6, Rows(wht.RptListofChallanDue(null, null)).Rows.Count);
            RptPartywiseactivity bl = new RptPartywiseactivity();
            // Returns only T152, the AP cheque.
            Assert.Equal("T152", code(bl.AP_RptMonthlyStat442(null, null)));
            // All eight cheques fall before February, but their counts add up to seven.
            Assert.Equal(7L, Rows(bl.RptMonthlyStat442("CHQ_DT < @0", A(new DateTime(2026, 2, 1)))).Rows.Cast<DataRow>().Sum(r => (long)r["CQW_COUNT"]));
        }
    }
}
