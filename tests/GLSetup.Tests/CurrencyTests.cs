/*
 * Exercises the ledger setup classes for voucher types, currencies, rate types, and date-wise and
 * period-wise rates, each test on a fresh database from DbTest. Each test seeds rows through the
 * classes' insert methods, or with raw SQL through SqlHelper.Execute. It then reads the returned
 * envelopes as DataTables through Rows. Grid methods take a page index, a page size and filters,
 * and GetDetail on the result carries a count. The asserts show that what this count means depends
 * on the class. The static UXUtilities values set in DbTest decide the company, site and year that
 * every call works on.
 */
using System;
using System.Data;
using System.Linq;
using GLDataLayer;
using iSherp_Core;
using Xunit;

namespace GLSetup.Tests
{
    /// <summary>Currencies, rate types, their date-wise and period-wise rates, and voucher types.</summary>
    public class CurrencyTests : DbTest
    {
        /// <summary>
        /// Reads the envelope's master table through Rows and turns the named column into strings
        /// in row order, so a DBNull cell becomes an empty string; asserts compare whole arrays, so
        /// both the order and the number of rows matter.
        /// </summary>
        static string[] Col(IEnvelope env, string column)
        {
            return Rows(env).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void VoucherTypeIsKeptWithItsDebitAndCreditAccounts()
        {
            VoucherType bl = new VoucherType();
            // Three types are created but the third belongs to company 02; since DbTest sets
            // company 01, the listings below expect only CP and JV.
            Assert.Equal(3, bl.CreateVoucher(Env("VT_CO_CODE,VT_CODE,VT_TITLE", "01", "CP", "Cash", "01", "JV", "Journal", "02", "BP", "Bank")));
            // Edit returns one changed row and replaces CP's title, as the read by id confirms.
            Assert.Equal(1, bl.Edit(Env("VT_CO_CODE,VT_CODE,VT_TITLE", "01", "CP", "Cash payment")));
            Assert.True(bl.CheckIfVoucherExist("CP"));
            Assert.Equal(new[] { "CP", "JV" }, Col(bl.GetAllVoucherType(), "VT_CODE"));
            Assert.Equal("Cash payment", Rows(bl.GetAllVoucherTypeById("CP")).Rows[0]["VT_TITLE"]);
            // SearchbyCode with "J" returns JV alone; Vchrtype with lower-case "c" returns CP, so
            // that lookup ignores case.
            Assert.Equal(new[] { "JV" }, Col(bl.SearchbyCode("J"), "VT_CODE"));
            Assert.Equal(new[] { "CP" }, Col(bl.Vchrtype("c"), "VT_CODE"));
            // Two debit lines are added for CP; SaveDRCR then changes the existing CP/2001 row to
            // credit, returning one changed row rather than adding a third.
            Assert.Equal(2, bl.CreateDRCR(Env("VTD_CO_CODE,VTD_VCHRTYPE,VTD_ACC_CODE,VTD_DRCR", "01", "CP", "1001", "D", "01", "CP", "2001", "D")));
            Assert.Equal(1, bl.SaveDRCR(Env("VTD_CO_CODE,VTD_VCHRTYPE,VTD_ACC_CODE,VTD_DRCR", "01", "CP", "2001", "C")));
            // The expected order D then C matches accounts 1001 then 2001, and GetGroupAccCount
            // agrees there are two accounts.
            Assert.Equal(new[] { "D", "C" }, Col(bl.VTSelectAll("CP"), "VTD_DRCR"));
            Assert.Equal(2, bl.GetGroupAccCount("CP"));
            // rptGet returns a third row besides CP's two accounts, with an empty or null account
            // code that Col renders as an empty string.
            Assert.Equal(new[] { "1001", "2001", "" }, Col(bl.rptGet(), "VTD_ACC_CODE"));
            // CheckVoucher is false while no voucher uses CP; inserting a bare GL_VCHRMASTER row
            // of type CP turns it true.
            Assert.False(bl.CheckVoucher("CP"));
            SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO) VALUES ('01', '01', 'CP', '2026', 1, '1')");
            Assert.True(bl.CheckVoucher("CP"));
            // Deleterecord removes CP's two account lines and DeleteByCode the type itself;
            // afterwards only JV is listed.
            Assert.Equal(2, bl.Deleterecord("CP"));
            Assert.Equal(1, bl.DeleteByCode("CP"));
            Assert.Equal(new[] { "JV" }, Col(bl.GetAllVoucherType(), "VT_CODE"));
        }

        [Fact]
        public void VoucherTypesOpenToAUserAreListedPagedAndReported()
        {
            // Three company-01 types; the user table gives amir BP and JV and sara CP.
            new VoucherType().CreateVoucher(Env("VT_CO_CODE,VT_CODE,VT_TITLE", "01", "BP", "Bank", "01", "CP", "Cash", "01", "JV", "Journal"));
            SqlHelper.Execute("INSERT INTO GL_VCHRTYPEUSER (VTU_CO_CODE, VTU_VCHRTYPE, VTU_USR_ID) VALUES ('01', 'BP', 'amir'), ('01', 'JV', 'amir'), ('01', 'CP', 'sara')");
            VoucherType bl = new VoucherType();
            // Page index 1 of size 1 over amir's two types yields the second, JV, while GetDetail
            // reports the total of 2, not the page's row count.
            IEnvelope page = bl.GridPopulation(1, 1, null, "", "amir");
            Assert.Equal(new[] { "JV" }, Col(page, "VT_CODE"));
            Assert.Equal(2, page.GetDetail());
            // Filter "b" keeps only BP of amir's types; sara's CP never appears for amir.
            Assert.Equal(new[] { "BP" }, Col(bl.GridPopulation(0, 5, "b", null, "amir"), "VT_CODE"));
            // GetCancelVchrType returns a row only when the user is linked to the type: amir has
            // JV but not CP.
            Assert.Single(Rows(bl.GetCancelVchrType("JV", "amir")).Rows);
            Assert.Empty(Rows(bl.GetCancelVchrType("CP", "amir")).Rows);
            Assert.Equal(new[] { "BP", "JV" }, Col(new RptVchrType().rptGetAll("amir"), "VT_CODE"));
            // This grid takes no user, so all three titles containing "a" match; the page of two
            // holds BP and CP, and GetDetail gives the total of 3.
            page = bl.GridPopulationResultVoucherType(0, 2, "", "a");
            Assert.Equal(new[] { "BP", "CP" }, Col(page, "VT_CODE"));
            Assert.Equal(3, page.GetDetail());
        }

        [Fact]
        public void VoucherTypeGridFiltersByCodeTitleOrBothAndCountsThePage()
        {
            new VoucherType().CreateVoucher(Env("VT_CO_CODE,VT_CODE,VT_TITLE", "01", "BP", "Bank payment", "01", "BR", "Bank receipt", "01", "CP", "Cash payment"));
            VoucherType bl = new VoucherType();
            // Unlike the grids above, GetDetail here gives the rows on the page: page 1 of size 2
            // over three types holds only CP, so the count is 1.
            IEnvelope page = bl.GridPopulationResult(1, 2, null, null);
            Assert.Equal(new[] { "CP" }, Col(page, "VT_CODE"));
            Assert.Equal(1, page.GetDetail());
            // "b" matches BP and BR; "PAY" matches both "payment" titles despite case; given
            // together, both filters must hold, leaving BR.
            Assert.Equal(new[] { "BP", "BR" }, Col(bl.GridPopulationResult(0, 5, "b", ""), "VT_CODE"));
            Assert.Equal(new[] { "BP", "CP" }, Col(bl.GridPopulationResult(0, 5, "", "PAY"), "VT_CODE"));
            Assert.Equal(new[] { "BR" }, Col(bl.GridPopulationResult(0, 5, "b", "receipt"), "VT_CODE"));
        }

        [Fact]
        public void CurrencyIsCreatedFoundByTitleEditedAndRemoved()
        {
            ForeginCurrencyType bl = new ForeginCurrencyType();
            // USD and EUR get reporting numbers 2 and 1, PKR none.
            Assert.Equal(3, bl.Insert(Env("CR_CODE,CR_TITLE,CR_REP_CURRNO", "USD", "Dollar", 2, "EUR", "Euro", 1, "PKR", "Rupee", null)));
            Assert.Equal(1, bl.Edit(Env("CR_CODE,CR_TITLE,CR_REP_CURRNO", "PKR", "Pak rupee", null)));
            // GetTitleWiseCode matches the current title and returns an empty string, not null,
            // when nothing matches, as for the old title "Rupee".
            Assert.Equal("PKR", bl.GetTitleWiseCode("Pak rupee"));
            Assert.Equal("", bl.GetTitleWiseCode("Rupee"));
            // PKR, which has no reporting number, is left out of the report currencies.
            Assert.Equal(new[] { "EUR", "USD" }, Col(bl.GetGLRptConfigureCurrencies(), "CR_CODE"));
            new FCRateType().Insert(Env("FCT_CODE,FCT_DESC", "B", "Buying"));
            // The currency class also reads rate types, here the one inserted through FCRateType.
            Assert.Equal("Buying", Rows(bl.GetFcRateTypeById("B")).Rows[0]["FCT_DESC"]);
            Assert.Equal(1, bl.DeleteByCode("USD"));
            Assert.Equal(new[] { "EUR" }, Col(bl.GetGLRptConfigureCurrencies(), "CR_CODE"));
        }

        [Fact]
        public void AReportingCurrencyNumberIsTakenOnceAndAnEditKeepsItsOwn()
        {
            ForeginCurrencyType bl = new ForeginCurrencyType();
            bl.Insert(Env("CR_CODE,CR_TITLE,CR_REP_CURRNO", "USD", "Dollar", 1, "EUR", "Euro", 2));
            // checkRepCurr returns 1 when some currency already holds the number and 0 when it is
            // free; in edit mode the currency being edited is excluded, so USD may keep 1 but EUR
            // may not take it.
            Assert.Equal(1, bl.checkRepCurr(1));
            Assert.Equal(0, bl.checkRepCurr(3));
            Assert.Equal(0, bl.checkRepCurrEditMode(1, "USD"));
            Assert.Equal(1, bl.checkRepCurrEditMode(1, "EUR"));
        }

        [Fact]
        public void CurrencyGridFiltersByCodeTitleOrBothAndPages()
        {
            ForeginCurrencyType bl = new ForeginCurrencyType();
            bl.Insert(Env("CR_CODE,CR_TITLE", "AUD", "Australian dollar", "EUR", "Euro", "USD", "US dollar"));
            // Page 1 of size 2 over three currencies holds only USD; GetDetail is the total that
            // match, 3.
            IEnvelope page = bl.GridPopulationResult(1, 2, null, "");
            Assert.Equal(new[] { "USD" }, Col(page, "CR_CODE"));
            Assert.Equal(3, page.GetDetail());
            // "u" matches all three codes, so the code filter finds the letter anywhere in the
            // code and ignores case.
            page = bl.GridPopulationResult(0, 5, "u", null);
            Assert.Equal(new[] { "AUD", "EUR", "USD" }, Col(page, "CR_CODE"));
            Assert.Equal(3, page.GetDetail());
            // "DOLLAR" matches both dollar titles regardless of case; page 1 of size 1 is the
            // second of them, USD, with a total of 2.
            page = bl.GridPopulationResult(1, 1, null, "DOLLAR");
            Assert.Equal(new[] { "USD" }, Col(page, "CR_CODE"));
            Assert.Equal(2, page.GetDetail());
            // With both filters, each must match: "U" in the code and "dollar" in the title leave
            // AUD and USD, and page size 1 shows AUD.
            page = bl.GridPopulationResult(0, 1, "U", "dollar");
            Assert.Equal(new[] { "AUD" }, Col(page, "CR_CODE"));
            Assert.Equal(2, page.GetDetail());
        }

        [Fact]
        public void DeleteThenInsertMakesTheCurrentSitesDayRowsOfTheYear()
        {
            // A ten-day calendar, 1 to 10 January, for year 2026.
            new Calendar().Insert(Env("CAL_CO_CODE,CAL_CODE,CAL_START_DATE,CAL_END_DATE", "01", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 1, 10)));
            ForeginCurrencyType bl = new ForeginCurrencyType();
            // DeleteThenInsert writes one row per calendar day, 10; a second call again returns
            // 10, so it replaces the rows rather than adding ten more.
            Assert.Equal(10, bl.DeleteThenInsert("USD", "01", "B", "2026"));
            Assert.Equal(10, bl.DeleteThenInsert("USD", "01", "B", "2026"));
            // Edit fills the rate for 3 January only; the grid comes back in date order, so that
            // rate sits at row index 2 and 10 January at row 9.
            new BLForeignCurrRateDateWise().Edit(Env("FRD_CO_CODE,FRD_SITE_CODE,FRD_CURR_CODE,FRD_FCT_CODE,FRD_DATE,FRD_RATE",
                "01", "01", "USD", "B", new DateTime(2026, 1, 3), 280.5m));
            DataTable grid = Rows(bl.GetGridCURRDATEWISE("B", "USD", "01", "01", "2026"));
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal(new DateTime(2026, 1, 10), grid.Rows[9]["FRD_DATE"]);
            Assert.Equal(280.5m, grid.Rows[2]["FRD_RATE"]);
            // FC_ChildRecord counts the date-wise rows that use rate type B, all ten.
            Assert.Equal(10, new FCRateType().FC_ChildRecord("B"));
            // A timestamp at 15:00 on 10 January still finds that day's single row.
            Assert.Single(Rows(new VoucherEntry().GetExchangeRateDateWise(new DateTime(2026, 1, 10, 15, 0, 0), "2026")).Rows);
            // Changing the static site makes DeleteThenInsert work on site 02, so site 01's edited
            // rate survives; DbTest's constructor sets site 01 again for the next test.
            syveVia_01.UXUtilities.SiteCode = "02";
            Assert.Equal(10, bl.DeleteThenInsert("USD", "01", "B", "2026"));
            Assert.Equal(280.5m, Rows(bl.GetGridCURRDATEWISE("B", "USD", "01", "01", "2026")).Rows[2]["FRD_RATE"]);
        }

        [Fact]
        public void RateTypeIsCreatedFoundEditedAndRemoved()
        {
            FCRateType bl = new FCRateType();
            // Edit replaces S's description; GetAll with null returns both codes, and FC_Code
            // finds S by its code.
            Assert.Equal(2, bl.Insert(Env("FCT_CODE,FCT_DESC", "B", "Buying", "S", "Selling")));
            Assert.Equal(1, bl.Edit(Env("FCT_CODE,FCT_DESC", "S", "Selling rate")));
            Assert.Equal("Selling rate", Rows(bl.GetFcRateTypeById("S")).Rows[0]["FCT_DESC"]);
            Assert.Equal(new[] { "B", "S" }, Col(bl.GetAll(null), "FCT_CODE"));
            Assert.Equal(new[] { "S" }, Col(bl.FC_Code("S"), "FCT_CODE"));
            // After DeleteByCode only B is left.
            Assert.Equal(1, bl.DeleteByCode("S"));
            Assert.Equal(new[] { "B" }, Col(bl.GetAllFcRateType(), "FCT_CODE"));
        }

        [Fact]
        public void RateTypeGridCountsTheRowsEachFilterSelects()
        {
            FCRateType bl = new FCRateType();
            bl.Insert(Env("FCT_CODE,FCT_DESC", "AVG", "Average", "BUY", "Buying", "SEL", "Selling"));
            // Page 1 of size 2 holds SEL; GetDetail is the total, 3.
            IEnvelope page = bl.GridPopulationResult(1, 2, null, null);
            Assert.Equal(new[] { "SEL" }, Col(page, "FCT_CODE"));
            Assert.Equal(3, page.GetDetail());
            // "ING" matches anywhere in the description and ignores case, giving Buying and
            // Selling.
            page = bl.GridPopulationResult(0, 5, null, "ING");
            Assert.Equal(new[] { "BUY", "SEL" }, Col(page, "FCT_CODE"));
            Assert.Equal(2, page.GetDetail());
            page = bl.GridPopulationResult(0, 5, "BU", null);
            Assert.Equal(new[] { "BUY" }, Col(page, "FCT_CODE"));
            Assert.Equal(1, page.GetDetail());
            // Here the two filters are alternatives: "avg" matches AVG's code and "sell" Selling's
            // description, so two rows are counted while page size 1 shows AVG. This differs from
            // the currency grid, where both filters must hold.
            page = bl.GridPopulationResult(0, 1, "avg", "sell");
            Assert.Equal(new[] { "AVG" }, Col(page, "FCT_CODE"));
            Assert.Equal(2, page.GetDetail());
        }

        [Fact]
        public void DateWiseRatesAreKeptAndDeletedByDateCurrencyOrYear()
        {
            BLForeignCurrRateDateWise bl = new BLForeignCurrRateDateWise();
            // Two USD rates and one EUR rate, all for rate type B.
            Assert.Equal(3, bl.Insert(Env("FRD_CO_CODE,FRD_SITE_CODE,FRD_YEAR,FRD_CURR_CODE,FRD_FCT_CODE,FRD_DATE,FRD_RATE",
                "01", "01", "2026", "USD", "B", new DateTime(2026, 1, 1), 280m, "01", "01", "2026", "USD", "B", new DateTime(2026, 1, 5), 282m,
                "01", "01", "2026", "EUR", "B", new DateTime(2026, 1, 1), 300m)));
            Assert.Equal(3, Rows(bl.GetAllFcRateDateWise()).Rows.Count);
            Assert.Equal(2, Rows(bl.GetAllFcRateDateWiseById("USD")).Rows.Count);
            Assert.Equal(282m, Rows(bl.GetAllFcRateDateWiseByDateAndID(new DateTime(2026, 1, 5), "USD")).Rows[0]["FRD_RATE"]);
            // DeleteByDate removes USD's 5 January row; DeleteByCriteria removes the USD row left
            // for 2026 and the two "01" codes; DeleteByCode removes the EUR row.
            Assert.Equal(1, bl.DeleteByDate(new DateTime(2026, 1, 5), "USD"));
            Assert.Equal(1, bl.DeleteByCriteria("USD", "2026", "01", "01"));
            Assert.Equal(1, bl.DeleteByCode("EUR"));
            Assert.Empty(Rows(bl.GetAllFcRateDateWise()).Rows);
        }

        [Fact]
        public void ADateWithoutARateTakesTheLastRateBeforeIt()
        {
            BLForeignCurrRateDateWise bl = new BLForeignCurrRateDateWise();
            // The 4 January row exists but has a null rate.
            bl.Insert(Env("FRD_CO_CODE,FRD_SITE_CODE,FRD_CURR_CODE,FRD_FCT_CODE,FRD_DATE,FRD_RATE", "01", "01", "USD", "B", new DateTime(2026, 1, 1), 280m,
                "01", "01", "USD", "B", new DateTime(2026, 1, 5), 282m, "01", "01", "USD", "B", new DateTime(2026, 1, 4), null));
            // GetFcRateDateWise passes over that null and returns the latest non-null rate on or
            // before the date, 280 from 1 January; on 5 January the day's own 282 is returned.
            Assert.Equal(280m, Rows(bl.GetFcRateDateWise("USD", new DateTime(2026, 1, 4), "01")).Rows[0]["FRD_RATE"]);
            Assert.Equal(282m, Rows(bl.GetFcRateDateWise("USD", new DateTime(2026, 1, 5), "01")).Rows[0]["FRD_RATE"]);
            // A null date returns the latest rate, and a date before every rate returns no row.
            Assert.Equal(282m, Rows(bl.GetFcRateDateWise("USD", null, "01")).Rows[0]["FRD_RATE"]);
            Assert.Empty(Rows(bl.GetFcRateDateWise("USD", new DateTime(2025, 12, 31), "01")).Rows);
        }

        [Fact]
        public void DateWiseScreenPagesRateTypesByCodeAndDescriptionPrefix()
        {
            // BUY2 shares the BUY prefix, but its description is Selling.
            new FCRateType().Insert(Env("FCT_CODE,FCT_DESC", "AVG", "Average", "BUY", "Buying", "BUY2", "Selling"));
            BLForeignCurrRateDateWise bl = new BLForeignCurrRateDateWise();
            // This grid lists rate types, not rates; page 1 of size 2 holds BUY2, with a total of
            // 3.
            IEnvelope page = bl.GridPopulationResult(1, 2, "", "");
            Assert.Equal(new[] { "BUY2" }, Col(page, "FCT_CODE"));
            Assert.Equal(3, page.GetDetail());
            // "BUY" matches codes by prefix, BUY and BUY2.
            page = bl.GridPopulationResult(0, 5, "BUY", "");
            Assert.Equal(new[] { "BUY", "BUY2" }, Col(page, "FCT_CODE"));
            Assert.Equal(2, page.GetDetail());
            // Adding the description prefix "Buy" drops BUY2, so both filters must hold; a null
            // description applies no filter, and the count stays 2.
            Assert.Equal(new[] { "BUY" }, Col(bl.GridPopulationResult(0, 5, "BUY", "Buy"), "FCT_CODE"));
            Assert.Equal(2, bl.GridPopulationResult(0, 5, "BUY", null).GetDetail());
        }

        [Fact]
        public void PeriodWiseRateIsFoundByCurrencyYearAndPeriod()
        {
            BLForeignCurrRatePeriodWise bl = new BLForeignCurrRatePeriodWise();
            // Edit changes period 2's rate to 283, which the lookup by currency, year, period and
            // company then returns.
            Assert.Equal(2, bl.Insert(Env("FRP_CO_CODE,FRP_CURR_CODE,FRP_YEAR,FRP_PER,FRP_RATE", "01", "USD", "2026", 1, 280m, "01", "USD", "2026", 2, 281m)));
            Assert.Equal(1, bl.Edit(Env("FRP_CO_CODE,FRP_CURR_CODE,FRP_YEAR,FRP_PER,FRP_RATE", "01", "USD", "2026", 2, 283m)));
            Assert.Equal(283m, Rows(bl.GetFcRatePeriodandYearWise("USD", "2026", 2, "01")).Rows[0]["FRP_RATE"]);
            // DeleteByCode removes both of USD's periods.
            Assert.Equal(2, bl.DeleteByCode("USD"));
            Assert.Empty(Rows(bl.GetAllFcRatePeriodWise()).Rows);
        }

        [Fact]
        public void RateReportsCarryTheCurrencyTitleAndTakeASearchExpression()
        {
            new ForeginCurrencyType().Insert(Env("CR_CODE,CR_TITLE", "USD", "Dollar", "EUR", "Euro"));
            new FCRateType().Insert(Env("FCT_CODE,FCT_DESC", "B", "Buying"));
            new BLForeignCurrRateDateWise().Insert(Env("FRD_CO_CODE,FRD_CURR_CODE,FRD_DATE,FRD_RATE", "01", "USD", new DateTime(2026, 1, 1), 280m));
            new BLForeignCurrRatePeriodWise().Insert(Env("FRP_CO_CODE,FRP_CURR_CODE,FRP_YEAR,FRP_PER,FRP_RATE", "01", "EUR", "2026", 1, 300m));
            RptFCRate rpt = new RptFCRate();
            Assert.Equal(new[] { "B" }, Col(rpt.rptGetAll(), "FCT_CODE"));
            // These report methods take a filter expression with @0-style placeholders bound to
            // the following arguments, and their rows carry the currency title.
            Assert.Equal(new[] { "Euro" }, Col(rpt.rptGetForeignCurrencyList("CR_CODE = @0", "EUR"), "CR_TITLE"));
            Assert.Equal(new[] { "Dollar" }, Col(rpt.rptGetDateWiseCurrency("FRD_RATE > @0", 100), "CR_TITLE"));
            // A null expression applies no filter and returns EUR's only period rate.
            Assert.Equal(new[] { "Euro" }, Col(rpt.rptGetPeriodWiseCurrency(null), "CR_TITLE"));
        }
    }
}
