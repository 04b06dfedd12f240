/*
 * Serves foreign currency records to callers of IBLForeignCurrencyType. Most members create a new
 * GLDataLayer.ForeginCurrencyType per call and return its result unchanged, keeping no state
 * between calls. GridPopulationResult instead queries GL_CURRRATE through a context it opens and
 * disposes. It picks one of four filter branches and returns a page of rows with a total.
 * CheckVoucher, GetAll, GetByID and Remove throw NotSupportedException.
 */
using System;
using System.Linq;
using System.Data;
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using iSherp_Core.Utility;
using GLDataLayer.iSherpDataSql;

namespace GLSetup
{
    public class ForeginCurrencyType : IBLForeignCurrencyType
    {

        /// <summary>
        /// Forwards all five strings in the same order, and no argument is checked here.
        /// </summary>
        public IEnvelope GetGridCURRDATEWISE(string fcRate, string CurrencyCod, string CompanyCode, string SiteCode, string Curr_Year)
        {
            IDBForeignCurrencyType iCurrDateWise = new GLDataLayer.ForeginCurrencyType();
            return iCurrDateWise.GetGridCURRDATEWISE(fcRate,CurrencyCod,CompanyCode,SiteCode,Curr_Year);
        }

        public int DeleteThenInsert(string currcode, string cocode, string fcratetype, string year)
        {
            IDBForeignCurrencyType iDelIns = new GLDataLayer.ForeginCurrencyType();
            return iDelIns.DeleteThenInsert(currcode,cocode,fcratetype,year);
        }

        public IEnvelope GetGLRptConfigureCurrencies()
        {
            IDBForeignCurrencyType iGetRptCurr = new GLDataLayer.ForeginCurrencyType();
            return iGetRptCurr.GetGLRptConfigureCurrencies();
        }

        public int checkRepCurr(decimal repcur)
        {
            IDBForeignCurrencyType iRepCurr = new GLDataLayer.ForeginCurrencyType();
            return iRepCurr.checkRepCurr(repcur);
        }

        public int checkRepCurrEditMode(decimal repcur, string cr_code)
        {
            IDBForeignCurrencyType iRepCurrEditMode = new GLDataLayer.ForeginCurrencyType();
            return iRepCurrEditMode.checkRepCurrEditMode(repcur,cr_code);
        }

        public bool CheckVoucher(string Code)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// DeleteByCode returns the data layer's integer result unchanged.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            IDBForeignCurrencyType iCRDelC = new GLDataLayer.ForeginCurrencyType();
            return iCRDelC.DeleteByCode(Code);
        }

        /// <summary>
        /// Edit maps onto the data layer's Update.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBForeignCurrencyType iCRUpdate = new GLDataLayer.ForeginCurrencyType();
            return iCRUpdate.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetAllFcRateType()
        {
            IDBForeignCurrencyType iAllFcRate = new GLDataLayer.ForeginCurrencyType();
            return iAllFcRate.GetAllFcRateType();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetFcRateTypeById(string Code)
        {
            IDBForeignCurrencyType idfc = new GLDataLayer.ForeginCurrencyType();

            return idfc.GetFcRateTypeById(Code);
        }

        /// <summary>
        /// PageIndex is zero-based. Page 3 with PageSizeCount 25 gives an offset of 75 and
        /// AvailableRecords of 100, so Take(100) then Skip(75) keeps rows 76 to 100 in CR_CODE
        /// order.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            using (var ctx = iSherpDbContext.GetiSHerpDBContext())
            {
                PageIndex = PageIndex * PageSizeCount;
                int AvailableRecords = (PageIndex + PageSizeCount);
                IEnvelope ResultEntity = new Envelope();

                int intReocrdCount = 0;
                DataSet ds = new DataSet();
                // With both filters set, a row must match the code and the title together.
                if ((!string.IsNullOrEmpty(FilterCode)) && (!string.IsNullOrEmpty(FilterDesc)))

                {
                    // ToList loads every matching row, so Take and Skip page in memory. The rows
                    // handed on here are whole GL_CURRRATE records, not the five-field projection
                    // used in the later branches.
                    var LINQSqLQuery = ctx.GL_CURRRATE.Where(x => x.CR_CODE.Contains(FilterCode) && x.CR_TITLE.ToLower().Contains(FilterDesc.ToLower())).OrderBy(x => x.CR_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                    // The total repeats the list filter without paging.
                    intReocrdCount = ctx.GL_CURRRATE.Where(x => x.CR_CODE.Contains(FilterCode) && x.CR_TITLE.ToLower().Contains(FilterDesc.ToLower())).Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_CURRRATE"));
                }
                else if (!string.IsNullOrEmpty(FilterCode))
                {

                    // With only a code filter, both CR_CODE and FilterCode are lowercased before
                    // the contains test, so letter case does not affect the match.
                    var LINQSqLQuery = ctx.GL_CURRRATE.Where(x => x.CR_CODE.ToLower().Contains(FilterCode.ToLower())).OrderBy(x => x.CR_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                    intReocrdCount = ctx.GL_CURRRATE.Where(x => x.CR_CODE.ToLower().Contains(FilterCode.ToLower())).Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_CURRRATE"));
                }
                else if (!string.IsNullOrEmpty(FilterDesc))
                {
                    // The description-only branch is paged in memory like the others, and the
                    // count is the number of matching rows.
                    var dbresult = ctx.GL_CURRRATE.Where(x => x.CR_TITLE.ToLower().Contains(FilterDesc.ToLower()));
                    // The projection keeps only CR_CODE, CR_FRAC_NAME, CR_TITLE, CR_SYMBOL and
                    // CR_REP_CURRNO. So the rows passed to LinqToDataTable here and in the
                    // no-filter branch have fewer fields than in the two branches that filter on
                    // code.
                    var Result = dbresult.Select(x => new
                    {
                        x.CR_CODE,
                        x.CR_FRAC_NAME,
                        x.CR_TITLE,
                        x.CR_SYMBOL,
                        x.CR_REP_CURRNO
                    }).OrderBy(x => x.CR_CODE);
                    intReocrdCount = Result.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(Result.ToList().Take(AvailableRecords).Skip(PageIndex), "GL_CURRRATE"));
                }
                else
                {
                    // With no filter, every row is projected to the same five fields and paged,
                    // and the total is the whole table's count.
                    var LINQSqLQuery = ctx.GL_CURRRATE.Select(x => new
                    {
                        x.CR_CODE,
                        x.CR_FRAC_NAME,
                        x.CR_TITLE,
                        x.CR_SYMBOL,
                        x.CR_REP_CURRNO
                    }).OrderBy(x => x.CR_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                    intReocrdCount = ctx.GL_CURRRATE.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_CURRRATE"));

                }

                // The master holds the page of rows and the detail holds the number of rows the
                // branch's filter selects.
                ResultEntity.SetMaster(ds);
                ResultEntity.SetDetail(intReocrdCount);
                return ResultEntity;
            }
        }

        /// <summary>
        /// Insert maps onto the data layer's Create and returns its integer unchanged.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            IDBForeignCurrencyType ifc = new GLDataLayer.ForeginCurrencyType();
            return ifc.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Passes Title through and returns the data layer's string unchanged.
        /// </summary>
        public string GetTitleWiseCode(string Title)
        {
            IDBForeignCurrencyType iDBTCode = new GLDataLayer.ForeginCurrencyType();
            return iDBTCode.GetTitleWiseCode(Title);
        }
    }
}
