/*
 * Exposes voucher operations to callers and forwards almost all of them, unchanged, to
 * GLDataLayer.Voucher_DL through the IDBVoucher interface, returning its envelopes, counts or
 * flags as they are. Every method except GridPopulationResultMaster creates a fresh Voucher_DL for
 * each call, and the class keeps no fields, so no state carries between calls and no call order is
 * required. GridPopulationResultMaster instead queries the GL_VCHRMASTER entity set itself. It
 * filters rows by the current session's site, company, year and period, pages them, and packs one
 * page of rows plus the total match count into a single envelope.
 */
using System;
using System.Data;
using System.Linq;
using syveVia_Core;

using syveVia_Core.GL;
using GLDataLayer.syveViaDataSql;
using syveVia_01;
using GLDataLayer;

namespace GLSetup
{
    /// <summary>
    /// Implements both IBLVoucher and IBLOperations; because it holds no state, an instance can be
    /// created per request or reused without side effects.
    /// </summary>
    public class Voucher_BL : IBLVoucher, IBLOperations
    {

        #region IBLVoucher Members

        /// <summary>
        /// Each forwarding method builds its own Voucher_DL, so nothing is cached and every call
        /// reaches the data layer anew.
        /// </summary>
        public syveVia_Core.IEnvelope GetVerifyLvl(string Vchr_code)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVerifyLvl(Vchr_code);
        }

        /// <summary>
        /// The returned int is whatever Voucher_DL.ReInsert reports; this layer neither checks nor
        /// changes it.
        /// </summary>
        public int ReInsert(syveVia_Core.IEnvelope _envelope)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.ReInsert(_envelope);
        }

        /// <summary>
        /// The envelope plus voucher type and company code are passed through as given; no
        /// validation of empty or null arguments happens here.
        /// </summary>
        public int DelDataRec(syveVia_Core.IEnvelope _envelope, string Vchr_Type, string CompanyCode)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.DelDataRec(_envelope, Vchr_Type, CompanyCode);
        }

        /// <summary>
        /// The four key values go straight to Voucher_DL; the resulting envelope carries whatever
        /// the data layer found for that type, company, year and number.
        /// </summary>
        public syveVia_Core.IEnvelope RecDataExist(string Vchr_Type, string CompanyCode, string Year, string VchrNum)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.RecDataExist(Vchr_Type, CompanyCode, Year, VchrNum);
        }

        public syveVia_Core.IEnvelope PeriodName(int per)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.PeriodName(per);
        }

        public syveVia_Core.IEnvelope PeriodBind()
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.PeriodBind();
        }

        public syveVia_Core.IEnvelope RecurringData(string Vchr_Type, string CompanyCode)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.RecurringData(Vchr_Type, CompanyCode);
        }

        public syveVia_Core.IEnvelope CALevelBind()
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.CALevelBind();
        }

        /// <summary>
        /// All eight arguments, including the DebFrst and Grplvl flags and the filter expression
        /// with its parameter array, keep their order when passed to the data layer.
        /// </summary>
        public syveVia_Core.IEnvelope RptVoucherExplorerData(bool DebFrst,bool Grplvl ,string level ,string Year,int Per, string _Vouchertype , string SearchExpression , object[] objList)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.RptVoucherExplorerData(DebFrst, Grplvl,level ,Year,Per, _Vouchertype, SearchExpression, objList);
        }

        /// <summary>
        /// Takes the same four keys as GetVoucherMaster below but calls the master-and-detail
        /// variant in Voucher_DL.
        /// </summary>
        public syveVia_Core.IEnvelope GetVoucherMasterDetail(string VchrType, string VchrNo, string Year, int Period)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVoucherMasterDetail(VchrType, VchrNo, Year, Period);
        }

        /// <summary>
        /// Overload keyed by type, number, year and period; the search-expression overload of the
        /// same name is at the end of the class.
        /// </summary>
        public syveVia_Core.IEnvelope GetVoucherMaster(string VchrType, string VchrNo, string Year, int Period)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVoucherMaster(VchrType, VchrNo, Year, Period);
        }

        public syveVia_Core.IEnvelope YearBind()
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.YearBind();
        }

        public syveVia_Core.IEnvelope TopChartOfAccount()
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.TopChartOfAccount();
        }

        /// <summary>
        /// Unlike GetBalanceSummary and GetVoucherDetail, this summary call also passes a Year
        /// argument along with the paging values.
        /// </summary>
        public syveVia_Core.IEnvelope GetAccountSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex , string Year)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetAccountSummary(SearchExpression, objList, CompanyCode, SiteCode, intPgCount, intPgIndex, Year);
        }

        /// <summary>
        /// CodeIncrement and CodeDecrement share the same signature; the expression and its
        /// parameter list are forwarded untouched to the matching Voucher_DL method.
        /// </summary>
        public syveVia_Core.IEnvelope CodeIncrement(string SearchExpression, object[] objList)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.CodeIncrement(SearchExpression, objList);
        }

        public syveVia_Core.IEnvelope CodeDecrement(string SearchExpression, object[] objList)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.CodeDecrement(SearchExpression, objList);
        }

        public syveVia_Core.IEnvelope rptListOfUnusedVchrs(string SearchExpression, object[] objList)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.rptListOfUnusedVchrs(SearchExpression, objList);
        }

        public syveVia_Core.IEnvelope GetVchrs(string code, int per)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVchrs(code, per); 
        }

        public syveVia_Core.IEnvelope GetBalanceSummary(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetBalanceSummary(SearchExpression, objList, CompanyCode, SiteCode, intPgCount, intPgIndex);
        }

        public syveVia_Core.IEnvelope GetVoucherDetail(string SearchExpression, object[] objList, string CompanyCode, string SiteCode, int intPgCount, int intPgIndex)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVoucherDetail(SearchExpression, objList, CompanyCode, SiteCode, intPgCount, intPgIndex);
        }

        /// <summary>
        /// Returns the data layer's bool directly, so a false here comes straight from
        /// Voucher_DL.CheckIfVoucherExist.
        /// </summary>
        public bool CheckIfVoucherExist(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode)
        {
            syveVia_Core.GL.IDBVoucher obj = new GLDataLayer.Voucher_DL();
            return obj.CheckIfVoucherExist(FrmVchrTyp, ToVchrTyp, vchrno, CoCode, Year, Per, SiteCode);
        }

        /// <summary>
        /// Shorter overload: carries the source period Per only, with no target period or date.
        /// </summary>
        public int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            IDBVoucher obj = new Voucher_DL();
            return obj.CopySingleVoucher(FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, SiteCode, posted, verified);
        }

        /// <summary>
        /// Longer overload: adds newper and _CurrDt between Per and SiteCode and passes them to
        /// Voucher_DL's matching overload.
        /// </summary>
        public int CopySingleVoucher(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified)
        {
            IDBVoucher obj = new Voucher_DL();
            return obj.CopySingleVoucher(FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, newper, _CurrDt, SiteCode, posted, verified);
        }

        /// <summary>
        /// Mirrors the CopySingleVoucher pair but calls the detail-copy methods; both overloads
        /// differ only by the newper and _CurrDt arguments.
        /// </summary>
        public int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            IDBVoucher obj = new Voucher_DL();
            return obj.CopySingleVoucherDetail(FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, SiteCode, posted, verified);
        }

        public int CopySingleVoucherDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string vchrno_new, string CoCode, string Year, int Per, int newper, DateTime _CurrDt, string SiteCode, string posted, string verified)
        {
            IDBVoucher obj = new Voucher_DL();
            return obj.CopySingleVoucherDetail(FrmVchrTyp, ToVchrTyp, vchrno, vchrno_new, CoCode, Year, Per, newper, _CurrDt, SiteCode, posted, verified);
        }

        /// <summary>
        /// Bulk variant: takes no new voucher number, unlike CopySingleVoucher; the count it
        /// returns comes from Voucher_DL.
        /// </summary>
        public int CopyVouchers(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.CopyVouchers(FrmVchrTyp, ToVchrTyp, vchrno, CoCode, Year, Per, SiteCode, posted, verified);
        }

        public int CopyVouchersDetail(string FrmVchrTyp, string ToVchrTyp, string vchrno, string CoCode, string Year, int Per, string SiteCode, string posted, string verified)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.CopyVouchersDetail(FrmVchrTyp, ToVchrTyp, vchrno, CoCode, Year, Per, SiteCode, posted, verified);
        }
        #endregion

        #region IBLOperations Members

        public  syveVia_Core.IEnvelope GetAllCompanies()
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetAllCompanies();
        }

        /// <summary>
        /// Passes the user id and company code through; any per-user filtering of voucher types is
        /// left to Voucher_DL.
        /// </summary>
        public  syveVia_Core.IEnvelope GetAllVoucherType(string UserId, string CoCode)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetAllVoucherType(UserId, CoCode);
        }

        public  syveVia_Core.IEnvelope GetPeriod(string Year)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetPeriod(Year);
        }

        /// <summary>
        /// The site range FrSiteCode to ToSiteCode is forwarded as given, with no check that the
        /// bounds are ordered.
        /// </summary>
        public  syveVia_Core.IEnvelope GetVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetVouchers( VchrTyp,  CoCode, Year,  Per, FrSiteCode, ToSiteCode);
        }

        /// <summary>
        /// Same arguments as GetVouchers, sent to the GetNotDltdVouchers query in Voucher_DL
        /// instead.
        /// </summary>
        public  syveVia_Core.IEnvelope GetNotDltdVouchers(string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetNotDltdVouchers(VchrTyp, CoCode, Year, Per, FrSiteCode, ToSiteCode);
        }


        public  syveVia_Core.IEnvelope GetVoucherType(string UserId, string CoCode, string vchrtyp)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GetVoucherType(UserId, CoCode,vchrtyp);
        }

        /// <summary>
        /// Forwarded paging grid that also takes user and company code, unlike
        /// GridPopulationResultMaster, which reads those scopes from UXUtilities.
        /// </summary>
        public  syveVia_Core.IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string user, string companycode)
        {
            IDBVoucher _iDB = new Voucher_DL();
            return _iDB.GridPopulationResult(PageIndex, PageSizeCount, FilterCode, FilterDesc, user, companycode);
        }
        /// <summary>
        /// Returns one page of GL_VCHRMASTER rows for the session's site, company, current year and
        /// current period, leaving out type "JV" and keeping only VM_DELETED "0". The master part
        /// is a DataSet with one table named GL_VCHRMASTER, and the detail part holds the unpaged
        /// match count. FilterCode and FilterDesc compare by exact equality, not substring.
        /// </summary>
        public syveVia_Core.IEnvelope GridPopulationResultMaster(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            syveVia_Core.IEnvelope _ienvelope = new Envelope();
            // The context is disposed when the using block ends. The SQL runs at ToList and Count,
            // both inside the block, and the DataSet is filled before leaving it.
            using (SYVEVIAEntities db = syveViaDbContext.GetiSHerpDBContext())
            {
                // PageIndex is zero-based and is turned here from a page number into a row offset.
                // For example, page 2 with PageSizeCount 10 gives offset 20.
                PageIndex = (PageIndex) * PageSizeCount;
                // mCount is the exclusive end row of the page: offset 20 plus size 10 gives 30.
                // Take(30) then Skip(20) yields rows 20 to 29, or fewer on the last page.
                int mCount = PageIndex + PageSizeCount;

                int Count;
                DataSet ds;

                #region select


                // This branch runs when at least one filter has text; when both are null or empty,
                // the outer else returns the unfiltered page.
                if (!string.IsNullOrEmpty(FilterCode) || !string.IsNullOrEmpty(FilterDesc))
                {
                    #region FilterCode!="" && FilterName!=""
                    // With both filters set, a row must match VM_NO and VM_DESC exactly, as well
                    // as the session scope.
                    if (!string.IsNullOrEmpty(FilterCode) && !string.IsNullOrEmpty(FilterDesc))
                    {
                        // ToList runs the query and brings every matching row, ordered by VM_NO,
                        // into memory. Take and Skip then cut the page from that list, so the
                        // ordering by VM_NO fixes which rows land on each page.
                        var result = db.GL_VCHRMASTER.Where(x => x.VM_NO == FilterCode && x.VM_DESC == FilterDesc && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                               .Select(x => new { x.VM_CO_CODE, x.VM_VCHR_TYPE, x.VM_YEAR, x.VM_PER, x.VM_NO, x.VM_DT_HIJ, x.VM_DESC, x.VM_DESC_ARB, x.VM_ACCRU_TAG, x.VM_PST_TAG, x.VM_DELETED, x.VM_CREATEDBY, x.VM_MODIFIEDBY, x.VM_CREATEDWHEN, x.VM_MODIFIEDWHEN, x.VM_DT, x.VM_VERIFIED, x.VM_DUALCURR_TAG, x.VM_TRANSFERTAG, x.VM_SITE_CODE, x.VM_PACKET_RECVD, x.VM_PACKET_SENT, x.VM_VERLVL_HIST, x.VM_VERUSR_HIST, x.VM_CREDIT_PER, x.VM_POSTDCHQ, x.VM_PAYEE, x.VM_POSTDCHQ_DATE, x.VM_FIN_EFFECT, x.VM_PERMNT_CREATD, x.VM_POSTEDBY, x.VM_POSTEDWHEN }).OrderBy(x => x.VM_NO).ToList().Take(mCount).Skip(PageIndex);

                        // Count repeats the same Where without paging, so it is the total number
                        // of matches. For example, 53 matches with page size 25 give a 25-row page
                        // but a Count of 53.
                        Count = db.GL_VCHRMASTER.Where(x => x.VM_NO == FilterCode && x.VM_DESC == FilterDesc && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Count();
                        ds = new DataSet();
                        // The anonymous rows are converted into a DataTable named GL_VCHRMASTER;
                        // the projected field list sets the table's columns.
                        ds.Tables.Add(Utilities.LinqToDataTable(result, "GL_VCHRMASTER"));

                    #endregion
                    }
                    #region FilterCode=="" && FilterName!=""
                    else if ((FilterCode == "" || FilterCode == null) && (FilterDesc != "" || FilterDesc != null))
                    {
                        // Reached when FilterCode is null or empty; the outer check ensures
                        // FilterDesc has text here, so only VM_DESC is matched.
                        var result = db.GL_VCHRMASTER.Where(x => x.VM_DESC == FilterDesc && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                              .Select(x => new { x.VM_CO_CODE, x.VM_VCHR_TYPE, x.VM_YEAR, x.VM_PER, x.VM_NO, x.VM_DT_HIJ, x.VM_DESC, x.VM_DESC_ARB, x.VM_ACCRU_TAG, x.VM_PST_TAG, x.VM_DELETED, x.VM_CREATEDBY, x.VM_MODIFIEDBY, x.VM_CREATEDWHEN, x.VM_MODIFIEDWHEN, x.VM_DT, x.VM_VERIFIED, x.VM_DUALCURR_TAG, x.VM_TRANSFERTAG, x.VM_SITE_CODE, x.VM_PACKET_RECVD, x.VM_PACKET_SENT, x.VM_VERLVL_HIST, x.VM_VERUSR_HIST, x.VM_CREDIT_PER, x.VM_POSTDCHQ, x.VM_PAYEE, x.VM_POSTDCHQ_DATE, x.VM_FIN_EFFECT, x.VM_PERMNT_CREATD, x.VM_POSTEDBY, x.VM_POSTEDWHEN }).OrderBy(x => x.VM_NO).ToList().Take(mCount).Skip(PageIndex);

                        // Total count for the description-only filter, computed with the same
                        // predicate as the page query above it.
                        Count = db.GL_VCHRMASTER.Where(x => x.VM_DESC == FilterDesc && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Count();
                        ds = new DataSet();
                        ds.Tables.Add(Utilities.LinqToDataTable(result, "GL_VCHRMASTER"));
                    #endregion
                    }
                    #region FilterCode!="" && FilterName==""
                    else if ((FilterCode != "" || FilterCode != null) && (FilterDesc == "" || FilterDesc == null))
                    {
                        // Reached when FilterCode has text and FilterDesc is null or empty, so
                        // only VM_NO is matched exactly.
                        var result = db.GL_VCHRMASTER.Where(x => x.VM_NO == FilterCode && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Select(x => new { x.VM_CO_CODE, x.VM_VCHR_TYPE, x.VM_YEAR, x.VM_PER, x.VM_NO, x.VM_DT_HIJ, x.VM_DESC, x.VM_DESC_ARB, x.VM_ACCRU_TAG, x.VM_PST_TAG, x.VM_DELETED, x.VM_CREATEDBY, x.VM_MODIFIEDBY, x.VM_CREATEDWHEN, x.VM_MODIFIEDWHEN, x.VM_DT, x.VM_VERIFIED, x.VM_DUALCURR_TAG, x.VM_TRANSFERTAG, x.VM_SITE_CODE, x.VM_PACKET_RECVD, x.VM_PACKET_SENT, x.VM_VERLVL_HIST, x.VM_VERUSR_HIST, x.VM_CREDIT_PER, x.VM_POSTDCHQ, x.VM_PAYEE, x.VM_POSTDCHQ_DATE, x.VM_FIN_EFFECT, x.VM_PERMNT_CREATD, x.VM_POSTEDBY, x.VM_POSTEDWHEN }).OrderBy(x => x.VM_NO).ToList().Take(mCount).Skip(PageIndex);

                        // Total count for the code-only filter, using the same predicate as the
                        // page query.
                        Count = db.GL_VCHRMASTER.Where(x => x.VM_NO == FilterCode && x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                              .Count();
                        ds = new DataSet();
                        ds.Tables.Add(Utilities.LinqToDataTable(result, "GL_VCHRMASTER"));
                    #endregion
                    }
                    #region FilterCode==null && FilterName==null
                    else
                    {
                        var result = db.GL_VCHRMASTER
                                                .Where(x => x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Select(x => new { x.VM_CO_CODE, x.VM_VCHR_TYPE, x.VM_YEAR, x.VM_PER, x.VM_NO, x.VM_DT_HIJ, x.VM_DESC, x.VM_DESC_ARB, x.VM_ACCRU_TAG, x.VM_PST_TAG, x.VM_DELETED, x.VM_CREATEDBY, x.VM_MODIFIEDBY, x.VM_CREATEDWHEN, x.VM_MODIFIEDWHEN, x.VM_DT, x.VM_VERIFIED, x.VM_DUALCURR_TAG, x.VM_TRANSFERTAG, x.VM_SITE_CODE, x.VM_PACKET_RECVD, x.VM_PACKET_SENT, x.VM_VERLVL_HIST, x.VM_VERUSR_HIST, x.VM_CREDIT_PER, x.VM_POSTDCHQ, x.VM_PAYEE, x.VM_POSTDCHQ_DATE, x.VM_FIN_EFFECT, x.VM_PERMNT_CREATD, x.VM_POSTEDBY, x.VM_POSTEDWHEN }).OrderBy(x => x.VM_NO).ToList().Take(mCount).Skip(PageIndex);

                        Count = db.GL_VCHRMASTER
                                                .Where(x => x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Count();
                        ds = new DataSet();
                        ds.Tables.Add(Utilities.LinqToDataTable(result, "GL_VCHRMASTER"));
                    #endregion
                    }
                }
                else
                {
                    // No-filter case: the same scope, "JV" exclusion and deletion rule apply, with
                    // paging over all voucher masters in the current period.
                    var result = db.GL_VCHRMASTER
                                                .Where(x => x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                                .Select(x => new { x.VM_CO_CODE, x.VM_VCHR_TYPE, x.VM_YEAR, x.VM_PER, x.VM_NO, x.VM_DT_HIJ, x.VM_DESC, x.VM_DESC_ARB, x.VM_ACCRU_TAG, x.VM_PST_TAG, x.VM_DELETED, x.VM_CREATEDBY, x.VM_MODIFIEDBY, x.VM_CREATEDWHEN, x.VM_MODIFIEDWHEN, x.VM_DT, x.VM_VERIFIED, x.VM_DUALCURR_TAG, x.VM_TRANSFERTAG, x.VM_SITE_CODE, x.VM_PACKET_RECVD, x.VM_PACKET_SENT, x.VM_VERLVL_HIST, x.VM_VERUSR_HIST, x.VM_CREDIT_PER, x.VM_POSTDCHQ, x.VM_PAYEE, x.VM_POSTDCHQ_DATE, x.VM_FIN_EFFECT, x.VM_PERMNT_CREATD, x.VM_POSTEDBY, x.VM_POSTEDWHEN }).OrderBy(x => x.VM_NO).ToList().Take(mCount).Skip(PageIndex);

                    // Unpaged total for the no-filter case; the page query above uses the same
                    // Where clause.
                    Count = db.GL_VCHRMASTER
                                            .Where(x => x.VM_SITE_CODE == UXUtilities.SiteCode && x.VM_CO_CODE == UXUtilities.CompanyCode && x.VM_YEAR == UXUtilities.Curr_Year && x.VM_PER == UXUtilities.Curr_Per && x.VM_VCHR_TYPE != "JV" && x.VM_DELETED == "0")
                                            .Count();
                    ds = new DataSet();
                    ds.Tables.Add(Utilities.LinqToDataTable(result, "GL_VCHRMASTER"));
                }
            #endregion

                // Every branch assigns both ds and Count before reaching this point, so the
                // envelope always gets a DataSet with one table, even when that table is empty.
                _ienvelope.SetMaster(ds);
                // The detail slot carries the int total rather than detail rows.
                _ienvelope.SetDetail(Count);
                return _ienvelope;
            }

        }

        #endregion

        /// <summary>
        /// Search-expression overload of GetVoucherMaster: the expression, its parameter array, the
        /// voucher type, company, year, period and site range all go unchanged to Voucher_DL.
        /// </summary>
        public IEnvelope GetVoucherMaster(string SearchExpression, object[] objList, string VchrTyp, string CoCode, string Year, int Per, string FrSiteCode, string ToSiteCode)
        {
            syveVia_Core.GL.IDBVoucher _iDB = new GLDataLayer.Voucher_DL();
            return _iDB.GetVoucherMaster(SearchExpression, objList, VchrTyp, CoCode, Year, Per, FrSiteCode, ToSiteCode);
        }
    }
}
