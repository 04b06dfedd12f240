/*
 * Tests the company, login, calendar, change-year, change-company, parameter and preference
 * business objects against the test database, each test seeding the rows it needs. Calls that take
 * no company or site work on company '01', site '01', as the checks against company '02' show. Env
 * takes a column list and a flat run of values, one row per group of as many values as columns,
 * and Insert returns the rows written. UXUtilities.GLParameters copies the stored parameter row
 * into the static Parameters class that later reads use.
 */
using System;
using System.Data;
using GLDataLayer;
using syveVia_01;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Company, login, change of company and year, calendar, parameters and preferences.</summary>
    public class CompanyTests : DbTest
    {
        [Fact]
        public void CompanyIsCreatedReadEditedAndRemoved()
        {
            Company_BL bl = new Company_BL();
            // Four values over two columns make two rows, so Insert returns 2.
            Assert.Equal(2, bl.Insert(Env("CO_CODE,CO_NAME", "01", "Alpha", "02", "Beta")));
            // Each check returns 1 when the value exists and 0 when it does not.
            Assert.Equal(1m, bl.Co_Code("02"));
            Assert.Equal(0m, bl.Co_Name("Gamma"));
            Assert.Equal(1, bl.Edit(Env("CO_CODE,CO_NAME", "02", "Gamma")));
            Assert.Equal("Gamma", Rows(bl.GetByID(Env("CO_CODE", "02"))).Rows[0]["CO_NAME"]);
            Assert.Equal(1, bl.Remove(Env("CO_CODE", "01")));
            Assert.Single(Rows(bl.GetAll(null)).Rows);
        }

        [Fact]
        public void CompanyReadsLicenceAndItsSetupsForTheCurrentCompanyWhenNoneIsGiven()
        {
            // These setup reads take the current company when none is passed.
            SqlHelper.Execute("INSERT INTO GL_LICENCE (LIC_KEY) VALUES (@0)", "stored");
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE) VALUES ('01', '1001')");
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPE (VT_CO_CODE, VT_SITE_CODE, VT_CODE) VALUES ('01', '01', 'JV'), ('02', '01', 'CP')");
            new Parameters_BL().CurrRateInsert(Env("CR_CODE,CR_TITLE", "PKR", "Rupee", "USD", "Dollar"));
            // Base currency 'USD' makes the configured currency read return the 'Dollar' title.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_BASE_CURR", "01", "01", "USD"));
            Company_BL bl = new Company_BL();
            Assert.Equal("stored", Rows(bl.Lic()).Rows[0]["LIC_KEY"]);
            // Account '1001' exists only under company '01', so the same code under '02' is false.
            Assert.True(bl.CHECK_CHART_ACCOUNT("1001", "01"));
            Assert.False(bl.CHECK_CHART_ACCOUNT("1001", "02"));
            // With no arguments only company '01''s voucher type 'JV' comes back; passing '02',
            // '01' gives 'CP'.
            Assert.Equal("JV", Rows(bl.VoucherType()).Rows[0]["VT_CODE"]);
            Assert.Equal("CP", Rows(bl.VoucherType("02", "01")).Rows[0]["VT_CODE"]);
            Assert.Equal("Dollar", Rows(bl.GetGLConfigureCurrencies()).Rows[0]["CR_TITLE"]);
        }

        [Fact]
        public void PreferencesStartFromTheDefaultsAndKeepACompanysOwnValue()
        {
            // The master rows hold each property's default value.
            SqlHelper.Execute("INSERT INTO GL_PREFMASTER (PM_PROPERTY_CODE, PM_PRG_CODE, PM_DESC, PM_VALUE) "
                + "VALUES ('LASTVCHR', 'GL', 'Show last voucher', '0'), ('ATTACH', 'GL', 'Attachments', '1')");
            Company_BL company = new Company_BL();
            Preferences pref = new Preferences();
            // Before a company has its own rows, GetPref falls back to the master default '0'.
            Assert.Equal("0", company.GetPref("LASTVCHR", "GL"));
            // One company row is created for each of the two master rows.
            Assert.Equal(2, company.CreatePrefrences("01", "01"));
            // Save changes only the current company's value; company '02' still gets the default
            // '0'.
            Assert.Equal(1, pref.Save("1", "LASTVCHR", "GL"));
            Assert.Equal("1", company.GetPref("LASTVCHR", "GL"));
            Assert.Equal("0", company.GetPref("LASTVCHR", "GL", "02", "01"));
            Assert.Equal("1", Rows(pref.GetDetailById("LASTVCHR", "GL")).Rows[0]["PD_VALUE"]);
            // The filter's @0 and @1 take the array's values by position.
            Assert.Single(Rows(pref.RptPreferenceReport("PD_VALUE = @0 AND PM_PROPERTY_CODE = @1", new object[] { "1", "ATTACH" })).Rows);
            iSherp_Core.IEnvelope page = pref.GridPopulationResult(1, 1, "", "");
            Assert.Equal("LASTVCHR", Rows(page).Rows[0]["PM_PROPERTY_CODE"]);
            // The page holds one row, while GetDetail reports the total of 2.
            Assert.Equal(2, page.GetDetail());
        }

        [Fact]
        public void LoginFindsAUserOnlyByTheRightPassword()
        {
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID, USR_NAME, USR_PWD) VALUES ('amir', 'Amir', 'secret')");
            Login_BL bl = new Login_BL();
            // The password must match exactly: 'Secret' finds nothing, while the lookup without a
            // password finds the user by id.
            Assert.Equal("Amir", Rows(bl.GetDataByCode("amir", "secret")).Rows[0]["USR_NAME"]);
            Assert.Empty(Rows(bl.GetDataByCode("amir", "Secret")).Rows);
            Assert.Single(Rows(bl.GetDataByCode("amir")).Rows);
        }

        [Fact]
        public void ScriptCountIsStoredOnlyWhenItIsANumber()
        {
            Login_BL bl = new Login_BL();
            // Starts at 0; a numeric string is stored and returns 1, while 'seven' returns 0 and
            // leaves 7 in place.
            Assert.Equal(0, bl.GetScriptCount());
            Assert.Equal(1, bl.UpdateScriptCount("7"));
            Assert.Equal(0, bl.UpdateScriptCount("seven"));
            Assert.Equal(7, bl.GetScriptCount());
        }

        [Fact]
        public void CreatePeriodMakesAPeriodAMonthEndingOnTheYearsEnd()
        {
            Calendar cal = new Calendar();
            // The year runs from 1 July 2025 to 15 June 2026.
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_DESC,CAL_START_DATE,CAL_END_DATE", "01", "2026", "Year 2026",
                new DateTime(2025, 7, 1), new DateTime(2026, 6, 15)));
            // One period per month: the first ends 31 July 2025, the last starts 1 June 2026 and
            // ends on the year end, 15 June.
            Assert.Equal(12, cal.CreatePeriod("2026", "01"));
            DataRow last = Rows(cal.GetCalenderInfoYearAndPerWise("2026", 12)).Rows[0];
            Assert.Equal(new DateTime(2026, 6, 1), last["CP_START_DATE"]);
            Assert.Equal(new DateTime(2026, 6, 15), last["CP_END_DATE"]);
            Assert.Equal(new DateTime(2025, 7, 31), Rows(cal.GetCalenderInfoYearAndPerWise("2026", 1)).Rows[0]["CP_END_DATE"]);
            // A second call for the same year also reports 12; a year with no calendar row reports
            // 0.
            Assert.Equal(12, cal.CreatePeriod("2026", "01"));
            Assert.Equal(0, cal.CreatePeriod("2027", "01"));
            Assert.Equal("June 2026", Rows(new Login_BL().GetActivePeriodTitle("12", "2026")).Rows[0]["CP_DESC"]);
            // Deleting the calendar also leaves no period rows for it.
            Assert.Equal(1, cal.DeleteByCode("2026"));
            Assert.Empty(Rows(cal.GetCalenderInfoYearAndPerWise("2026", 1)).Rows);
        }

        [Fact]
        public void NextCalendarCodeFollowsTheHighestOfTheCompany()
        {
            Calendar cal = new Calendar();
            // With no calendar rows the next code is '1'.
            Assert.Equal("1", cal.GetNextCode(""));
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE", "01", "2025", "01", "2026", "02", "2030"));
            // Only company '01''s codes count, so its highest, '2026', gives '2027' and company
            // '02''s '2030' is ignored; prefix '20' gives the same.
            Assert.Equal("2027", cal.GetNextCode(""));
            Assert.Equal("2027", cal.GetNextCode("20"));
            Assert.Equal(2, Rows(cal.GetAll()).Rows.Count);
        }

        [Fact]
        public void ChangeYearShowsTheUsersCurrentPeriod()
        {
            Calendar cal = new Calendar();
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
            cal.CreatePeriod("2026", "01");
            // The user's current period 3 of 2026 is what GetCalPerByUsrID resolves to 'March
            // 2026'.
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID, USR_CO_CODE, USR_CURR_YEAR, USR_CURR_PER) VALUES ('amir', '01', '2026', 3)");
            ChangeYear bl = new ChangeYear();
            Assert.Equal("March 2026", Rows(bl.GetCalPerByUsrID("amir")).Rows[0]["CP_DESC"]);
            Assert.Equal("2026", Rows(bl.GetFiscalYear()).Rows[0]["CP_YEAR"]);
            Assert.Equal(12, Rows(bl.GetCalendarPeriod()).Rows.Count);
        }

        [Fact]
        public void ChangeCompanyListsSitesAndStoresTheUsersChoice()
        {
            new Company_BL().Insert(Env("CO_CODE,CO_NAME", "01", "Alpha", "02", "Beta"));
            Parameters_BL par = new Parameters_BL();
            // Company '02' gets two sites; after one is deleted only 'Branch' is listed.
            par.SiteTableInsert(Env("ST_CO_CODE,ST_CODE,ST_NAME", "02", "01", "Head office", "02", "02", "Branch"));
            Assert.Equal(1, par.DeleteSiteRecord(Env("ST_CO_CODE,ST_CODE", "02", "01")));
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID) VALUES ('amir')");
            ChangeCompany_BL bl = new ChangeCompany_BL();
            Assert.Equal("Branch", Rows(bl.GetData(Env("CO_CODE", "02"))).Rows[0]["ST_NAME"]);
            // Edit stores the user's chosen company and site, which the login lookup then returns.
            Assert.Equal(1, bl.Edit(Env("USR_ID,USR_CO_CODE,USR_SITE_CODE", "amir", "02", "02")));
            Assert.Equal("02", Rows(new Login_BL().GetDataByCode("amir")).Rows[0]["USR_CO_CODE"]);
            Assert.Equal("Beta", Rows(bl.GetCoNameByCode("02")).Rows[0]["CO_NAME"]);
        }

        [Fact]
        public void ParametersAreReplacedAndLoadedForTheSession()
        {
            Parameters_BL bl = new Parameters_BL();
            // The first row sets a separator that the second Update leaves out.
            bl.Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_NO_OF_LVL,PAR_LVL1_SIZE,PAR_LEVELSEPARATOR", "01", "01", 3, 2, "-"));
            // Update replaces the stored row, so after loading, the separator is null and the
            // levels are 4 and 1.
            Assert.Equal(1, bl.Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_NO_OF_LVL,PAR_LVL1_SIZE,PAR_YEAR_FORMAT", "01", "01", 4, 1, "yyyy")));
            UXUtilities.GLParameters();
            Assert.Equal(4m, Parameters.PAR_NO_OF_LVL);
            Assert.Equal(1m, Parameters.PAR_LVL1_SIZE);
            Assert.Null(Parameters.PAR_LEVELSEPARATOR);
            Assert.Equal("yyyy", new Calendar().GetYearFormat());
            Assert.Single(Rows(new Login_BL().GetParameters()).Rows);
        }
    }
}
