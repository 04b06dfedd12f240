/*
 * Checks the chart of accounts and its companions: level widths and masks from the parameters, new
 * codes under a parent, parent and child checks, and copying and deleting a company's chart. It
 * also covers the secondary chart and its relations to accounts, the filtered reports, and
 * protected accounts with voucher-type authorities. Most tests start from Chart, which saves three
 * level widths and a four-account chart through the business classes. Rows that other screens
 * write are put in by SQL.
 */
using System.Data;
using System.Linq;
using GLDataLayer;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Chart of accounts, secondary chart, relations and protected accounts.</summary>
    public class ChartOfAccountTests : DbTest
    {
        const string Cols = "COA_CO_CODE,COA_CODE,COA_TITLE,COA_PARENT,COA_LEVEL,COA_TYPE,COA_NATURE,COA_ACC_TYPE,COA_STATUS";

        /// <summary>Three levels of widths 2, 3 and 4, and a chart of assets down to a bank, beside an inactive income header.</summary>
        static ChartOfAccount Chart()
        {
            // Levels are 2, 3 and 4 characters wide, so a level-3 code is 9 long. The edit mask
            // character is 9, the separator is a dash, and the supplier mask is ##-###.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_NO_OF_LVL,PAR_LVL1_SIZE,PAR_LVL2_SIZE,PAR_LVL3_SIZE,PAR_ACC_EDIT_MASK,"
                + "PAR_LEVELSEPARATOR,PAR_CUSTSUP_MSK_ACP", "01", "01", 3, 2, 3, 4, "9", "-", "##-###"));
            ChartOfAccount coa = new ChartOfAccount();
            // 01 and its descendants 01001 and 010010001 are active assets of nature 1, the last
            // being a detail bank account. 04 is an inactive income header of nature 4.
            coa.Insert(Env(Cols, "01", "01", "Assets", null, 1, "H", 1, "G", "A",
                "01", "01001", "Cash and bank", "01", 2, "H", 1, "G", "A",
                "01", "010010001", "City Bank", "01001", 3, "D", 1, "B", "A",
                "01", "04", "Income", null, 1, "H", 4, "G", "I"));
            return coa;
        }

        [Fact]
        public void ChartKeepsAccountsAndIsCopiedToAnotherCompanyAndDeleted()
        {
            ChartOfAccount coa = Chart();
            Assert.Equal(1, coa.Edit(Env("COA_CO_CODE,COA_CODE,COA_TITLE", "01", "04", "Revenue")));
            Assert.Equal("Revenue", Rows(coa.GetByCode("04")).Rows[0]["COA_TITLE"]);
            Assert.Equal("City Bank", Rows(coa.GetallBankRecords()).Rows[0]["COA_TITLE"]);
            // True for the detail bank account, false for the header 01.
            Assert.True(coa.checking_type("010010001"));
            Assert.False(coa.checking_type("01"));
            // A page of size 2 returns two rows, while GetDetail reports all four accounts.
            syveVia_Core.IEnvelope page = coa.GridPopulationResult(0, 2, "0", "");
            Assert.Equal(2, Rows(page).Rows.Count);
            Assert.Equal(4, page.GetDetail());
            // The expression joins code and title with a spaced dash.
            Assert.Equal("01 - Assets", Rows(coa.GetallRecords_Expression()).Rows[0]["COA_EXPRESSION"]);
            // Copies all four accounts to company 02. The delete below removes those four, and the
            // export still has four rows.
            Assert.Equal(4, coa.CopyDataChartOfAccount("02", "01"));
            Assert.True(coa.checkcoarights("02"));
            Assert.Single(Rows(coa.bank_datastore("02")).Rows);
            Assert.Equal(4, coa.Delete_COA("02", "01"));
            Assert.False(coa.checkcoarights("02"));
            Assert.Equal(4, Rows(coa.GetData_export()).Rows.Count);
            Assert.Equal(1, coa.DeleteByCode("04"));
            Assert.Equal(3, Rows(coa.GetAll()).Rows.Count);
        }

        [Fact]
        public void ChildGoesUnderItsParentWithTheNextCodeOfItsLevel()
        {
            ChartOfAccount coa = Chart();
            // Level 1's highest code is 04, giving 05. Under 01, after 01001 comes 01002. 04 has
            // no children, so it gets 04001.
            Assert.Equal("05", coa.GetNewCode(1, ""));
            Assert.Equal("01002", coa.GetNewCode(2, "01"));
            Assert.Equal("010010002", coa.GetNewCode(3, "01001"));
            Assert.Equal("04001", coa.GetNewCode(2, "04"));
            coa.Insert(Env(Cols, "01", "010010003", "Petty cash", "01001", 3, "D", 1, "G", "A"));
            // With 010010003 now taken, the third argument sets where the search starts. After
            // 010010001 the code 010010002 is free. After 010010002 the next code, 010010003, is
            // taken, so 010010004 comes back.
            Assert.Equal("010010002", coa.GetNewCode(3, "01001", "010010001"));
            Assert.Equal("010010004", coa.GetNewCode(3, "01001", "010010002"));
            Assert.True(coa.CheckParentExist("01001"));
            Assert.False(coa.CheckParentExist("03001"));
            // Three rows, which in this chart can only be 01 and its two descendants.
            Assert.Equal(3, coa.CheckChildAccountHierarchy("01").Tables[0].Rows.Count);
            coa.Insert(Env(Cols, "01", "04001", "Sales", "04", 2, "H", 4, "G", "A"));
            // Copies 01001's two children, 010010001 and 010010003, under 04001 with nature 4;
            // 010010003 becomes 040010003 at level 3.
            Assert.Equal(2, coa.GetSubLevelsAccounts("01001", "04001", "4"));
            DataRow copy = Rows(coa.GetByCode("040010003")).Rows[0];
            Assert.Equal("04001", copy["COA_PARENT"]);
            // Integer columns come back as long, hence 4L and 3L.
            Assert.Equal(4L, copy["COA_NATURE"]);
            Assert.Equal(3L, copy["COA_LEVEL"]);
        }

        [Fact]
        public void LevelWidthsAndMasksComeFromTheParameters()
        {
            Chart();
            ChartOfAccount coa = new ChartOfAccount();
            int[] widths = coa.GetCOALevelsWidth();
            // Index 0 is unused and holds 0, levels 1 to 3 follow, and the slot after the last
            // level is 0.
            Assert.Equal(new[] { 0, 2, 3, 4, 0 }, widths[..5]);
            // The mask repeats the mask character 9 to each level's width and joins the levels
            // with the dash; the second call stops after level 2.
            Assert.Equal("99-999-9999", coa.GetMaskedString(widths));
            Assert.Equal("99-999", coa.GetMaskedString(widths, 2));
            // Supplier widths 2 and 3 come from the mask ##-###.
            Assert.Equal(new[] { 0, 2, 3, 0 }, coa.GetSUPLevelsWidth()[..4]);
            Assert.Equal(4, coa.GetCurrentLevelWidth(3));
            SecChartOfAccount_BL sec = new SecChartOfAccount_BL();
            Assert.Equal("99-999-9999", sec.GetMaskedString(sec.GetCOALevelsWidth()));
        }

        [Fact]
        public void ParentWithChildrenOrInactiveIsReported()
        {
            ChartOfAccount coa = Chart();
            Assert.True(coa.ChildExist("01"));
            Assert.False(coa.ChildExist("04"));
            Assert.True(coa.CheckIfChildExist("01", 1));
            Assert.True(coa.ChildExistForCopyCOA("01001"));
            // The parent is taken from the code's leading characters. 01002 at level 2 has parent
            // 01, which is active, so the result is 1. 04001's parent 04 is inactive, so the
            // result is 0, and its nature is 4.
            Assert.Equal(1, coa.CheckParentIsActive(2, "01002"));
            Assert.Equal(0, coa.CheckParentIsActive(2, "04001"));
            Assert.Equal(4, coa.CheckParentNature(2, "04001"));
            // 010010009 does not exist, yet its first five characters name 01001, whose title
            // comes back.
            Assert.Equal("Cash and bank", coa.CheckParentInfo(3, "010010009").Tables[0].Rows[0]["COA_TITLE"]);
            SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_NO, VD_ACC_CODE) VALUES ('01', '01', 'JV', '1', '010010001')");
            SqlHelper.Execute("INSERT INTO GL_BUDGET (BG_CO_CODE, BG_ACC_CODE) VALUES ('01', '04')");
            // The only voucher line is on 010010001, so CheckVoucher on 01 is false.
            // GetVoucherDetailByAccCode on 01 is still true, so it also matches lines on accounts
            // below 01.
            Assert.True(coa.CheckVoucher("010010001"));
            Assert.False(coa.CheckVoucher("01"));
            Assert.True(coa.GetVoucherDetailByAccCode("01"));
            Assert.True(coa.CheckIfBudget("04"));
            Assert.Equal(1, coa.GetVouherCount("01", "01"));
        }

        [Fact]
        public void SecondaryChartStandsForAccounts()
        {
            Chart();
            SecChartOfAccount_BL sec = new SecChartOfAccount_BL();
            sec.Insert(Env("SCOA_CO_CODE,SCOA_CODE,SCOA_TITLE,SCOA_LEVEL", "01", "01", "Liquid funds", 1));
            // The secondary chart uses the same widths: after parent 01 comes 01001.
            Assert.Equal("01001", sec.GetNewCode(2, "01", "", ""));
            sec.Insert(Env("SCOA_CO_CODE,SCOA_CODE,SCOA_TITLE,SCOA_PARENT,SCOA_LEVEL", "01", "01001", "Banks", "01", 2));
            Assert.Equal(1, sec.CreateSecCOA_dtl(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "01001", "010010001")));
            Assert.Equal("City Bank", Rows(sec.GetSecDtl("01001")).Rows[0]["COA_TITLE"]);
            // The three headers, 01, 01001 and 04, have no relation to a secondary account.
            Assert.Equal(3, Rows(sec.NoRelCOA("COA_TYPE = @0", "H")).Rows.Count);
            Assert.Equal("01", Rows(sec.NoRelSecCOA(null, null, "01")).Rows[0]["SCOA_CODE"]);
            Assert.True(sec.ChildExist("01", ""));
            // With an account code the check finds that account's relation to 01001; with an empty
            // code it finds 01's child 01001.
            Assert.True(sec.ChildExist("01001", "010010001"));
            Assert.True(sec.CheckParentExist("01001"));
            Assert.Single(Rows(sec.GridPopulationResultDetail(0, 5, "", "city", "01001")).Rows);
            // Moves the relation of 010010001 from 01001 to 01.
            Assert.Equal(1, sec.EditDtl(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "01", "010010001")));
            Assert.Single(Rows(sec.GetAllSecDtlAccounts("01")).Rows);
            Assert.Equal(1, sec.DeleteDtlSecCOA("01", "010010001"));
            Assert.Empty(Rows(sec.GetAllSecDtlAccounts()).Rows);
            Assert.Equal(2, Rows(sec.GridPopulationResultSCOA("5", "", "")).Rows.Count);
            // Looking up 01001 returns the primary chart's title, not the secondary's Banks.
            Assert.Equal("Cash and bank", Rows(sec.GetDataByCode("01001")).Rows[0]["COA_TITLE"]);
            SqlHelper.Execute("INSERT INTO GL_COSTCENTER (CC_CO_CODE, CC_CODE) VALUES ('01', 'C1'), ('02', 'C2')");
            new Parameters_BL().CurrRateInsert(Env("CR_CODE", "USD"));
            Assert.Equal(new[] { "C1" }, Codes(sec.GetCostOfCntr(), "CC_CODE"));
            Assert.Single(Rows(sec.GetCurrate()).Rows);
        }

        [Fact]
        public void SecondaryChartReportListsItsAccountsAndRelations()
        {
            // Two secondary accounts, one each for companies 01 and 02; the report lists only one
            // of them.
            new SecChartOfAccount_BL().Insert(Env("SCOA_CO_CODE,SCOA_CODE,SCOA_TITLE", "01", "01", "Liquid funds", "02", "09", "Other company"));
            new RelationCOA().Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "01", "1001"));
            RptSecChartOfAccount_BL rpt = new RptSecChartOfAccount_BL();
            Assert.Single(Rows(rpt.rptGetAll()).Rows);
            Assert.Equal("1001", Rows(rpt.rptGetDetail("01")).Rows[0]["SCD_ACC_CODE"]);
        }

        [Fact]
        public void SaveRelationReplacesASecondaryAccountsRelations()
        {
            RelationCOA rel = new RelationCOA();
            Assert.Equal(2, rel.Insert(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "01", "1001", "01", "02", "1002")));
            // Replaces 01's relations: 1001 is dropped and 1003 and 1004 are saved, while 1002,
            // under 02, is kept.
            Assert.Equal(2, rel.SaveOperation(Env("SCD_CO_CODE,SCD_SCOA_CODE", "01", "01"),
                Rows(Env("SCD_CO_CODE,SCD_SCOA_CODE,SCD_ACC_CODE", "01", "01", "1003", "01", "01", "1004"))));
            Assert.Equal(new[] { "1002", "1003", "1004" }, Codes(rel.GetAll(Env("SCD_CO_CODE", "01")), "SCD_ACC_CODE"));
        }

        [Fact]
        public void ChartReportsFilterTheAccounts()
        {
            Chart();
            RptChartOfAccount rpt = new RptChartOfAccount();
            Assert.Equal(new[] { "04" }, Codes(rpt.GetdataByStatusCOA("I"), "COA_CODE"));
            // The headers are 01, 01001 and 04; only 04 is also inactive.
            Assert.Equal(3, Rows(rpt.GetdataByTypeCOA("H")).Rows.Count);
            Assert.Single(Rows(rpt.GetdataByTypeCOA("H", "I")).Rows);
            Assert.Equal(3, Rows(rpt.GetdataByNatureCOA("1")).Rows.Count);
            Assert.Equal(new[] { "010010001" }, Codes(rpt.GetdataByAccountTypeCOA("D", "A", "B"), "COA_CODE"));
            Assert.Single(Rows(rpt.GetIncomeExpeseByAccountTypeCOA("H", "I", "4", "5")).Rows);
            Assert.Single(Rows(rpt.GetdataByNatureTypStatuseCOA("D", "A", "1")).Rows);
            Assert.Equal(2, Rows(rpt.rptChartOfAccount("COA_LEVEL = @0", new object[] { 1 })).Rows.Count);
        }

        [Fact]
        public void DeleteThenInsertGivesACompanyTheProtectedAccountsOfTheCurrentOne()
        {
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID, USR_NAME) VALUES ('amir', 'Amir')");
            ProtectAcc bl = new ProtectAcc();
            // Company 01 protects 1001 and 1002 for BP, and company 02 protects 9999.
            Assert.Equal(2, bl.Insert(Env("PA_CO_CODE,PA_VT_CODE,PA_ACC_CODE", "01", "BP", "1001", "01", "BP", "1002")));
            Assert.Equal(1, bl.CreatePotectAccount(Env("PA_CO_CODE,PA_VT_CODE,PA_ACC_CODE", "02", "BP", "9999")));
            Assert.Equal(1, bl.Edit(Env("PA_CO_CODE,PA_VT_CODE,PA_ACC_CODE,PA_USR_ID", "01", "BP", "1002", "amir")));
            Assert.Equal("Amir", Rows(bl.GetAllProtecAccUserUserById("amir")).Rows[0]["USR_NAME"]);
            // Company 02's BP list is replaced by company 01's two accounts, dropping 9999.
            Assert.Equal(2, bl.DeleteThenInsert("BP", "02"));
            Assert.Equal(new[] { "1001", "1002" }, Codes(bl.GetProtecAccountsByVchrTyp("BP", "02"), "PA_ACC_CODE"));
            // Replacing 01's list from 01 itself still leaves its two accounts.
            Assert.Equal(2, bl.DeleteThenInsert("BP", "01"));
            Assert.Equal(2, Rows(bl.GetAllProtecAccUser()).Rows.Count);
            Assert.Equal(1, bl.CreateUserAuthorities(Env("VTU_CO_CODE,VTU_VCHRTYPE,VTU_USR_ID", "01", "BP", "amir")));
            Assert.True(bl.IfVchrtypUserExist("BP"));
            Assert.Equal(1, bl.DltThnInsrtAuthorities("BP", "02"));
            Assert.Equal("Amir", Rows(bl.GetAllAuthorityUser()).Rows[0]["USR_NAME"]);
            Assert.Equal(1, bl.DeleteByVTUCode("BP"));
            Assert.Equal(2, bl.DeleteByCode("BP"));
            Assert.False(bl.CheckIfVoucherExist("BP"));
        }

        static string[] Codes(iSherp_Core.IEnvelope env, string column)
        {
            // Each value is cast to string, so the column must hold text.
            return Rows(env).Rows.Cast<DataRow>().Select(r => (string)r[column]).ToArray();
        }
    }
}
