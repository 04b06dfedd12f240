/*
 * Checks the general-ledger setup lists against a test database: cities, sites, departments,
 * designations, parties, payment sections, customers and suppliers, bank accounts and withholding
 * taxes. Rows are added through each list's own Insert. Env takes a comma-separated column list
 * followed by values, one group per row. Tables that a list only reads are seeded with raw SQL.
 * The asserts pin down how next codes are derived, which reads keep to company 01 and which span
 * companies, how grid paging and filters count rows, and that edits and deletes touch one row.
 */
using System;
using System.Data;
using GLDataLayer;
using GLSetup.Processes;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>General-ledger setup lists and their reports.</summary>
    public class SetupListTests : DbTest
    {
        [Fact]
        public void CitiesWithSegmentsAndFreightZones()
        {
            // Segments and the freight zone are written with raw SQL because Cities only reads
            // them, through CountSegment, CheckSegment and GetFreightZone.
            SqlHelper.Execute("INSERT INTO GL_SEGMENT VALUES ('N', 'North'), ('S', 'South'); INSERT INTO GL_FREIGHTZONE VALUES ('Z1', 'Zone one')");
            Cities bl = new Cities();
            // With no cities yet the next code is "1".
            Assert.Equal("1", bl.GetNextCodeForCity());
            // Three cities of five values each, the third under company 02.
            bl.Insert(Env("CT_CO_CODE,CT_SITE_CODE,CT_CODE,CT_NAME,CT_SG_CODE", "01", "01", "007", "Lahore", "N", "01", "01", "009", "Multan", "S",
                "02", "01", "050", "Quetta", "N"));
            // The highest company-01 code "009" plus one gives "010", keeping three digits. The
            // "050" under company 02 is not counted.
            Assert.Equal("010", bl.GetNextCodeForCity());
            Assert.Equal(2, bl.CountSegment());
            Assert.Equal("South", Rows(bl.CheckSegment("S")).Rows[0]["SG_DESC"]);
            Assert.Equal("Zone one", Rows(bl.GetFreightZone()).Rows[0]["FZ_DESC"]);
            // Only the freight zone is set, and the call reports one row changed.
            Assert.Equal(1, bl.Edit(Env("CT_CO_CODE,CT_CODE,CT_FZ_CODE", "01", "007", "Z1")));
            Assert.Equal("Z1", Rows(bl.GetByID(Env("CT_CO_CODE,CT_CODE", "01", "007"))).Rows[0]["CT_FZ_CODE"]);
            // Deletion takes a bare city code, and "009" exists once.
            Assert.Equal(1, bl.DeleteByCode("009"));
            // Quetta under company 02 is not listed, so only Lahore remains.
            Assert.Single(Rows(bl.GetAll(null)).Rows);
            Assert.Equal("Lahore", Rows(new RptCities().rptGetAll()).Rows[0]["CT_NAME"]);
            // Cities are removed through DeleteByCode; Remove refuses with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => bl.Remove(null));
        }

        [Fact]
        public void GridGivesAPageOfTheFilteredRowsAndTheirCount()
        {
            Sites_BL bl = new Sites_BL();
            bl.Insert(Env("ST_CO_CODE,ST_CODE,ST_NAME", "01", "01", "Head office", "01", "02", "Karachi branch", "01", "03", "Lahore branch",
                "02", "04", "Other branch"));
            // The third argument filters codes and the fourth names, here matching "branch"
            // case-insensitively. Karachi and Lahore match under company 01, while the company-02
            // branch is left out. Page 1 of size 1 is the second match.
            iSherp_Core.IEnvelope page = bl.GridPopulationResult(1, 1, "", "BRANCH");
            Assert.Equal("Lahore branch", Rows(page).Rows[0]["ST_NAME"]);
            Assert.Single(Rows(page).Rows);
            // The detail holds the count of all filtered rows, 2, not the one row on the page.
            Assert.Equal(2, page.GetDetail());
            // No site code contains "9", so the count is 0.
            Assert.Equal(0, bl.GridPopulationResult(0, 10, "9", "").GetDetail());
        }

        [Fact]
        public void SitesOfTheCompanyAndItsParameters()
        {
            // Sets the year format that GlParameter reads back for company 01.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_YEAR_FORMAT", "01", "01", "yyyy"));
            Sites_BL bl = new Sites_BL();
            bl.Insert(Env("ST_CO_CODE,ST_CODE,ST_NAME", "01", "01", "Head office", "01", "02", "Branch", "02", "07", "Other"));
            // The highest company-01 code "02" plus one gives "03" in two digits; the company-02
            // "07" is ignored.
            Assert.Equal("03", bl.GetMaxCode());
            // The report count keeps to company 01, while GetallSites lists all three sites.
            Assert.Equal(2, bl.rptGetAllCount());
            Assert.Equal(3, Rows(bl.GetallSites()).Rows.Count);
            Assert.Equal("yyyy", Rows(bl.GlParameter()).Rows[0]["PAR_YEAR_FORMAT"]);
            Assert.Equal(1, bl.Edit(Env("ST_CO_CODE,ST_CODE,ST_NAME", "01", "02", "Lahore")));
            Assert.Equal("Lahore", Rows(bl.GetSiteByCode("02")).Rows[0]["ST_NAME"]);
            Assert.Equal(1, bl.DeleteSite("02"));
            Assert.Single(Rows(bl.GetAll(null)).Rows);
            Assert.Single(Rows(new RptSites().rptGetAll()).Rows);
        }

        [Fact]
        public void TheSameDepartmentCodeStandsUnderTwoCompanies()
        {
            // The company row lets the department report carry CO_NAME.
            new Company_BL().Insert(Env("CO_CODE,CO_NAME", "01", "Alpha"));
            Department_BL bl = new Department_BL();
            // Insert returns the number of rows written: three.
            Assert.Equal(3, bl.Insert(Env("DEP_CO_CODE,DEP_CODE,DEP_DESC", "01", "1", "Sales", "02", "1", "Stores", "02", "2", "Audit")));
            // Company 01 holds only code "1", so the next code is "2". Counting company 02's "2"
            // would give "3".
            Assert.Equal("2", bl.GetMaxCode());
            // Company 02's department "1" is renamed, and company 01's "1" keeps "Sales".
            Assert.Equal(1, bl.Edit(Env("DEP_CO_CODE,DEP_CODE,DEP_DESC", "02", "1", "Finance")));
            Assert.Equal("Sales", Rows(bl.GetDeptByCode("01", "1")).Rows[0]["DEP_DESC"]);
            // Only the company-02 row goes; the company-01 row of the same code stays.
            Assert.Equal(1, bl.DeleteDepartment("02", "1"));
            Assert.Single(Rows(bl.GetDeptByCode("01", "1")).Rows);
            Assert.Equal("Audit", Rows(bl.GetallDepartments("02")).Rows[0]["DEP_DESC"]);
            Assert.Equal("Alpha", Rows(bl.GetDeptRptData("01")).Rows[0]["CO_NAME"]);
            Assert.Single(Rows(bl.GetAll(null)).Rows);
            // The lowercase filter "sal" matches "Sales".
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "", "sal").GetDetail());
        }

        [Fact]
        public void DesignationsAreOneListForEveryCompany()
        {
            Designation_BL bl = new Designation_BL();
            // Designations carry no company column.
            bl.Insert(Env("DESG_CODE,DESG_DESC", "01", "Manager", "02", "Clerk"));
            // After switching the current company, the next code and the list are unchanged.
            // Designations are not split by company.
            syveVia_01.UXUtilities.CompanyCode = "02";
            // The highest code "02" plus one gives "03".
            Assert.Equal("03", bl.GetMaxCode());
            Assert.Equal(2, Rows(bl.GetallDesginations()).Rows.Count);
            Assert.Equal(1, bl.Edit(Env("DESG_CODE,DESG_DESC", "02", "Officer")));
            Assert.Equal("Officer", Rows(bl.GetDesgByCode("02")).Rows[0]["DESG_DESC"]);
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "", "man").GetDetail());
            Assert.Equal(1, bl.DeleteDesgination("01"));
            Assert.Single(Rows(new RptDesignations().rptGetAll()).Rows);
        }

        [Fact]
        public void PartiesAndTheirPickList()
        {
            Parties bl = new Parties();
            bl.Insert(Env("PT_CO_CODE,PT_CODE,PT_DESC", "01", "P1", "Ali", "01", "P2", "Bilal"));
            Assert.Equal(1, bl.Edit(Env("PT_CO_CODE,PT_CODE,PT_DESC", "01", "P2", "Babar")));
            Assert.Equal("Babar", Rows(bl.GetByID(Env("PT_CO_CODE,PT_CODE", "01", "P2"))).Rows[0]["PT_DESC"]);
            // The pick list has two columns.
            Assert.Equal(2, Rows(bl.getpicklist()).Columns.Count);
            // The code filter "2" matches only P2.
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "2", "").GetDetail());
            Assert.Equal(1, bl.Remove(Env("PT_CO_CODE,PT_CODE", "01", "P1")));
            Assert.Single(Rows(bl.GetAll(null)).Rows);
            Assert.Single(Rows(new RptParties().rptGetAll()).Rows);
        }

        [Fact]
        public void PaymentSections()
        {
            PaymentSection bl = new PaymentSection();
            // Section texts hold parentheses that later serve as filter text.
            bl.Insert(Env("PS_CODE,PS_SECTION", "1", "153(1)(a)", "2", "153(1)(b)"));
            // One-character codes "1" and "2" give "3", with no padding.
            Assert.Equal("3", bl.GetNextCodeForPaySection());
            Assert.Equal(1, bl.Edit(Env("PS_CODE,PS_SECTION", "2", "153(1)(c)")));
            Assert.Equal("153(1)(c)", Rows(bl.SearchbyCode("2")).Rows[0]["PS_SECTION"]);
            Assert.Single(Rows(bl.GetByID(Env("PS_CODE", "1"))).Rows);
            // The filter "(c)" is matched as plain text against the edited section.
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "", "(c)").GetDetail());
            Assert.Equal(1, bl.Remove(Env("PS_CODE", "1")));
            Assert.Single(Rows(new RptPaymentSection().rptGetAll()).Rows);
        }

        [Fact]
        public void CustomersAndSuppliersShareOneTable()
        {
            // Preference row that GetLastVchrConfigure reads back as "1".
            SqlHelper.Execute("INSERT INTO GL_PREFMASTER (PM_PROPERTY_CODE, PM_PRG_CODE, PM_VALUE) VALUES ('LASTVCHR', 'GL', '1')");
            Customer_BL bl = new Customer_BL();
            // CS_TYPE "C" marks a customer and "S" a supplier, in one table.
            bl.Insert(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE", "01", "C1", "Acme", "C", "01", "S1", "Zenith", "S", "01", "S2", "Apex", "S"));
            Assert.Equal("Acme", Rows(bl.rptCustomer()).Rows[0]["CS_TITLE"]);
            // Both type-S rows come back as suppliers.
            Assert.Equal(2, Rows(bl.rptSupplier()).Rows.Count);
            // Two rows come back for three parties of types C, S and S.
            Assert.Equal(2, Rows(bl.GetType()).Rows.Count);
            // The last argument is the type; "ap" matches only "Apex".
            iSherp_Core.IEnvelope page = bl.GetGridPopulationResult(0, 5, "", "ap", "S");
            Assert.Equal("S2", Rows(page).Rows[0]["CS_CODE"]);
            Assert.Equal(1, page.GetDetail());
            Assert.Equal("1", bl.GetLastVchrConfigure("LASTVCHR", "GL"));
            // Turns supplier S2 into a customer by changing its type.
            Assert.Equal(1, bl.Edit(Env("CS_CO_CODE,CS_CODE,CS_TYPE", "01", "S2", "C")));
            Assert.Single(Rows(bl.GetByID(Env("CS_CO_CODE,CS_CODE", "01", "S1"))).Rows);
            Assert.Equal(1, bl.Remove(Env("CS_CO_CODE,CS_CODE", "01", "S1")));
            // C1 and S2 remain.
            Assert.Equal(2, Rows(bl.GetAll(null)).Rows.Count);
        }

        [Fact]
        public void DuplicateCheckFindsAnotherPartyWithTheTitle()
        {
            Customer_BL bl = new Customer_BL();
            bl.Insert(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE", "01", "C1", "Acme", "C"));
            // Another code in the same company with the same title is reported as a duplicate.
            Assert.Equal("C1", Rows(bl.CheckingForDuplication(Env("CS_CO_CODE,CS_CODE,CS_TITLE", "01", "C2", "Acme"))).Rows[0]["CS_CODE"]);
            // The party's own code is not counted against itself.
            Assert.Empty(Rows(bl.CheckingForDuplication(Env("CS_CO_CODE,CS_CODE,CS_TITLE", "01", "C1", "Acme"))).Rows);
            // A party in another company with that title is not a duplicate.
            Assert.Empty(Rows(bl.CheckingForDuplication(Env("CS_CO_CODE,CS_CODE,CS_TITLE", "02", "C2", "Acme"))).Rows);
        }

        [Fact]
        public void BankAccountsWithTheirGLAccount()
        {
            // Chart-of-accounts row whose title the reconciliation list joins in. No row is added
            // for "1102".
            SqlHelper.Execute("INSERT INTO GL_COA (COA_CO_CODE, COA_CODE, COA_TITLE) VALUES ('01', '1101', 'Bank in hand')");
            Calendar cal = new Calendar();
            // A one-year calendar and its periods supply the "January 2026" period that
            // GetPeriodUser returns first.
            cal.Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
            cal.CreatePeriod("2026", "01");
            BankAccounts_BL bl = new BankAccounts_BL();
            bl.Insert(Env("BK_CO_CODE,BK_CODE,BK_TITLE,BK_ACC_CODE", "01", "B1", "City bank", "1101", "01", "B2", "Allied bank", "1102",
                "02", "B1", "Other bank", "1101"));
            // Lookup by company and code reaches company 02's B1.
            Assert.Equal("Other bank", Rows(bl.GetSpecificBank("02", "B1")).Rows[0]["BK_TITLE"]);
            // Given only a code, the company-01 bank is returned.
            Assert.Equal("City bank", Rows(bl.BanSelectAll("B1")).Rows[0]["BK_TITLE"]);
            Assert.Equal(2, Rows(bl.GetallBanks("01")).Rows.Count);
            Assert.Equal("January 2026", Rows(bl.GetPeriodUser()).Rows[0]["CP_DESC"]);
            // The "city" filter finds City bank, and its account 1101 brings in the COA title.
            Assert.Equal("Bank in hand", Rows(bl.GetallBanksReconcillation(0, 5, "", "city")).Rows[0]["COA_TITLE"]);
            Assert.Equal(1, bl.UpdateBankAccount(Env("BK_CO_CODE,BK_CODE,BK_TITLE", "01", "B2", "Habib bank")));
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "", "habib").GetDetail());
            // Deleterecord takes a bare code and removes company 01's B2.
            Assert.Equal(1, bl.Deleterecord("B2"));
            Assert.Equal(1, bl.Remove(Env("BK_CO_CODE,BK_CODE", "02", "B1")));
            // Only City bank remains after both deletions.
            Assert.Single(Rows(new RptBankAccounts_BL().rptGetAll()).Rows);
        }

        [Fact]
        public void WithHoldingTaxesWithTheirSectionsAndLimits()
        {
            // Payment sections and the supplier and customer rows feed the tax's section lookups
            // and the supplier picks.
            new PaymentSection().Insert(Env("PS_CODE,PS_SECTION", "1", "153(1)(a)", "2", "153(1)(b)"));
            new Customer_BL().Insert(Env("CS_CO_CODE,CS_CODE,CS_TITLE,CS_TYPE", "01", "S1", "Zenith", "S", "01", "C1", "Acme", "C"));
            WithHoldingTax bl = new WithHoldingTax();
            bl.Insert(Env("WT_CO_CODE,WT_CODE,WT_DESC,WT_PS_CODE,WT_RATE", "01", "1", "Goods", "1", 4.5m, "01", "2", "Services", "2", 8m,
                "01", "3", "Rent", "2", 10m));
            // The highest code "3" plus one gives "4".
            Assert.Equal("4", bl.GetNextCode());
            // The limit is set through WHT_Limit_BL on the tax row itself. GetByID then shows it
            // beside the unchanged 4.5 rate.
            Assert.Equal(1, new WHT_Limit_BL().Edit(Env("WT_CO_CODE,WT_CODE,WT_LIMIT", "01", "1", 25000m)));
            DataRow tax = Rows(bl.GetByID(Env("WT_CO_CODE,WT_CODE", "01", "1"))).Rows[0];
            Assert.Equal(25000m, tax["WT_LIMIT"]);
            Assert.Equal(4.5m, tax["WT_RATE"]);
            // No description contains "2", yet the count is 2, which matches the two taxes under
            // section "2".
            Assert.Equal(2, bl.GridPopulationResult(0, 5, "", "2").GetDetail());
            Assert.Equal("153(1)(a)", Rows(bl.DocumentGridData()).Rows[0]["PS_SECTION"]);
            // The condition is passed with @0 placeholders and an argument array. Only Rent, at
            // 10, exceeds 9.
            Assert.Equal("Rent", Rows(bl.TaxCrtRpt("WT_RATE > @0", new object[] { 9 })).Rows[0]["WT_DESC"]);
            // A single row comes back although Services (8) and Rent (10) both exceed 5.
            Assert.Single(Rows(bl.NestedQueryTax("WT_RATE > @0", new object[] { 5 })).Rows);
            // The customer C1 is not among the supplier codes, so S1 comes first.
            Assert.Equal("S1", Rows(bl.SuppCode()).Rows[0]["CS_CODE"]);
            Assert.Equal("C", Rows(bl.SupplierType("C1")).Rows[0]["CS_TYPE"]);
            Assert.Equal(2, Rows(bl.PaymentSection()).Rows.Count);
            Assert.Equal(1, bl.Edit(Env("WT_CO_CODE,WT_CODE,WT_RATE", "01", "2", 9m)));
            // Removing Rent leaves two taxes in the list and the report.
            Assert.Equal(1, bl.Remove(Env("WT_CO_CODE,WT_CODE", "01", "3")));
            Assert.Equal(2, Rows(bl.GetAll(null)).Rows.Count);
            Assert.Equal(2, Rows(new RptWHTax().rptGetAll()).Rows.Count);
        }
    }
}
