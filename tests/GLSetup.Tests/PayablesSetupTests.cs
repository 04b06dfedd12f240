/*
 * Tests for the payables setup business classes: suppliers, products, documents with their
 * verifiers and authorities, cash and bank accounts, and post-dated cheques. Each test saves rows
 * through a class's Insert and then reads them back or changes them through the same object, so
 * each assertion depends on the calls made before it. Env fills rows of the listed columns from
 * the flat values in turn, so the count that Insert returns equals the number of values divided by
 * the number of columns. Rows gives the table of a returned envelope, and on paged results
 * GetDetail gives the number of matches across all pages.
 */
using System.Data;
using GLDataLayer;
using GLSetup.AP;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Payables setup: suppliers, products, documents, cash and bank accounts, post-dated cheques.</summary>
    public class PayablesSetupTests : DbTest
    {
        /// <summary>
        /// Supplier key and level columns shared by the supplier tests, in the order in which every
        /// value group is written.
        /// </summary>
        const string Sup = "SUP_CO_CODE,SUP_TYPE,SUP_CODE,SUP_TITLE,SUP_LEVEL";
        const string Doc = "DS_CO_CODE,DS_SITE_CODE,DS_DOC_NO,DS_TITLE,DS_TYPE,DS_VT_CODE";

        [Fact]
        public void SuppliersAreSavedListedAndLookedUp()
        {
            SupplierSetup_BL bl = new SupplierSetup_BL();
            // Eighteen values over six columns make three rows, and only supplier 101 gets a city;
            // the two level-1 headings get null.
            Assert.Equal(3, bl.Insert(Env(Sup + ",SUP_CITY", "01", "L", "1", "Local", 1, null, "01", "L", "101", "Ali Traders", 2, "KHI",
                "01", "F", "1", "Foreign", 1, null)));
            Assert.Equal(1, bl.Edit(Env(Sup, "01", "L", "101", "Ali & Sons", 2)));
            DataRow r = Rows(bl.GetByID(Env("SUP_CO_CODE,SUP_TYPE,SUP_CODE", "01", "L", "101"))).Rows[0];
            Assert.Equal("Ali & Sons", r["SUP_TITLE"]);
            Assert.Equal("KHI", r["SUP_CITY"]);
            Assert.Equal(3, Rows(bl.GetAll(null)).Rows.Count);
            // Start 0 and size 10 with an empty code filter; "SONS" still finds "Ali & Sons", so
            // the title match ignores case.
            syveVia_Core.IEnvelope page = bl.GetGridPopulationResult(0, 10, "", "SONS", "L");
            Assert.Equal("101", Rows(page).Rows[0]["SUP_CODE"]);
            Assert.Equal(1, page.GetDetail());
            // Supplier 101 is at level 2, so a delete that names level 1 matches nothing and
            // returns 0.
            Assert.Equal(0, bl.DeleteByCode("101", "L", 1));
            Assert.Equal(1, bl.DeleteByCode("101", "L", 2));
            SqlHelper.Execute("INSERT INTO GL_CITY (CT_CO_CODE, CT_CODE, CT_NAME) VALUES ('01', 'KHI', 'Karachi')");
            SqlHelper.Execute("INSERT INTO AP_NATURE (NT_CO_CODE, NT_CODE, NT_TITLE) VALUES ('01', 'T', 'Trade')");
            SqlHelper.Execute("INSERT INTO AP_SUPPTYPE (STY_CO_CODE, STY_CODE, STY_TITLE) VALUES ('01', 'L', 'Local'), ('02', 'X', 'Other')");
            SqlHelper.Execute("INSERT INTO GL_WHTAX (WT_CO_CODE, WT_CODE, WT_DESC) VALUES ('01', '153', 'Supplies')");
            Assert.Equal("Karachi", Rows(bl.Fetch_City()).Rows[0]["CT_NAME"]);
            Assert.Equal("Trade", Rows(bl.Fetch_Supplier_Nature()).Rows[0]["NT_TITLE"]);
            Assert.Single(Rows(bl.Fetch_Supplier_Type()).Rows);
            Assert.Equal("Supplies", Rows(bl.Fetch_With_Holding_tax()).Rows[0]["WT_DESC"]);
        }

        [Fact]
        public void NextSupplierCodeFollowsItsParentLevelAndTypeAtTheMasksWidth()
        {
            // With the mask "##-###", a level-1 code is two characters and a level-2 code is its
            // parent's two plus three more.
            new Parameters_BL().Update(Env("PAR_CO_CODE,PAR_SITE_CODE,PAR_CUSTSUP_MSK_ACP", "01", "01", "##-###"));
            SupplierSetup_BL bl = new SupplierSetup_BL();
            // No suppliers exist yet, so each level starts at 1, padded to its width: "01", then
            // "01" plus "001".
            Assert.Equal("01", bl.GetNextCode(1, "", "L"));
            Assert.Equal("01001", bl.GetNextCode(2, "01", "L"));
            bl.Insert(Env(Sup, "01", "L", "01", "Local", 1, "01", "L", "01007", "Ali", 2, "01", "L", "02", "Import", 1, "02", "L", "05", "Other", 1));
            Assert.Equal("03", bl.GetNextCode(1, "", "L"));
            Assert.Equal("01", bl.GetNextCode(1, "", "F"));
            Assert.Equal("01008", bl.GetNextCode(2, "01", "L"));
            Assert.Equal("02001", bl.GetNextCode(2, "01", "02", "L"));
            Assert.Equal("01008", bl.GetNextCode(2, "01", "", "L"));
        }

        [Fact]
        public void ProductsFormATreeWithNextCodesAndAPickList()
        {
            ProductSetUp_BL bl = new ProductSetUp_BL();
            // Product codes add one digit per level: "1" is at level 1 and its child "11" is at
            // level 2; the third row belongs to company 02.
            Assert.Equal(3, bl.Insert(Env("PRD_CO_CODE,PRD_CODE,PRD_TITLE,PRD_LEVEL", "01", "1", "Steel", 1, "01", "11", "Rods", 2, "02", "2", "Other", 1)));
            // Under parent "1" the highest child is 11, so the next code is 12.
            Assert.Equal("12", bl.GetNextCode(2, "1", ""));
            // Only company 01's "1" exists at level 1, so the next code is "2"; company 02's "2"
            // is not counted.
            Assert.Equal("2", bl.GetNextCode(1, "", null));
            // The parent can come from the third argument: under "11" the first child is "111".
            Assert.Equal("111", bl.GetNextCode(3, "", "11"));
            Assert.Equal(1, bl.Edit(Env("PRD_CO_CODE,PRD_CODE,PRD_TITLE", "01", "11", "Bars")));
            syveVia_Core.IEnvelope page = bl.SelectAll("1", "bar", 0, 5);
            Assert.Equal("Bars", Rows(page).Rows[0]["PRD_TITLE"]);
            Assert.Equal(1, page.GetDetail());
            Assert.Equal(2, Rows(bl.RptGetAll()).Rows.Count);
            // The pick list has exactly two columns, whatever the product table holds.
            Assert.Equal(2, Rows(bl.getProductPickList()).Columns.Count);
            Assert.Equal(1, bl.DeleteByCode("11"));
            Assert.Single(Rows(bl.RptGetAll()).Rows);
        }

        [Fact]
        public void DocumentsAreSavedFoundAndListedWithTheirLookUps()
        {
            new Company_BL().Insert(Env("CO_CODE,CO_NAME", "01", "Alpha", "02", "Beta"));
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID, USR_NAME, USR_PWD) VALUES ('amir', 'Amir', 'secret')");
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPE (VT_CO_CODE, VT_SITE_CODE, VT_CODE) VALUES ('01', '01', 'JV'), ('01', '02', 'CP')");
            DocumentSetup_BL bl = new DocumentSetup_BL();
            Assert.Equal(2, bl.Insert(Env(Doc, "01", "01", 1, "Bill", "B", "JV", "01", "01", 12, "Debit note", "D", "JV")));
            Assert.Equal(1, bl.Edit(Env(Doc, "01", "01", 12, "Debit memo", "D", "JV")));
            Assert.Equal("Bill", Rows(bl.GetDocType(1, "01", "01")).Rows[0]["DS_TITLE"]);
            // The number is passed as a string but comes back as the decimal 12.
            Assert.Equal(12m, Rows(bl.GetDocument("12")).Rows[0]["DS_DOC_NO"]);
            Assert.Single(Rows(bl.GetSpecificDocument("01", 12, "Debit memo")).Rows);
            // After the edit, the old title "Debit note" no longer finds the document.
            Assert.Empty(Rows(bl.GetSpecificDocument("01", 12, "Debit note")).Rows);
            Assert.Equal(2, Rows(bl.GetallDocuments("01")).Rows.Count);
            // Code filter "1" fits both document 1 and document 12; "MEMO" narrows the match to
            // the edited title, so the count is 1.
            syveVia_Core.IEnvelope page = bl.GridPopulationResult(0, 5, "1", "MEMO");
            Assert.Equal(12m, Rows(page).Rows[0]["DS_DOC_NO"]);
            Assert.Equal(1, page.GetDetail());
            Assert.Equal("JV", Rows(bl.GetVoucherType("01")).Rows[0]["VT_CODE"]);
            Assert.Equal("Alpha", Rows(bl.GetCompanyInfo()).Rows[0]["CO_NAME"]);
            Assert.False(Rows(bl.GetUsers()).Columns.Contains("USR_PWD"));
            // Document 1 has type B, so a delete that names type D returns 0.
            Assert.Equal(0, bl.DeleteDocument(1, "Bill", "D", "JV"));
            Assert.Equal(1, bl.DeleteDocument(1, "Bill", "B", "JV"));
        }

        [Fact]
        public void VerifiersAndAuthoritiesAreKeptAndDeletedRowByRow()
        {
            SqlHelper.Execute("INSERT INTO GL_USER (USR_ID, USR_NAME) VALUES ('amir', 'Amir'), ('sara', 'Sara')");
            DocumentSetup_BL bl = new DocumentSetup_BL();
            bl.Insert(Env(Doc, "01", "01", 5, "Bill", "B", "JV"));
            const string V = "DSV_CO_CODE,DSV_SITE_CODE,DSV_PRGID,DSV_USERID,DSV_VERLVL";
            // Two verifier rows for document 5, at levels 1 and 2.
            Assert.Equal(2, bl.CreateVerifications(Env(V, "01", "01", 5, "amir", "1", "01", "01", 5, "sara", "2")));
            // The row is found by company, site, document and user, and its level is changed from
            // 2 to 3.
            Assert.Equal(1, bl.UpdateVerifications(Env(V, "01", "01", 5, "sara", "3")));
            DataTable ver = Rows(bl.GetVerifications("01", "01", 5));
            // Rows come back in the order amir, then sara, with the user name joined from GL_USER.
            Assert.Equal("Sara", ver.Rows[1]["USR_NAME"]);
            Assert.Equal("3", ver.Rows[1]["DSV_VERLVL"]);
            // Start 1 and size 1 give the second of the two verifier rows of "Bill"; GetDetail
            // still counts both.
            syveVia_Core.IEnvelope page = bl.GridPopulationResultVerification(1, 1, "5", "bill");
            Assert.Equal("Bill", Rows(page).Rows[0]["DS_TITLE"]);
            Assert.Equal(2, page.GetDetail());
            // The level is part of the delete key, so the old level "2" matches nothing.
            Assert.Equal(0, bl.DeleteVerfication(5, "sara", "2", "01", "01"));
            Assert.Equal(1, bl.DeleteVerfication(5, "sara", "3", "01", "01"));
            Assert.Single(Rows(bl.GetVerifications("01", "01", 5)).Rows);

            const string U = "DSU_CO_CODE,DSU_SITE_CODE,DSU_PRGID,DSU_TYPE_CODE,DSU_USERID,DSU_ACCESS";
            Assert.Equal(2, bl.CreateAuthorities(Env(U, "01", "01", 5, "JV", "amir", "R", "01", "01", 5, "JV", "sara", "R")));
            Assert.Equal(1, bl.UpdateAuthorities(Env(U, "01", "01", 5, "JV", "amir", "W")));
            Assert.Equal("W", Rows(bl.GetAuthorities("01", "01", 5)).Rows[0]["DSU_ACCESS"]);
            // The access value is part of the key in the same way: "R" fails after the update to
            // "W".
            Assert.Equal(0, bl.DeleteAuthorities(5, "JV", "amir", "R"));
            Assert.Equal(1, bl.DeleteAuthorities(5, "JV", "amir", "W"));

            bl.DeleteDocument(5, "Bill", "B", "JV");
            Assert.Empty(Rows(bl.GetVerifications("01", "01", 5)).Rows);
            Assert.Empty(Rows(bl.GetAuthorities("01", "01", 5)).Rows);
        }

        [Fact]
        public void BankAccountsPageByFilterAndDeleteOnlyTheCurrentCompanysAccount()
        {
            CashBank_BL bl = new CashBank_BL();
            Assert.Equal(4, bl.Insert(Env("CB_CO_CODE,CB_CODE,CB_TITLE", "01", "B1", "HBL Main", "01", "B2", "HBL City", "01", "C1", "Cash",
                "02", "B1", "Other")));
            Assert.Equal(1, bl.Edit(Env("CB_CO_CODE,CB_CODE,CB_TITLE", "01", "B2", "HBL Saddar")));
            Assert.Equal("HBL Saddar", Rows(bl.GetByID(Env("CB_CO_CODE,CB_CODE", "01", "B2"))).Rows[0]["CB_TITLE"]);
            Assert.Equal("Other", Rows(bl.GetSpecificBank("02", "B1")).Rows[0]["CB_TITLE"]);
            // "b" and "hbl" match B1 "HBL Main" and B2 "HBL City"; start 1 and size 1 return the
            // second, B2, out of 2.
            iSherp_Core.IEnvelope page = bl.GridPopulationResult(1, 1, "b", "hbl");
            Assert.Equal("B2", Rows(page).Rows[0]["CB_CODE"]);
            Assert.Equal(2, page.GetDetail());
            Assert.Equal(1, bl.DeleteCshBnk("B1"));
            Assert.Equal(1, bl.GridPopulationResult(0, 10, "", "hbl").GetDetail());
            Assert.Equal(2, Rows(bl.GetallBanks("01")).Rows.Count);
            Assert.Single(Rows(bl.GetallBanks("02")).Rows);
        }

        [Fact]
        public void PostDatedChequesAreSavedListedAndDeleted()
        {
            PstDtdChq_BL bl = new PstDtdChq_BL();
            Assert.Equal(2, bl.Insert(Env("PDC_CO_CODE,PDC_CODE,PDC_TITLE", "01", "P1", "Rent", "01", "P2", "Lease")));
            Assert.Equal(1, bl.Edit(Env("PDC_CO_CODE,PDC_CODE,PDC_TITLE", "01", "P2", "Car lease")));
            Assert.Equal("Car lease", Rows(bl.GetSpecificBank("01", "P2")).Rows[0]["PDC_TITLE"]);
            // "LEASE" matches only P2, now titled "Car lease", so the count is 1.
            Assert.Equal(1, bl.GridPopulationResult(0, 5, "p", "LEASE").GetDetail());
            Assert.Equal(1, bl.DeletePstDtdChq("P1"));
            Assert.Single(Rows(bl.GetallBanks("01")).Rows);
        }
    }
}
