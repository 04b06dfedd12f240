/*
 * Checks user setup against a test database: users and their groups, departments and designations,
 * the years and periods a user may pick, group grants on account and analysis codes, and window
 * lookups. Users are written with ReInsert and read back through Login_BL, so the same rows serve
 * both. The current company in UXUtilities decides which grants and codes are returned.
 */
using System;
using System.Data;
using GLDataLayer;
using syveVia_01;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Users, groups and access rights.</summary>
    public class UserSetupTests : DbTest
    {
        /// <summary>
        /// Column list for one group grant: the group code, then the granted code.
        /// </summary>
        const string Grant = "GA_UG_CODE,GA_CODE";

        [Fact]
        public void UsersWrittenHereAreTheOnesLoginFinds()
        {
            // Department, designation and groups give GetEmployee something to join to.
            new Department_BL().Insert(Env("DEP_CO_CODE,DEP_CODE,DEP_DESC", "01", "D1", "Sales"));
            new Designation_BL().Insert(Env("DESG_CODE,DESG_DESC", "G1", "Manager"));
            SqlHelper.Execute("INSERT INTO GL_USERGROUP VALUES ('ADM', 'Administrators'), ('CLK', 'Clerks')");
            UserSetup bl = new UserSetup();
            // Sara has no department or designation; both users are written and counted.
            Assert.Equal(2, bl.ReInsert(Env("USR_ID,USR_NAME,USR_PWD,USR_CO_CODE,USR_DEP_CODE,USR_DESG_CODE",
                "amir", "Amir", "pw", "01", "D1", "G1", "sara", "Sara", "pw", "02", null, null)));
            Assert.Equal(1, bl.Update(Env("USR_ID,USR_UG_CODE", "amir", "ADM")));
            // Login reads back the year as text and the period as a decimal.
            Assert.Equal(1, bl.UpdateUser("amir", "2026", 4));
            DataRow found = Rows(new Login_BL().GetDataByCode("amir", "pw")).Rows[0];
            Assert.Equal("2026", found["USR_CURR_YEAR"]);
            Assert.Equal(4m, found["USR_CURR_PER"]);
            DataRow amir = Rows(bl.GetEmployee("amir")).Rows[0];
            // One row joins the group, department and designation titles.
            Assert.Equal("Administrators Sales Manager", amir["UG_TITLE"] + " " + amir["DEP_DESC"] + " " + amir["DESG_DESC"]);
            Assert.Equal("amir", Rows(bl.UserSetupSelectAll("ADM")).Rows[0]["USR_ID"]);
            // Only one of the two users is returned.
            Assert.Single(Rows(bl.GetAllwedUser()).Rows);
            Assert.Equal("Sales", Rows(bl.GetDepartment("D1")).Rows[0]["DEP_DESC"]);
            Assert.Equal("Manager", Rows(bl.GetDesignation("G1")).Rows[0]["DESG_DESC"]);
            // "A" matches both "Amir" and "Sara" case-insensitively, so the total is 2. Page 1 of
            // size 1 holds the second user, sara.
            iSherp_Core.IEnvelope page = bl.GIUserGetGridPopulationResult(1, 1, "", "A");
            Assert.Equal("sara", Rows(page).Rows[0]["USR_ID"]);
            Assert.Equal(2, page.GetDetail());
            Assert.Equal(1, bl.GIGroupGetGridPopulationResult(0, 5, "", "clerk").GetDetail());
        }

        [Fact]
        public void YearsAndPeriodsAreThoseOfTheUsersCompany()
        {
            Calendar cal = new Calendar();
            // Company 01 gets a full 2026 and a three-month 2027; company 02 gets 2026.
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31),
                "01", "2027", new DateTime(2027, 1, 1), new DateTime(2027, 3, 31), "02", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
            cal.CreatePeriod("2026", "01");
            cal.CreatePeriod("2027", "01");
            UserSetup bl = new UserSetup();
            bl.ReInsert(Env("USR_ID,USR_CO_CODE,USR_CURR_YEAR", "amir", "01", "2027"));
            // Only company 01's two years are offered to amir.
            Assert.Equal(2, Rows(bl.GetYear("amir")).Rows.Count);
            // A full calendar year yields twelve periods.
            Assert.Equal(12, Rows(bl.GetPeriod("amir", "2026")).Rows.Count);
            // Amir's current year 2027 runs January to March, giving three periods.
            Assert.Equal(3, Rows(bl.GetFilterGLPer("amir")).Rows.Count);
            Assert.Equal(12, Rows(bl.GLPeriod()).Rows.Count);
        }

        [Fact]
        public void AGrantToAGroupShowsInItsRecordListOnly()
        {
            // Account 1002 exists under both companies, with different titles.
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE) VALUES ('01', '1001', 'Cash'), ('01', '1002', 'Bank'), ('02', '1002', 'Other')");
            new Analysis1_BL().Insert(Env("ANA1_CO_CODE,ANA1_CODE,ANA1_DESC", "01", "A1", "North"));
            new Analysis2_BL().Insert(Env("ANA2_CO_CODE,ANA2_CODE,ANA2_DESC", "01", "A1", "Retail"));
            UserSetup bl = new UserSetup();
            // Only the two company-01 accounts are listed.
            Assert.Equal(2, Rows(bl.GetCOA_Code()).Rows.Count);
            Assert.Empty(Rows(bl.Record_GetCOA_Code("ADM")).Rows);
            Assert.Equal(1, bl.Create_COA(Env(Grant, "ADM", "1002")));
            Assert.Equal(1, bl.Create_Ana1(Env(Grant, "ADM", "A1")));
            // Only the granted account comes back, with its company-01 title.
            DataTable held = Rows(bl.Record_GetCOA_Code("ADM"));
            Assert.Equal("Bank", held.Rows[0]["COA_TITLE"]);
            Assert.Single(held.Rows);
            // Another group sees nothing of ADM's grants.
            Assert.Empty(Rows(bl.Record_GetCOA_Code("CLK")).Rows);
            Assert.Equal("North", Rows(bl.Record_GetANA1_CODE("ADM")).Rows[0]["ANA1_DESC"]);
            // A grant on an analysis-1 code gives nothing in the analysis-2 list, though both hold
            // A1.
            Assert.Empty(Rows(bl.Record_GetANA2_CODE("ADM")).Rows);
            // Both grants, account and analysis, are listed.
            Assert.Equal(2, Rows(bl.GET_SEC_DETAILS()).Rows.Count);
            UXUtilities.CompanyCode = "02";
            // Under company 02 the ADM list is empty, even though that company also has an account
            // 1002.
            Assert.Empty(Rows(bl.Record_GetCOA_Code("ADM")).Rows);
        }

        [Fact]
        public void ADeletedUserIsGoneAndCanBeInsertedAgain()
        {
            UserSetup bl = new UserSetup();
            bl.ReInsert(Env("USR_ID,USR_PWD", "amir", "old", "sara", "pw"));
            Assert.Equal(1, bl.UserDelete("amir"));
            // Login no longer finds the deleted user.
            Assert.Empty(Rows(new Login_BL().GetDataByCode("amir")).Rows);
            Assert.Single(Rows(bl.UserSelectAll(null)).Rows);
            // Deleting again changes no row.
            Assert.Equal(0, bl.UserDelete("amir"));
            // The freed id can be inserted again with a new password.
            Assert.Equal(1, bl.ReInsert(Env("USR_ID,USR_PWD", "amir", "new")));
            Assert.Single(Rows(new Login_BL().GetDataByCode("amir", "new")).Rows);
        }

        [Fact]
        public void TheWindowCountTellsWhetherGetWindowIdFindsOne()
        {
            SqlHelper.Execute("INSERT INTO GL_WINDOW (WIN_ID, WIN_TEXT) VALUES (7, 'Cities'), (9, 'User Setup')");
            UserSetup bl = new UserSetup();
            Assert.Equal(0, bl.CountWindow("Voucher Entry"));
            Assert.Empty(Rows(bl.GetWindowId("Voucher Entry")).Rows);
            Assert.Equal(1, bl.CountWindow("User Setup"));
            // The window id comes back as a long.
            Assert.Equal(9L, Rows(bl.GetWindowId("User Setup")).Rows[0]["WIN_ID"]);
            Assert.Equal(2, Rows(bl.GET_SEC_MASTER()).Rows.Count);
            // Only "User Setup" contains "user".
            Assert.Equal(1, bl.GetGridPopulationResult(0, 5, "", "user").GetDetail());
        }
    }
}
