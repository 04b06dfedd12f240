/*
 * Tests the cost-centre, cost-centre report and five analysis-code business objects against the
 * test database. Cost-centre codes nest by level: with TwoLevels' widths of 2 and 3, a child's
 * code is its parent's two characters followed by three digits. Reads that take no company use
 * company '01', so rows seeded under '02' show only where a call names that company. Analysis runs
 * one shared set of checks for analyses 2 to 5 through delegates bound to each object's methods,
 * building column names from the analysis number.
 */
using System;
using System.Data;
using GLDataLayer;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Cost centres and analysis codes.</summary>
    public class CostCentreTests : DbTest
    {
        /// <summary>Two cost-centre levels, 2 and 3 wide, masked with '9' and '-'.</summary>
        static void TwoLevels()
        {
            // Two levels 2 and 3 wide, edit mask character '9' and separator '-', which together
            // give the mask '99-999'.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_CC_NO_OF_LVL,PAR_CC_LVL1_SIZE,PAR_CC_LVL2_SIZE,PAR_ACC_EDIT_MASK,PAR_LEVELSEPARATOR",
                "01", "01", 2, 2, 3, "9", "-"));
        }

        static Envelope Centres(params object[] values)
        {
            // Values come flat, five per cost centre in this column order.
            return Env("CC_CO_CODE,CC_CODE,CC_DESC,CC_TYPE,CC_STATUS", values);
        }

        /// <summary>The one row the envelope holds.</summary>
        static DataRow One(IEnvelope env)
        {
            // Fails the test unless exactly one row came back.
            Assert.Equal(1, Rows(env).Rows.Count);
            return Rows(env).Rows[0];
        }

        [Fact]
        public void CostCentreIsCreatedReadEditedAndRemoved()
        {
            // One currency row, which GetCurrate returns.
            new Parameters_BL().CurrRateInsert(Env("CR_CODE,CR_TITLE", "PKR", "Rupee"));
            CostCenters bl = new CostCenters();
            // Three rows, one of them under company '02', so GetAll without a filter counts only
            // company '01''s two.
            Assert.Equal(3, bl.Insert(Centres("01", "01", "Head office", "G", "A", "01", "02", "Works", "G", "I", "02", "01", "Other", "G", "A")));
            Assert.Equal(1, bl.Edit(Centres("01", "02", "Factory", "G", "I")));
            Assert.Equal("Factory", Rows(bl.GetByID(Env("CC_CO_CODE,CC_CODE", "01", "02"))).Rows[0]["CC_DESC"]);
            Assert.Equal("Head office", Rows(bl.GetByCode("01")).Rows[0]["CC_DESC"]);
            Assert.Equal(2, Rows(bl.GetAll()).Rows.Count);
            Assert.Single(Rows(bl.GetAll(Env("CC_CO_CODE", "02"))).Rows);
            Assert.Equal("Factory", Rows(bl.GetCostDescription()).Rows[0]["CC_DESC"]);
            Assert.Equal("01", One(bl.GetCostOfCntr())["CC_CODE"]);
            Assert.Equal("PKR", Rows(bl.GetCurrate()).Rows[0]["CR_CODE"]);
            // With 'I' as the last filter only code '02', whose status is 'I', comes back, and the
            // total is 1.
            IEnvelope page = bl.GridPopulationResultPaging(0, 10, "0", "", "I");
            Assert.Equal("02", Rows(page).Rows[0]["CC_CODE"]);
            Assert.Equal(1, page.GetDetail());
            // A page of size 1 still reports the total of 2.
            Assert.Equal(2, bl.GridPopulationResult(0, 1, "", "").GetDetail());
            Assert.Equal(1, bl.DeleteByCode("02"));
            Assert.Empty(Rows(bl.GetDataByCode("02")).Rows);
        }

        [Fact]
        public void LevelWidthsAndMaskComeFromTheCostCentreParameters()
        {
            TwoLevels();
            CostCenters bl = new CostCenters();
            int[] widths = bl.GetCOCLevelsWidthCC();
            // Index 0 is 0, levels 1 and 2 hold widths 2 and 3, and the next slot is 0; only the
            // first four entries are compared.
            Assert.Equal(new[] { 0, 2, 3, 0 }, widths[..4]);
            Assert.Equal(widths, bl.GetCOALevelsWidth());
            // Each level's width in '9's, joined by the separator: widths 2 and 3 give '99-999'.
            Assert.Equal("99-999", bl.GetMaskedStringCC(widths));
        }

        [Fact]
        public void ChildCostCentreGoesUnderItsParentWithTheNextCodeOfItsLevel()
        {
            TwoLevels();
            CostCenters bl = new CostCenters();
            // At level 1 with no codes the first code is '01', padded to width 2; once '01' exists
            // the next is '02'.
            Assert.Equal("01", bl.GetNewCode(1, ""));
            bl.Insert(Centres("01", "01", "Head office", "G", "A"));
            Assert.Equal("02", bl.GetNewCode(1, ""));
            // At level 2 the code is the parent '01' plus a 3-digit number: '01001'.
            Assert.Equal("01001", bl.GetNewCode(2, "01"));
            // True only for a child whose parent exists: '02' has no row, and a level-1 code has
            // no parent.
            Assert.True(bl.GetParentExist("01001"));
            Assert.False(bl.GetParentExist("02001"));
            Assert.False(bl.GetParentExist("01"));
            Assert.False(bl.CheckIfChildExist("01"));
            bl.Insert(Centres("01", "01001", "Accounts", "D", "A", "01", "01002", "Sales", "D", "A"));
            Assert.True(bl.CheckIfChildExist("01"));
            Assert.True(bl.ChildExistForCopyCC("01"));
            Assert.False(bl.CheckIfChildExist("01001"));
            // After '01001' and '01002' the next free child is '01003'.
            Assert.Equal("01003", bl.GetNewCode(2, "01"));
            // NextCode counts on from the given code: '01005' gives '01006'.
            Assert.Equal("01006", bl.NextCode(2, "01", "01005"));
            // Given a code from another parent, '02005', the next child of '01' is still '01003'.
            Assert.Equal("01003", bl.GetNextCode(2, "01", "02005"));
            // The children come back in code order.
            DataTable children = bl.ChildAccountsHierarchy("01").Tables[0];
            Assert.Equal(new object[] { "01001", "01002" }, new[] { children.Rows[0]["CC_CODE"], children.Rows[1]["CC_CODE"] });
        }

        [Fact]
        public void CheckVoucherTellsWhetherTheCompanysVouchersUseTheCostCentre()
        {
            // Only company '01''s voucher lines count: '01002' appears only under company '02'.
            SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_CC_CODE) VALUES ('01', '01001'), ('02', '01002')");
            CostCenters bl = new CostCenters();
            Assert.True(bl.CheckVoucher("01001"));
            Assert.False(bl.CheckVoucher("01002"));
        }

        [Fact]
        public void CostCentreReportsFilterAndSort()
        {
            // Four rows, one under company '02', so the reports see three.
            new CostCenters().Insert(Centres("01", "01", "Works", "G", "A", "01", "01001", "Accounts", "D", "I", "01", "01002", "Sales", "D", "A",
                "02", "09", "Other", "G", "A"));
            RptCostCenters rpt = new RptCostCenters();
            // The filter's @0 takes the value that follows it.
            Assert.Equal("01002", One(rpt.rptListOfCC("CC_DESC = @0", "Sales"))["CC_CODE"]);
            Assert.Equal(3, Rows(rpt.rptListOfCC(null)).Rows.Count);
            Assert.Equal(2, Rows(rpt.GetdataByStatus("A")).Rows.Count);
            Assert.Equal(2, Rows(rpt.GetdataByType("D")).Rows.Count);
            Assert.Equal("01002", One(rpt.GetdataByStatus("A", "D"))["CC_CODE"]);
            // Sorting by description puts 'Accounts' first; an empty sort gives code order,
            // starting with '01'.
            Assert.Equal("01001", Rows(rpt.GetdataBySorting("CC_DESC")).Rows[0]["CC_CODE"]);
            Assert.Equal("01", Rows(rpt.GetdataBySorting("")).Rows[0]["CC_CODE"]);
        }

        [Fact]
        public void AnalysisCodeHasItsNextCodeAndItsGrid()
        {
            Analysis1_BL bl = new Analysis1_BL();
            // With no rows the next code is '1'.
            Assert.Equal("1", bl.GetMaxCode());
            bl.Insert(Env("ANA1_CO_CODE,ANA1_CODE,ANA1_DESC", "01", "007", "Lahore", "01", "012", "Karachi", "01", "MISC", "Other", "02", "500", "Far"));
            // '013' follows '012', the highest numeric code of company '01'; 'MISC' and company
            // '02''s '500' do not raise it.
            Assert.Equal("013", bl.GetMaxCode());
            // 'a' matches 'Lahore' and 'Karachi' but not 'Other' or company '02''s row, so the
            // total is 2 and this page holds '012'.
            IEnvelope page = bl.GridPopulationResult(1, 1, "", "a");
            Assert.Equal("012", One(page)["ANA1_CODE"]);
            Assert.Equal(2, page.GetDetail());
            Assert.Equal(1, bl.Edit(Env("ANA1_CO_CODE,ANA1_CODE,ANA1_DESC", "01", "007", "Multan")));
            Assert.Equal("Multan", Rows(bl.GetAnaly1ByCode("007")).Rows[0]["ANA1_DESC"]);
            Assert.Equal(1, bl.DeleteAnalysis1("MISC"));
            Assert.Equal(2, Rows(bl.GetallAnalysis1()).Rows.Count);
            // Naming company '02' returns its one code.
            Assert.Equal("500", One(bl.GetRptData("02"))["ANA1_CODE"]);
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_BASE_CURR", "01", "01", "PKR"));
            Assert.Equal("PKR", Rows(bl.GetParameters()).Rows[0]["PAR_BASE_CURR"]);
        }

        /// <summary>An analysis's jobs: adds codes 1 and 2 of the current company, edits, finds, pages and deletes.</summary>
        static void Analysis(int n, Func<IEnvelope, int> insert, Func<IEnvelope, int> edit, Func<string> max, Func<string, IEnvelope> byCode,
            Func<IEnvelope> all, Func<int, int, string, string, IEnvelope> grid, Func<string, int> delete)
        {
            // Column prefix such as 'ANA2_'.
            string p = "ANA" + n + "_";
            Assert.Equal(2, insert(Env(p + "CO_CODE," + p + "CODE," + p + "DESC", "01", "1", "One", "01", "2", "Two")));
            Assert.Equal(1, edit(Env(p + "CO_CODE," + p + "CODE," + p + "DESC", "01", "2", "Twice")));
            // After codes 1 and 2 the next is '3'.
            Assert.Equal("3", max());
            Assert.Equal("Twice", Rows(byCode("2")).Rows[0][p + "DESC"]);
            // 'wic' matches only the edited 'Twice'.
            Assert.Equal(1, grid(0, 5, "", "wic").GetDetail());
            Assert.Equal(1, delete("1"));
            Assert.Single(Rows(all()).Rows);
        }

        [Fact]
        public void Analysis2KeepsItsCodes()
        {
            Analysis2_BL bl = new Analysis2_BL();
            Analysis(2, bl.Insert, bl.Edit, bl.GetMaxCode, bl.GetAnaly2ByCode, bl.GetallAnalysis2, bl.GridPopulationResult, bl.DeleteAnalysis2);
            // Analysis 2's rows do not move analysis 1's next code off '1'.
            Assert.Equal("1", new Analysis1_BL().GetMaxCode());
        }

        [Fact]
        public void Analysis3KeepsItsCodes()
        {
            Analysis3_BL bl = new Analysis3_BL();
            Analysis(3, bl.Insert, bl.Edit, bl.GetMaxCode, bl.GetAnaly3ByCode, bl.GetallAnalysis3, bl.GridPopulationResult, bl.DeleteAnalysis3);
        }

        [Fact]
        public void Analysis4KeepsItsCodes()
        {
            Analysis4_BL bl = new Analysis4_BL();
            Analysis(4, bl.Insert, bl.Edit, bl.GetMaxCode, bl.GetAnaly4ByCode, bl.GetallAnalysis4, bl.GridPopulationResult, bl.DeleteAnalysis4);
        }

        [Fact]
        public void Analysis5KeepsItsCodes()
        {
            Analysis5_BL bl = new Analysis5_BL();
            Analysis(5, bl.Insert, bl.Edit, bl.GetMaxCode, bl.GetAnaly5ByCode, bl.GetallAnalysis5, bl.GridPopulationResult, bl.DeleteAnalysis5);
        }

        [Fact]
        public void AnalysisWiseReportSumsOpeningAndPeriodLinesByAnalysisCode()
        {
            // Periods 1 to 3 of company '01' are posted ('1'); voucher 2 of period 2 is not, and
            // one voucher is under company '02'.
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_PER, VM_NO, VM_PST_TAG) VALUES "
                + "('01', 1, '1', '1'), ('01', 2, '1', '1'), ('01', 3, '1', '1'), ('01', 2, '2', '0'), ('02', 2, '1', '1')");
            SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, VD_ANA1_CODE, VD_DEBIT, VD_CREDIT) VALUES "
                + "('01', 1, '1', 1, '1001', 'A', 100, 0), ('01', 2, '1', 1, '1001', 'A', 40.5, 0), ('01', 3, '1', 1, '1001', 'A', 0, 10), "
                + "('01', 2, '1', 2, '1001', 'B', 0, 7), ('01', 2, '2', 1, '1001', 'A', 500, 0), ('02', 2, '1', 1, '1001', 'A', 999, 0)");
            // Fills the key columns left empty by the inserts above, the same for every row.
            SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_SITE_CODE = '01', VM_VCHR_TYPE = 'JV', VM_YEAR = '2026'; "
                + "UPDATE GL_VCHRDETAIL SET VD_SITE_CODE = '01', VD_VCHR_TYPE = 'JV', VD_YEAR = '2026'");
            // The first filter selects the period lines (2 and later); the second selects the
            // opening lines (before 2).
            DataTable dt = Rows(new AnalysisWiseReport_BL().GetAnalysisWise_report("VD_PER >= @0", new object[] { 2 }, "VD_PER < @0", new object[] { 2 }));
            Assert.Equal(2, dt.Rows.Count);
            // Code 'A' has opening 100 from period 1 and a debit of 40.5 and a credit of 10 from
            // periods 2 and 3; the unposted 500 and company '02''s 999 are left out.
            Assert.Equal(new object[] { "A", 100m, 40.5m, 10m }, new[] { dt.Rows[0]["VD_ANA1_CODE"], dt.Rows[0]["OPENING"], dt.Rows[0]["DEBIT"], dt.Rows[0]["CREDIT"] });
            // Code 'B' comes second, with its credit of 7.
            Assert.Equal(7m, dt.Rows[1]["CREDIT"]);
        }
    }
}
