/*
 * Serves FC rate type records to callers of IBLFCRateType. Most members create a fresh
 * GLDataLayer.FCRateType on each call, pass the argument through unchanged and return its envelope
 * or integer as is, so no state is kept between calls. GridPopulationResult is different: it opens
 * and disposes its own context, filters GL_FC_RATE_TYPE itself, and returns one page of rows with
 * the filtered total. CheckVoucher, GetByID and Remove throw NotSupportedException.
 */
using System;
using System.Linq;
using iSherp_Core.GL;
using iSherp_Core;
using GLDataLayer;
using iSherp_Core.Settings;
using iSherp_Core.Utility;
using System.Data;
using GLDataLayer.iSherpDataSql;

namespace GLSetup
{
    public class FCRateType : IBLFCRateType
    {
        public bool CheckVoucher(string Code)
        {
            throw new NotSupportedException();
        }

        public IEnvelope FC_Code(string FilterCode)
        {
            IDBFCRateType iFC_CodeList = new GLDataLayer.FCRateType();
            return iFC_CodeList.FC_Code(FilterCode);
        }

        public int DeleteByCode(string Code)
        {
            IDBFCRateType iDelFCTO = new GLDataLayer.FCRateType();
            return iDelFCTO.DeleteByCode(Code);
        }

        /// <summary>
        /// Edit maps onto the data layer's Update and passes the envelope on as received.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBFCRateType _IUpdateFCRate = new GLDataLayer.FCRateType();
            return _IUpdateFCRate.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBFCRateType iAllFCRateTypes = new GLDataLayer.FCRateType();
            return iAllFCRateTypes.SelectAll(_envelope);
        }

        public int FC_ChildRecord(string FilterCode)
        {
            IDBFCRateType iFC_Child = new GLDataLayer.FCRateType();
            return iFC_Child.FC_ChildRecord(FilterCode);
        }

        public IEnvelope GetAllFcRateType()
        {
            IDBFCRateType iAllFCTO = new GLDataLayer.FCRateType();
            return iAllFCTO.GetAllFcRateType();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetFcRateTypeById(string Code)
        {
            IDBFCRateType iGetFCTOByID = new GLDataLayer.FCRateType();

            return iGetFCTOByID.GetFcRateTypeById(Code);
        }

        /// <summary>
        /// PageIndex is zero-based and counts pages, not rows. The returned envelope holds a
        /// DataSet with one table named GL_FC_RATE_TYPE as master and the filtered row total as
        /// detail.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            using (var ctx = iSherpDbContext.GetiSHerpDBContext())
            {

                // Turns the page number into a row offset and makes AvailableRecords the end of
                // that page. With PageIndex 2 and PageSizeCount 10, the offset is 20 and
                // AvailableRecords is 30, so Take(30) then Skip(20) keeps rows 21 to 30 in
                // FCT_CODE order.
                PageIndex = PageIndex * PageSizeCount;
                int AvailableRecords = (PageIndex + PageSizeCount);
                IEnvelope ResultEntity = new Envelope();

                int intReocrdCount = 0;
                DataSet ds = new DataSet();
                // Text in either filter sends control to one of the three inner branches, and with
                // both filters empty the whole table is listed.
                if ((!string.IsNullOrEmpty(FilterCode)) || (!string.IsNullOrEmpty(FilterDesc)))
                  
                {
                    if (!string.IsNullOrEmpty(FilterCode) && !string.IsNullOrEmpty(FilterDesc))
                    {

                        // With both filters given, a row qualifies if either one matches, not
                        // both. ToList loads every matching row before Take and Skip pick out the
                        // page, so paging happens in memory.
                        var LINQSqLQuery = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.ToLower().Contains(FilterCode) || x.FCT_DESC.ToLower().Contains(FilterDesc.ToLower())).OrderBy(x => x.FCT_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                        // Each branch counts the rows its own filter selects.
                        intReocrdCount = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.ToLower().Contains(FilterCode) || x.FCT_DESC.ToLower().Contains(FilterDesc.ToLower())).Count();
                        ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_FC_RATE_TYPE"));
                    }
                    else if ((FilterCode == "" || FilterCode == null) && (FilterDesc != "" || FilterDesc != null))
                    {
                        // Reached when FilterCode is empty, which under the outer check means
                        // FilterDesc has text. Rows are matched on description alone, compared in
                        // lower case.
                        var LINQSqLQuery = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_DESC.ToLower().Contains(FilterDesc.ToLower())).OrderBy(x => x.FCT_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                        intReocrdCount = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_DESC.ToLower().Contains(FilterDesc.ToLower())).Count();
                        ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_FC_RATE_TYPE"));
                    }

                    else if ((FilterCode != "" && FilterCode != null) && (FilterDesc == "" || FilterDesc == null))
                    {
                        // Reached when only FilterCode has text.
                        var LINQSqLQuery = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.Contains(FilterCode)).OrderBy(x => x.FCT_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                        intReocrdCount = ctx.GL_FC_RATE_TYPE.Where(x => x.FCT_CODE.Contains(FilterCode)).Count();
                        ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_FC_RATE_TYPE"));
                    }

                }
                else
                {

                    // With no filter, the whole table is ordered and paged, and the total is the
                    // table's full row count.
                    var LINQSqLQuery = ctx.GL_FC_RATE_TYPE.OrderBy(x => x.FCT_CODE).ToList().Take(AvailableRecords).Skip(PageIndex);
                    intReocrdCount = ctx.GL_FC_RATE_TYPE.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(LINQSqLQuery, "GL_FC_RATE_TYPE"));
                }

               
                ResultEntity.SetMaster(ds);
                ResultEntity.SetDetail(intReocrdCount);
                return ResultEntity;
            }
        }

        /// <summary>
        /// Insert maps onto the data layer's Create and returns its integer result.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            IDBFCRateType _InsertFCRateType = new GLDataLayer.FCRateType();
            return _InsertFCRateType.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
