/*
 * Checks voucher entry, numbering, verification, posting, deletion, copying and the voucher grids
 * against a test database. Vouchers are built by the Voucher helper as one master row plus a
 * detail table of two lines, debit 5001 and credit 1001. VoucherEntry writes them; Posting_BL and
 * Voucher_BL read and post them. A voucher must be created and then verified before posting, and
 * posting is refused when it is unbalanced or on a closed date.
 */
using System;
using System.Data;
using System.Linq;
using GLDataLayer;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Voucher entry, the voucher tools and posting: the ledger.</summary>
    public class VoucherTests : DbTest
    {
        /// <summary>
        /// 5 January 2026, inside period 1 of the 2026 calendar.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 1, 5);

        /// <summary>A voucher of rent paid: 5001 debited, 1001 credited.</summary>
        static Envelope Voucher(string type, string no, decimal per = 1, string site = "01", string co = "01", string year = "2026", decimal credit = 100)
        {
            // Master values in column order; the description is "Rent " plus the number.
            Envelope env = Env("VM_CO_CODE,VM_SITE_CODE,VM_VCHR_TYPE,VM_YEAR,VM_PER,VM_NO,VM_DT,VM_DESC", co, site, type, year, per, no, Day, "Rent " + no);
            env.SetDetail(Rows(Env("VD_CO_CODE,VD_SITE_CODE,VD_VCHR_TYPE,VD_YEAR,VD_PER,VD_NO,VD_SEQ,VD_ACC_CODE,VD_DEBIT,VD_CREDIT",
                co, site, type, year, per, no, 1, "5001", 100m, 0m, co, site, type, year, per, no, 2, "1001", 0m, credit)));
            return env;
        }

        static string[] Col(IEnvelope env, string column)
        {
            // Column values as strings in row order, for comparing with arrays.
            return Rows(env).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void BalancedVoucherIsSavedAndReadBackWithItsLines()
        {
            VoucherEntry bl = new VoucherEntry();
            Envelope jv = Voucher("JV", "1");
            // One master plus two lines: three rows written.
            Assert.Equal(3, bl.Create(jv));
            IEnvelope both = bl.GetDetailsAndMaster("JV", "1", "01", "01", "2026", 1);
            Assert.Equal(new[] { "Rent 1" }, Col(both, "VM_DESC"));
            DataTable lines = SqlHelper.Rows(both.GetDetail());
            Assert.Equal(new[] { "5001", "1001" }, lines.Rows.Cast<DataRow>().Select(r => r["VD_ACC_CODE"]));
            // Both sums are 100.
            Assert.Equal(lines.Compute("SUM(VD_DEBIT)", ""), lines.Compute("SUM(VD_CREDIT)", ""));
            // "0" before posting, "1" after.
            Assert.Equal("0", bl.tag(jv));
            // The description is changed and the credit line dropped.
            Rows(jv).Rows[0]["VM_DESC"] = "Rent of January";
            ((DataTable)jv.GetDetail()).Rows.RemoveAt(1);
            // Update writes the master and the one remaining line: two rows.
            Assert.Equal(2, bl.Update(jv));
            Assert.Equal(new[] { "Rent of January" }, Col(bl.GetVoucherMaster("01", "JV", "2026", 1, "1"), "VM_DESC"));
            Assert.Equal(new[] { "5001" }, Col(bl.GetVoucherMasterDetail("JV", "1", "2026", 1), "VD_ACC_CODE"));
            // The balance of 150 is the 100 debited to 5001 plus the 50 passed in.
            Assert.Equal(150m, Rows(bl.GetVoucherDetail("01", "5001", "D", 0m, 50m, 0m, 0m)).Rows[0]["BALANCE"]);
        }

        [Fact]
        public void NumberingRestartsEachPeriod()
        {
            VoucherEntry bl = new VoucherEntry();
            bl.Create(Voucher("JV", "1"));
            bl.Create(Voucher("JV", "2"));
            bl.Create(Voucher("JV", "1", 2));
            // Period 1 holds 1 and 2, so the next number is "3".
            Assert.Equal("3", bl.GetMaxVchrMasterperiodWiseCode("01", "JV", "2026", 1));
            // Numbering of period 2 is separate: "1" exists, so "2" follows.
            Assert.Equal("2", bl.GetMaxVchrMasterperiodWiseCode("01", "JV", "2026", 2));
            // Empty periods and types start at "1".
            Assert.Equal("1", bl.GetMaxVchrMasterperiodWiseCode("01", "JV", "2026", 3));
            Assert.Equal("1", bl.GetMaxVchrMasterperiodWiseCode("01", "CP", "2026", 1));
            // By year the highest number is 2 across periods, giving "3".
            Assert.Equal("3", bl.GetMaxVchrMasterYearWiseCode("01", "JV", "2026"));
            Assert.Equal("051", bl.GetMaxVchrMasterDateWiseCode("01", "JV", "2026", 1, Day));
            // Sets period-wise initialisation for JV; autonumber then gives "3", the period-1
            // value.
            new VoucherType().CreateVoucher(Env("VT_CO_CODE,VT_CODE,VT_PER_INIT", "01", "JV", "Y"));
            Assert.Equal("Y", Rows(bl.GetPeriodInitialisationValue("JV")).Rows[0]["VT_PER_INIT"]);
            Assert.Equal("3", bl.autonumber("JV", "01", "01").GetMaster());
        }

        [Fact]
        public void VoucherIsVerifiedThenPostedAndShowsInTheLedger()
        {
            VoucherEntry bl = new VoucherEntry();
            Posting_BL posting = new Posting_BL();
            Envelope jv = Voucher("JV", "1"), unbalanced = Voucher("JV", "2", credit: 90);
            bl.Create(jv);
            bl.Create(unbalanced);
            // Posting an unverified voucher changes nothing.
            Assert.Equal(0, posting.Insert(jv));
            Assert.Empty(Rows(posting.GetVoucherMaster("JV")).Rows);
            Assert.Equal(new[] { "1", "2" }, Col(bl.GetVocuherForVerification(), "VM_NO"));
            Assert.Equal(new[] { "1" }, Col(bl.Verification(jv), "VM_VERIFIED"));
            // The unbalanced voucher is verified as well; verification does not check the balance.
            bl.Verification(unbalanced);
            Assert.Equal(new[] { "1", "2" }, Col(posting.GetAll(null), "VM_NO"));
            Assert.Equal(1, posting.Insert(jv));
            // The unbalanced voucher (100 against 90) is refused at posting.
            Assert.Equal(0, posting.Insert(unbalanced));
            Assert.Equal("1", bl.tag(jv));
            // A posted voucher stays verified after UnVerification.
            Assert.Equal(new[] { "1" }, Col(bl.UnVerification(jv), "VM_VERIFIED"));
            // Only the still-unposted voucher 2 awaits posting.
            Assert.Equal(new[] { "2" }, Col(posting.GetVoucherMaster("JV"), "VM_NO"));
            IEnvelope summary = new Voucher_BL().GetAccountSummary(null, null, "01", "01", 10, 0, "2026");
            // Only the posted voucher counts: 1001 gives 0 − 100 and 5001 gives 100 − 0.
            Assert.Equal(new[] { "1001", "5001" }, Col(summary, "VD_ACC_CODE"));
            Assert.Equal(new[] { "-100", "100" }, Col(summary, "BALANCE"));
        }

        [Fact]
        public void VoucherDatedOnAClosedDateIsRefused()
        {
            // The closed date is stored as a midnight value.
            SqlHelper.Execute("INSERT INTO GL_CLOSEDDATE (CD_CO_CODE, CD_DATE, CD_APP_CODE) VALUES ('01', @0, 'GL')", Day);
            VoucherEntry bl = new VoucherEntry();
            // 15:00 on the closed day still counts as closed, but the next day does not.
            Assert.True(bl.CheckClosedDate(Day.AddHours(15)));
            Assert.False(bl.CheckClosedDate(Day.AddDays(1)));
            Envelope jv = Voucher("JV", "1");
            Rows(jv).Rows[0]["VM_DT"] = Day.AddHours(15);
            bl.Create(jv);
            bl.Verification(jv);
            // The closed date blocks posting even after creation and verification, so the tag
            // stays "0".
            Assert.Equal(0, bl.Posting(jv));
            Assert.Equal("0", bl.tag(jv));
        }

        [Fact]
        public void GridShowsOnlyTheCurrentSiteCompanyYearAndPeriod()
        {
            VoucherEntry bl = new VoucherEntry();
            bl.Create(Voucher("BP", "1"));
            bl.Create(Voucher("BP", "2"));
            bl.Create(Voucher("JV", "3"));
            // Each of the last four vouchers differs from the first two in one field: site,
            // company, year or period.
            bl.Create(Voucher("BP", "4", site: "02"));
            bl.Create(Voucher("BP", "5", co: "02"));
            bl.Create(Voucher("BP", "6", year: "2025"));
            bl.Create(Voucher("BP", "7", 2));
            Voucher_BL grid = new Voucher_BL();
            IEnvelope page = grid.GridPopulationResultMaster(0, 10, null, null);
            // Only BP vouchers 1 and 2 match; voucher 3 differs only in type and is left out too.
            Assert.Equal(new[] { "1", "2" }, Col(page, "VM_NO"));
            Assert.Equal(2, page.GetDetail());
            // Page 1 of size 1 is the second voucher, while the count stays the total.
            Assert.Equal(new[] { "2" }, Col(grid.GridPopulationResultMaster(1, 1, "", ""), "VM_NO"));
            // The fourth argument filters descriptions and the third numbers.
            Assert.Equal(new[] { "2" }, Col(grid.GridPopulationResultMaster(0, 10, null, "Rent 2"), "VM_NO"));
            Assert.Equal(new[] { "1" }, Col(grid.GridPopulationResultMaster(0, 10, "1", null), "VM_NO"));
            // This grid takes type JV as well, matches "rent" case-insensitively and still keeps
            // to the current site, company, year and period.
            Assert.Equal(new[] { "1", "2", "3" }, Col(bl.GridPopulationResultMaster(0, 10, null, "rent", "0"), "VM_NO"));
        }

        [Fact]
        public void DeletedVoucherGoesIntoTheDeletedDataAndItsNumberIsListedUnused()
        {
            VoucherEntry bl = new VoucherEntry();
            Envelope jv = Voucher("JV", "1");
            bl.Create(jv);
            // Deletion moves the master and both lines to the deleted data.
            Assert.Equal(1, bl.Delete(jv));
            Assert.Empty(Rows(bl.GetVoucherMaster()).Rows);
            Assert.Empty(Rows(bl.GetVoucherDetail()).Rows);
            IEnvelope deleted = bl.GetDelDetailsAndMaster("JV", "1", "01", "01", "2026", 1);
            Assert.Equal(new[] { "Rent 1" }, Col(deleted, "VM_DESC"));
            Assert.Equal(2, SqlHelper.Rows(deleted.GetDetail()).Rows.Count);
            // The deleted number 1 is listed as unused for JV.
            Assert.Equal(new[] { "1" }, Col(new Voucher_BL().rptListOfUnusedVchrs("VM_VCHR_TYPE = @0", new object[] { "JV" }), "VM_NO"));
        }

        [Fact]
        public void VoucherIsCopiedIntoAnotherTypeAndPeriod()
        {
            new VoucherEntry().Create(Voucher("JV", "1"));
            Voucher_BL bl = new Voucher_BL();
            Assert.False(bl.CheckIfVoucherExist("JV", "BP", "9", "01", "2026", 1, "01"));
            DateTime feb = new DateTime(2026, 2, 2);
            // Copies JV 1 as BP 9 into period 2 with a new date; the master is one row and the
            // lines two.
            Assert.Equal(1, bl.CopySingleVoucher("JV", "BP", "1", "9", "01", "2026", 1, 2, feb, "01", "0", "0"));
            Assert.Equal(2, bl.CopySingleVoucherDetail("JV", "BP", "1", "9", "01", "2026", 1, 2, feb, "01", "0", "0"));
            DataTable copy = Rows(bl.GetVoucherMasterDetail("BP", "9", "2026", 2));
            Assert.Equal(new[] { "5001", "1001" }, copy.Rows.Cast<DataRow>().Select(r => r["VD_ACC_CODE"]));
            // The copy takes the new date.
            Assert.Equal(feb, copy.Rows[0]["VM_DT"]);
            // The source voucher stays in place.
            Assert.Equal(new[] { "1" }, Col(bl.GetVoucherMaster("JV", "1", "2026", 1), "VM_NO"));
        }

        [Fact]
        public void DefaultVoucherGridCountsTheVouchersItLists()
        {
            // RENT has two sequence rows and PAY is of type CP.
            SqlHelper.Execute("INSERT INTO GL_DFLTACCVCHR (DAC_CO_CODE, DAC_VCHR_NO, DAC_VCHRTYPE, DAC_VCHR_DESC, DAC_VCHRTITLE, DAC_SEQ) VALUES "
                + "('01', 'RENT', 'JV', 'Rent', 'Generic rent', 1), ('01', 'RENT', 'JV', 'Rent', 'Generic rent', 2), ('01', 'PAY', 'CP', 'Pay', 'Pay', 1)");
            VoucherEntry bl = new VoucherEntry();
            IEnvelope page = bl.GridPopulationResult(0, 10, null, null);
            // Two sequence rows make one voucher, counted once. PAY is left out.
            Assert.Equal(new[] { "RENT" }, Col(page, "DAC_VCHR_NO"));
            Assert.Equal(1, page.GetDetail());
            // The filter "R" still finds only RENT.
            page = bl.GridPopulationResult(0, 10, "R", null);
            Assert.Equal(new[] { "RENT" }, Col(page, "DAC_VCHR_NO"));
            Assert.Equal(1, page.GetDetail());
        }

        [Fact]
        public void ConfigureFlagsArePreferenceValues()
        {
            SqlHelper.Execute("INSERT INTO GL_PREFMASTER (PM_PROPERTY_CODE, PM_PRG_CODE, PM_VALUE) VALUES ('DUPACC', 'VE', '1')");
            VoucherEntry bl = new VoucherEntry();
            // A preference value of '1' reads as 1.
            Assert.Equal(1, bl.GetAllowDuplicateAccCodeConfigure("DUPACC", "VE"));
            // With no preference row the flag reads 0.
            Assert.Equal(0, bl.GetLastVchrConfigure("LASTVCHR", "VE"));
        }
    }
}
