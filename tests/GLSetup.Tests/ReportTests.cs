using System;
using System.Data;
using System.Linq;
using GLDataLayer;
using GLSetup.Reports.Main_Reports;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>General-ledger reports over the ledger.</summary>
    public class ReportTests : DbTest
    {
        static readonly object[] None = A();

        static object[] A(params object[] values)
        {
            return values;
        }

        /// <summary>Voucher JV no of 2026, period per, dated days ago, payee P1; lines (cost centre C1, analysis A1) of account, debit, credit.</summary>
        static void Voucher(string no, int per, int days, string posted, string deleted, params object[] lines)
        {
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO, VM_DT, VM_PST_TAG, VM_DELETED, "
                + "VM_PAYEE) VALUES ('01', '01', 'JV', '2026', @0, @1, @2, @3, @4, 'P1')", per, no, DateTime.Today.AddDays(-days), posted, deleted);
            for (int i = 0; i < lines.Length; i += 3)
                SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_YEAR, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, VD_CC_CODE, "
                    + "VD_ANA1_CODE, VD_DEBIT, VD_CREDIT) VALUES ('01', '01', 'JV', '2026', @0, @1, @2, @3, 'C1', 'A1', @4, @5)", per, no, i / 3 + 1, lines[i], lines[i + 1], lines[i + 2]);
        }

        /// <summary>Bank 1001, payables 2001, rent 5001; posted: 100 rent in period 1, 300 and 20 into the bank in period 2.</summary>
        static void Ledger()
        {
            new ChartOfAccount().Insert(Env("COA_CO_CODE,COA_CODE,COA_TITLE,COA_ACC_TYPE", "01", "1001", "Bank", "B", "01", "2001", "Payables", "S",
                "01", "5001", "Rent", "G"));
            Voucher("1", 1, 100, "1", "0", "5001", 100, 0, "1001", 0, 100);
            Voucher("2", 2, 45, "1", "0", "1001", 300, 0, "2001", 0, 300);
            Voucher("3", 2, 5, "1", "0", "1001", 20, 0, "2001", 0, 20);
            Voucher("4", 2, 5, "0", "0", "5001", 999, 0);
            Voucher("5", 1, 5, "1", "1", "5001", 50, 0);
        }

        static DataRow Single(IEnvelope env)
        {
            return Rows(env).Rows.Cast<DataRow>().Single();
        }

        static DataRow Row(IEnvelope env, string column, object value)
        {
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
            IEnvelope tb = bl.rptTrialBalance(null, null, "", "", "0", null, 2, "2026");
            Assert.Equal(new[] { 320m, 0m, 100m }, Col(tb, "DEBIT"));
            Assert.Equal(Col(tb, "DEBIT").Sum(), Col(tb, "CREDIT").Sum());
            DataRow bank = Single(bl.rptTrialBalance("VD_ACC_CODE <> @0", A("2001"), "A", "P", "VD_PER < @0", A(2), 2, "2026"));
            Assert.Equal(A("1001", -100m, 320m, 220m), new[] { bank["VD_ACC_CODE"], bank["OPENING"], bank["DEBIT"], bank["CLOSING"] });
            Assert.Equal(new[] { -100m, 100m }, Col(bl.rptOpeningBalance("VD_PER = @0", A(1)), "OPENING"));
            new SecChartOfAccount_BL().Insert(Env("SCOA_CO_CODE,SCOA_CODE,SCOA_TITLE", "01", "S1", "Liquid funds"));
            new RelationCOA().Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "S1", "1001"));
            DataRow sec = Row(bl.rptSecTrialBalance(null, null, "", "", "0", null, 2, "2026"), "SCD_SCOA_CODE", "S1");
            Assert.Equal(A("Liquid funds", 320m, 100m), new[] { sec["SCOA_TITLE"], sec["DEBIT"], sec["CREDIT"] });
        }

        [Fact]
        public void LedgerIsItsOpeningBalanceAndThenItsMovements()
        {
            Ledger();
            RptLedger_BL bl = new RptLedger_BL();
            object[] args = { "1001", 2 };
            IEnvelope led = bl.GetLedger("VD_ACC_CODE = @0 AND VD_PER = @1", args, true, true, "2026", "VD_ACC_CODE = @0 AND VD_PER < @1", args);
            Assert.Equal(new[] { -100m, -100m }, Col(led, "OPENING"));
            Assert.Equal(new[] { 200m, 220m }, Col(led, "BALANCE"));
            Assert.Equal(2, Rows(bl.GetLedger("VD_ACC_CODE = @0 AND VD_PER = @1", args, false, false, "2025", null, None)).Rows.Count);
            Assert.Empty(Rows(bl.GetLedger("VD_ACC_CODE = @0", args, false, true, "2025", null, None)).Rows);
            new RelationCOA().Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "S1", "1001", "01", "S1", "2001"));
            IEnvelope sec = bl.GetSecLedger("SCD_SCOA_CODE = @0 AND VD_PER = @1", A("S1", 2), true, true, "2026", "0", None);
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
            Assert.Equal(A("Lahore", 100m), new[] { Single(led)["ANA1_DESC"], Single(led)["BALANCE"] });
        }

        [Fact]
        public void CashBookAndCashPositionCoverTheBankAccounts()
        {
            Ledger();
            CashBank_BL bl = new CashBank_BL();
            object[] per2 = { 2 }, per3 = { 3 };
            Assert.Equal(new[] { 200m, 220m }, Col(bl.RptCashBook("VD_PER = @0", per2, "VD_PER < @0", per2), "BALANCE"));
            DataRow pos = Single(bl.RptCashPosition("VD_PER = @0", per2, "VD_PER < @0", per2));
            Assert.Equal(A("1001", -100m, 320m, 220m), new[] { pos["VD_ACC_CODE"], pos["OPENING"], pos["DEBIT"], pos["CLOSING"] });
            Assert.Empty(Rows(bl.RptCashBookWithoutActivity("VD_PER = @0", per2, "VD_PER < @0", per2)).Rows);
            Assert.Equal(220m, Rows(bl.RptCashBookWithoutActivity("VD_PER = @0", per3, "VD_PER < @0", per3)).Rows[0]["OPENING"]);
            new BankAccounts_BL().Insert(Env("BK_CO_CODE,BK_CODE,BK_TITLE", "01", "B1", "First", "01", "B2", "Second"));
            Assert.Equal("B1", Rows(bl.FromBankCode()).Rows[0]["BK_CODE"]);
            Assert.Equal("B2", Rows(bl.ToBankCode()).Rows[0]["BK_CODE"]);
        }

        [Fact]
        public void AgeAnalysisBucketsTheBalanceByDate()
        {
            Ledger();
            RptAgeAnalysis_BL bl = new RptAgeAnalysis_BL();
            DataRow age = Rows(bl.GetAgeAnalysis("VD_ACC_CODE = @0", A("1001"))).Rows[0];
            Assert.Equal(A(20m, 300m, 0m, -100m, 220m), new[] { age["DAYS_0_30"], age["DAYS_31_60"], age["DAYS_61_90"], age["DAYS_OVER_90"], age["BALANCE"] });
            DataRow month = Row(bl.AgeAnalysisMonthWise("VD_PER > @0", A(1), "2026", "VD_PER = @0", A(1)), "VD_ACC_CODE", "1001");
            Assert.Equal(A(-100m, 0m, 320m, 220m), new[] { month["OPENING"], month["PER1"], month["PER2"], month["BALANCE"] });
        }

        [Fact]
        public void BudgetVarianceIsTheBudgetLessTheActuals()
        {
            Ledger();
            SqlHelper.Execute("INSERT INTO GL_BUDGET (BG_CO_CODE, BG_ACC_CODE, BG_CC_CODE, BG_YEAR, BG_PER, BG_TYPE, BG_ALLOC_AMT) VALUES "
                + "('01', '5001', 'C1', '2026', 1, 'O', 150), ('01', '5001', 'C1', '2026', 1, 'R', 120), ('01', '5002', 'C1', '2026', 1, 'O', 70)");
            RptBudgetVariance bl = new RptBudgetVariance();
            IEnvelope all = bl.RptBudgetVarianceReport("5001", "5999", false, "BG_TYPE = @0", A("O"), "YEAR = @0 AND PER = @1", A("2026", 1),
                "VD_CC_CODE = @0", A("C1"), true, true, false, false, false, false, false);
            DataRow rent = Row(all, "ACC_CODE", "5001");
            Assert.Equal(A("C1", 150m, 100m, 50m), new[] { rent["CC_CODE"], rent["BUDGET"], rent["ACTUAL"], rent["VARIANCE"] });
            Assert.Equal(2, Rows(all).Rows.Count);
            Assert.Equal(new[] { 120m }, Col(bl.RptBudgetVarianceReport("5001", "5999", true, "BG_TYPE = @0", A("R"), null, None, null, None,
                false, false, false, false, false, false, false), "BUDGET"));
        }

        [Fact]
        public void CostCentreReportSetsTheActualsBesideTheBudget()
        {
            Ledger();
            SqlHelper.Execute("INSERT INTO GL_BUDGET (BG_CO_CODE, BG_ACC_CODE, BG_CC_CODE, BG_YEAR, BG_PER, BG_TYPE, BG_ALLOC_AMT) VALUES ('01', '5001', 'C1', '2026', 1, 'O', 150)");
            RptCostCentreWise_BL bl = new RptCostCentreWise_BL();
            DataRow rent = Row(bl.GetCostCentre("VD_CC_CODE = @0", A("C1"), "O", null, None, true, true, "0", None), "VD_ACC_CODE", "5001");
            Assert.Equal(A(100m, 100m, 0m, 150m), new[] { rent["ACTUAL"], rent["UPTO"], rent["LAST_YEAR"], rent["BUDGET"] });
            new Sites_BL().Insert(Env("ST_CO_CODE,ST_CODE", "01", "02", "01", "01"));
            Assert.Equal("01", bl.GetMinSiteCode());
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_DESC", "01", "2026", "Year 2026"));
            Assert.Equal("Year 2026", Rows(bl.GetYear("2026")).Rows[0]["CAL_DESC"]);
        }

        [Fact]
        public void ListingsReadTheLiveLinesAndTheDeletedVouchers()
        {
            Ledger();
            TransactionListing bl = new TransactionListing();
            Assert.Equal(6, Rows(bl.RptTransactionListingSE()).Rows.Count);
            Assert.Equal(2, Rows(bl.RptTransactionListing("VD_NO = @0", A("2"))).Rows.Count);
            Assert.Equal(4, Rows(bl.RptCostCentreHistorySelection(null, null, "2", "2")).Rows.Count);
            Assert.Equal(new[] { -100m, 320m, -320m, 100m }, Col(bl.RptComparativeCostCentreHistoryWise("VD_CC_CODE = @0", A("C1"), "1", "2"), "AMOUNT"));
            SqlHelper.Execute("INSERT INTO GL_DELVCHRMASTER SELECT * FROM GL_VCHRMASTER WHERE VM_NO = '5'; INSERT INTO GL_DELVCHRDETAIL SELECT * FROM GL_VCHRDETAIL WHERE VD_NO = '5'");
            RptCancelledCheq chq = new RptCancelledCheq();
            Assert.Equal(50m, Rows(chq.RptListOfDeletedVchrWithoutSE()).Rows[0]["VD_DEBIT"]);
            Assert.Empty(Rows(chq.RptListOfDeletedVchr("VM_NO = @0", A("1"))).Rows);
            SqlHelper.Execute("INSERT INTO GL_CHEQUE (CHQ_CO_CODE, CHQ_YEAR, CHQ_BANK_CODE, CHQ_VCHR_TYPE, CHQ_SR_NO, CHQ_NO, CHQ_STATUS, CHQ_APP_CODE) VALUES "
                + "('01', '2026', 'B1', 'CP', 1, '701', 'C', 'GL'), ('01', '2026', 'B1', 'CP', 2, '702', 'P', 'AP')");
            Assert.Equal("701", Single(chq.RptGetCancelledCheq(null, null))["CHQ_NO"]);
            Assert.Equal("702", Single(chq.RptGetCheq("CHQ_BANK_CODE = @0", A("B1"), "AP"))["CHQ_NO"]);
        }

        [Fact]
        public void PartyActivityAndBankDeposits()
        {
            Ledger();
            new Parties().Insert(Env("PT_CO_CODE,PT_CODE,PT_DESC", "01", "P1", "Party one"));
            RptPartywiseactivity bl = new RptPartywiseactivity();
            DataRow p = Rows(bl.RptPartyWise("VD_PER = @0", A(2), true, "VD_ACC_CODE = @0", A("5001"))).Rows[0];
            Assert.Equal(A("Party one", 100m, 320m, 320m), new[] { p["PT_DESC"], p["OPENING"], p["DEBIT"], p["CREDIT"] });
            Assert.Equal(0m, Rows(bl.RptPartyWise(null, null, false, "1", None)).Rows[0]["OPENING"]);
            Assert.Equal(new[] { 300m, 20m }, Col(bl.RptBankDeposits(null, null), "VD_DEBIT"));
        }

        [Fact]
        public void WithholdingStatementsTakeTheirSectionsDeductions()
        {
            string[] sections = { "141", "142", "143", "50(3A)", "152", "153", "155", "233" };
            for (int i = 0; i < sections.Length; i++)
            {
                new PaymentSection().Insert(Env("PS_CODE,PS_SECTION", "S" + i, sections[i]));
                new WithHoldingTax().Insert(Env("WT_CO_CODE,WT_CODE,WT_DESC,WT_PS_CODE,WT_RATE", "01", "T" + sections[i], "Tax", "S" + i, 5));
                SqlHelper.Execute("INSERT INTO GL_WHTDETAIL (WD_CO_CODE, WD_YEAR, WD_DATE, WD_WT_CODE, WD_PARTY_CODE, WD_TAXABLE_AMT, WD_WHT_AMT, WD_CHALLAN_NO, "
                    + "WD_APP_CODE) VALUES ('01', '2026', @0, @1, 'V1', 1000, @2, @3, @4)", new DateTime(2026, 1, 1 + i), "T" + sections[i], i == 5 ? 0 : 50,
                    i < 2 ? "CH1" : null, i == 4 ? "AP" : "GL");
            }
            Func<IEnvelope, object> code = env => Single(env)["WD_WT_CODE"];
            Assert.Equal("T141", code(new RptAnnualStatement_141_BL().GetAnnualStatement_141(null, None)));
            Assert.Equal("T142", code(new RptAnnualStatement_142_BL().GetAnnualStatement_142("WD_YEAR = @0", A("2026"))));
            Assert.Equal("T143", code(new RptAnnualStatement_143_BL().GetAnnualStatement_143(null, None)));
            Assert.Equal("T50(3A)", code(new RptStatement50_3__3A__BL().GetStatement(null, None)));
            Assert.Equal("T152", code(new RptStatement_152_BL().GetStatement_152("WD_PARTY_CODE = @0", A("V1"), "WT_RATE = @0", A(5), false)));
            Assert.Empty(Rows(new RptStatement_153_BL().GetStatement_153(null, None, null, None, false)).Rows);
            Assert.Equal("T153", code(new RptStatement_153_BL().GetStatement_153(null, None, null, None, true)));
            Assert.Equal("T155", code(new RptStatement_155_BL().GetStatement_155(null, None, "WT_CODE = @0", A("T155"), false)));
            Assert.Equal("T233", code(new RptStatement_233_BL().GetStatement_233(null, None, null, None, false)));
            RptWHTReport wht = new RptWHTReport();
            Assert.Equal(8, Rows(wht.RptWHT(null, null)).Rows.Count);
            Assert.Equal(new[] { 50m, 50m }, Col(wht.RptListofChallan("WD_CHALLAN_NO = @0", A("CH1")), "WD_WHT_AMT"));
            Assert.Equal(6, Rows(wht.RptListofChallanDue(null, null)).Rows.Count);
            RptPartywiseactivity bl = new RptPartywiseactivity();
            Assert.Equal("T152", code(bl.AP_RptMonthlyStat442(null, null)));
            Assert.Equal(7L, Rows(bl.RptMonthlyStat442("WD_MONTH = @0", A("2026-01"))).Rows.Cast<DataRow>().Sum(r => (long)r["WD_COUNT"]));
        }
    }
}
