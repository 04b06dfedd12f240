/*
 * Forwards foreign-currency date-wise rate operations from the GLSetup layer to the
 * ForeignCurrRateDateWise data-layer class. Each call creates a fresh instance through
 * IDBDateWise, so no state is held between calls. The data layer's results pass back unchanged:
 * integers for deletes, updates and inserts, and IEnvelope objects for reads. GridPopulationResult
 * is the exception: it opens its own database context and builds a filtered page of
 * GL_FC_RATE_TYPE rows together with a total count.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using System;
using System.Data;
using System.Linq;

namespace GLSetup
{
    public class BLForeignCurrRateDateWise : IBLDateWise
    {
        #region IBLOperations Members

        public bool CheckVoucher(string Code)
        {
            throw new NotImplementedException();
        }

        public int DeleteByCode(string Code)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.DeleteByCode(Code);
        }

        public int DeleteByDate(DateTime date,string CurrencyCode)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.DeleteByDate(date,CurrencyCode);
        }

        public int DeleteByCriteria(string _currencycode, string _year, string _companycode, string _sitecode)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.DeleteByCriteria(_currencycode, _year, _companycode, _sitecode);
        }

        /// <summary>
        /// Edit maps onto the data layer's Update, just as Insert maps onto Create, so the names on
        /// the two layers differ.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAllFcRateDateWise()
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.GetAllFcRateDateWise();
        }

        public IEnvelope GetAllFcRateDateWiseById(string Code)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.GetAllFcRateDateWiseById(Code);
        }

        public IEnvelope GetAllFcRateDateWiseByDateAndID(DateTime date, string Code)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.GetAllFcRateDateWiseByDateAndID(date,Code);
        }
        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            // ToList and Count both run inside this block, before the context is disposed at its
            // end.
            using (GLDataLayer.iSherpDataSql.ISHERPEntities _objiSherp = iSherpDbContext.GetiSHerpDBContext())
            {
                #region pagging and filter code

                // PageIndex is zero-based and becomes a row offset: page 2 with 10 rows per page
                // gives an offset of 20 and a PageEnd of 30.
                PageIndex = PageIndex * PageSizeCount;
                int PageEnd = PageIndex + PageSizeCount;
                IEnvelope objenvelope = new Envelope();
                int cnt = 0;
                DataSet ds = new DataSet();

                // The filter applies if either field is set; a null field then goes into
                // StartsWith as an empty prefix, which every row meets.
                FilterCode = FilterCode ?? ""; FilterDesc = FilterDesc ?? "";
                if ((!string.IsNullOrEmpty(FilterCode)) || (!string.IsNullOrEmpty(FilterDesc)))
                {
                    // ToList loads every matching row ordered by FCT_CODE, then
                    // Take(PageEnd).Skip(PageIndex) keeps rows 20 to 29 in the page 2 example. A
                    // PageSizeCount of 0 makes PageEnd equal the offset, which yields an empty
                    // page.
                    var list = _objiSherp.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.StartsWith(FilterCode) && x.FCT_DESC.StartsWith(FilterDesc)).OrderBy(x => x.FCT_CODE).ToList().Take(PageEnd).Skip(PageIndex);
                    // The count repeats the filter without paging, so cnt is the total number of
                    // matching rows rather than the number of rows on this page.
                    cnt = _objiSherp.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.StartsWith(FilterCode) && x.FCT_DESC.StartsWith(FilterDesc)).Count();
                    ds.Tables.Add(iSherp_Core.Utilities.LinqToDataTable(list, "GL_FC_RATE_TYPE"));
                }
                else
                {
                    var list = _objiSherp.GL_FC_RATE_TYPE.OrderBy(x => x.FCT_CODE).ToList().Take(PageEnd).Skip(PageIndex);
                    cnt = _objiSherp.GL_FC_RATE_TYPE.Count();
                    ds.Tables.Add(iSherp_Core.Utilities.LinqToDataTable(list, "GL_FC_RATE_TYPE"));
                }

                #endregion

                // The page goes into the envelope as master data, a DataSet with one table named
                // GL_FC_RATE_TYPE, and the total count goes in as detail.
                objenvelope.SetMaster(ds);
                objenvelope.SetDetail(cnt);
                return objenvelope;
            }        
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            return objTypes.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int UpdateByCode(string Code)
        {
            throw new NotImplementedException();
        }
         public  IEnvelope GetFcRateDateWise(string currcode, DateTime? date, string company)
        {
            IDBDateWise objTypes = new ForeignCurrRateDateWise();
            // The date is nullable and is forwarded as is; how a null date is handled rests with
            // the data layer.
            return objTypes.GetFcRateDateWise(currcode,date,company);
        }
         #endregion
    }
}
