/*
 * Exposes general-ledger voucher type operations to callers, mostly by building a new
 * GLDataLayer.VoucherType on each call and passing arguments and results through unchanged. The
 * class holds no fields, so no state carries over between calls. GridPopulationResult is the
 * exception: it opens the Entity Framework context itself, filters and sorts voucher type rows,
 * slices one page in memory, and returns the rows as a DataSet plus a count inside an Envelope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using GLDataLayer.iSherpDataSql;
using System.Data.Entity;

namespace GLSetup
{
    public class VoucherType : IBLVoucherType
    {

        #region VocherTypes


        public bool CheckIfVoucherExist(string vchrCode)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.CheckIfVoucherExist(vchrCode);
        }
        public bool CheckVoucher(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.CheckVoucher(Code);
        }
        public IEnvelope SearchbyCode(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.SearchbyCode(Code);
        }
        public int GetGroupAccCount(string FilterCode)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GetGroupAccCount(FilterCode);
        }
        public int CreateVoucher(IEnvelope _envelope)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.CreateVoucher(_envelope);
        }
        public int CreateDRCR(IEnvelope _envelope)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.CreateDRCR(_envelope);
        }

        public IEnvelope rptGet()
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.rptGet();
        }
        public int DeleteByCode(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.DeleteByCode(Code);
        }
        public int Edit(IEnvelope _envelope)
        {
            var oDL = new GLDataLayer.VoucherType();
            // Edit is routed to the data layer's Update method; no data-layer method named Edit is
            // called.
            return oDL.Update(_envelope);
        }
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new System.NotImplementedException();
        }
        public IEnvelope GetAllVoucherType()
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GetAllVoucherType();
        }
        public IEnvelope GetAllVoucherTypeById(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GetAllVoucherTypeById(Code);
        }
        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new System.NotImplementedException();
        }
        public IEnvelope GetCancelVchrType(string vchrCode, string User)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GetCancelVchrType(vchrCode, User);
        }
        public IEnvelope GridPopulation(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string User)

        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GridPopulation(PageIndex, PageSizeCount, FilterCode, FilterDesc, User);
        }
        public IEnvelope Vchrtype(string FilterCode)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.Vchrtype(FilterCode);
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            // The context is disposed when this block ends, so every query below is turned into a
            // list before the envelope is returned.
            using (ISHERPEntities db = iSherpDbContext.GetiSHerpDBContext())
            {
                // PageIndex is zero-based: with PageIndex 2 and PageSizeCount 10, skiprecords is
                // 20 and endrow is 30, so rows 21 to 30 of the sorted result form the page.
                var skiprecords = PageIndex * PageSizeCount;
                var endrow = skiprecords + PageSizeCount;
                var _retEnvelope = new Envelope();
                var linqQry = new List<GLDataLayer.iSherpDataSql.GL_VCHRTYPE>();
                var recordCount = 0;
                var ds = new DataSet();
                // Branches are tried in order: both filters, code only, description only, then
                // none; a null or empty filter counts as absent.
                if (!string.IsNullOrEmpty(FilterCode) && !string.IsNullOrEmpty(FilterDesc))
                {
                    // Both sides are lowercased, so the match ignores case. The filter and sort by
                    // VT_CODE run in the database, but the first ToList loads every match.
                    // Take(endrow) then Skip(skiprecords) cuts the page in memory, so 25 matches
                    // with page 2 of size 10 leaves rows 21 to 25.
                    linqQry = db.GL_VCHRTYPE.Where(x => x.VT_CODE.ToLower().Contains(FilterCode.ToLower()) && x.VT_TITLE.ToLower().Contains(FilterDesc.ToLower())).OrderBy(x => x.VT_CODE).ToList().Take(endrow).Skip(skiprecords).ToList();
                    // This counts only the rows on the current page, not every match. In the
                    // 25-match example, page 1 of size 10 gives 10 and page 2 gives 5.
                    recordCount = linqQry.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(linqQry, "GL_VCHRTYPE"));
                }
                else if (!string.IsNullOrEmpty(FilterCode))
                {
                    linqQry = db.GL_VCHRTYPE.Where(x => x.VT_CODE.ToLower().Contains(FilterCode.ToLower())).OrderBy(x => x.VT_CODE).ToList().Take(endrow).Skip(skiprecords).ToList();
                    recordCount = linqQry.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(linqQry, "GL_VCHRTYPE"));
                }

                else if (!string.IsNullOrEmpty(FilterDesc))
                {

                    linqQry = db.GL_VCHRTYPE.Where(x => x.VT_TITLE.ToLower().Contains(FilterDesc.ToLower())).OrderBy(x => x.VT_CODE).ToList().Take(endrow).Skip(skiprecords).ToList();
                    recordCount = linqQry.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(linqQry, "GL_VCHRTYPE"));
                }

                else
                {
                    // With no filter, the whole table is read sorted by VT_CODE before paging.
                    linqQry = db.GL_VCHRTYPE.OrderBy(x => x.VT_CODE).ToList().Take(endrow).Skip(skiprecords).ToList();
                    recordCount = linqQry.Count();
                    ds.Tables.Add(Utilities.LinqToDataTable(linqQry, "GL_VCHRTYPE"));
                }
                // The master holds a DataSet with one table named GL_VCHRTYPE, and the detail
                // holds the page row count.
                _retEnvelope.SetMaster(ds);
                _retEnvelope.SetDetail(recordCount);
                return _retEnvelope;
            }
        }
        public int Insert(IEnvelope _envelope)
        {
            throw new System.NotImplementedException();
        }
        public int Remove(IEnvelope _envelope)
        {
            throw new System.NotImplementedException();
        }
        public int UpdateByCode(string Code)
        {
            throw new System.NotImplementedException();
        }

        public IEnvelope GridPopulationResultVoucherType(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.GridPopulationResultVoucherType(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        public int SaveDRCR(IEnvelope _envelope)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.SaveDRCR(_envelope);
        }
        public IEnvelope VTSelectAll(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.VTSelectAll(Code);
        }

        public int Deleterecord(string Code)
        {
            var oDL = new GLDataLayer.VoucherType();
            return oDL.Deleterecord(Code);
        }

        #endregion
    }
}
