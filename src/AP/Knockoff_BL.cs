/*
 * Forwards knock-off operations behind IBLKnockoff to the data layer, creating a fresh AP
 * Knockoff_DL for each call and returning its result unchanged. KnockOffAmountTracking is the
 * exception: it goes through the GL IDBKNOCKOFF interface to GLDataLayer.KnockOff_DL, a different
 * class from the rest. The class has no fields, so nothing is shared between calls and no call
 * order is enforced here.
 */
using syveVia_Core;
using System.Linq;

namespace GLSetup.AP
{
    public class Knockoff_BL: syveVia_Core.AP.IBLKnockoff
    {
        /// <summary>
        /// GetAll is routed to SelectAll and GetByID to SelectByID, and the envelope carrying the
        /// criteria is handed over as is.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBKnockoff _idbDC = new GLDataLayer.AP.Knockoff_DL();
            return _idbDC.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBKnockoff _idbDC = new GLDataLayer.AP.Knockoff_DL();
            return _idbDC.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBKnockoff _idbDC = new GLDataLayer.AP.Knockoff_DL();
            return _idbDC.Create(_envelope);
        }

        /// <summary>
        /// Remove is routed to the data layer's Delete.
        /// </summary>
        public int Remove(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBKnockoff _idbDC = new GLDataLayer.AP.Knockoff_DL();
            return _idbDC.Delete(_envelope);
        }
        /// <summary>
        /// When user search with acc code and title in Knock Off Open Balance
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Code"></param>
        /// <param name="Title"></param>
        /// <param name="openitem"></param>
        /// <returns></returns>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            // The paging values, code, title and the openitem string all pass through unchecked.
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.GetGridPopulationResult(PageIndex, PageSize, Code, Title, openitem);
        }
        /// <summary>
        ///   records for Knock Off Open Balance
        /// </summary>
        /// <param name="acc_code"></param>
        /// <param name="curr_code"></param>
        /// <param name="costcenter_from"></param>
        /// <param name="costcenter_to"></param>
        /// <param name="co_code"></param>
        /// <param name="site_code"></param>
        /// <param name="post"></param>
        /// <param name="verified"></param>
        /// <param name="cst_type"></param>
        /// <returns></returns>

        public IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type)
        {
            // All nine filters, including post and verified, are forwarded as strings without
            // parsing.
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.FetchDataForDebit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified, cst_type);
        }

        /// <summary>
        /// Takes the same nine arguments in the same order as FetchDataForDebit but calls the data
        /// layer's FetchDataForCridit; a cost center range given from high to low is passed on as
        /// given.
        /// </summary>
        public IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type)
        {
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.FetchDataForCridit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified, cst_type);
        }
        /// <summary>
        /// Search Max Code from database table name
        /// </summary>
        /// <param name="evn"></param>
        /// <returns></returns>
        public string GetMaxCode(IEnvelope evn)
        {
            // The data layer's string is returned as is, with no fallback applied when it is empty
            // or null.
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.GetMaxCode(evn);
        }

        /// <summary>
        /// The eleven arguments are forwarded by position; ai_setoffamt and an_AmtSetOff are both
        /// decimals, so swapping them would still compile.
        /// </summary>
        public int UpdateVchrDetail(string gs_CompanyCode,string as_year,int ai_period,string as_no,int ai_transno,string as_doctype,decimal ai_setoffamt,string as_doctype_code,string gs_branchcode, string gs_sitecode,decimal an_AmtSetOff)
        {
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.UpdateVchrDetail(gs_CompanyCode, as_year, ai_period, as_no, ai_transno,as_doctype,ai_setoffamt,as_doctype_code, gs_branchcode, gs_sitecode, an_AmtSetOff);
        }

        /// <summary>
        /// Posting returns the data layer's int result without inspecting it.
        /// </summary>
        public int Posting(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.Posting(_envelope);
        }
        /// <summary>
        /// Check if Voucher Already Exists with the same code
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public bool CheckIfVoucherExist(string Code)
        {
            // The bool comes straight from the data layer's CheckIfVoucherExist.
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.CheckIfVoucherExist(Code);
        }

        /// <summary>
        /// Here the local variable uses the GL namespace interface and GLDataLayer.KnockOff_DL
        /// rather than the AP Knockoff_DL, and the search expression and object array pass through
        /// unchanged.
        /// </summary>
        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            syveVia_Core.GL.IDBKNOCKOFF _idbDC = new GLDataLayer.KnockOff_DL();
            return _idbDC.KnockOffAmountTracking( SearchExpres, objList);
        }

        /// <summary>
        /// The bill period arrives as a decimal and the year as a string, and both reach the data
        /// layer without conversion.
        /// </summary>
        public IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear)
        {
            syveVia_Core.AP.IDBKnockoff _idbdc = new GLDataLayer.AP.Knockoff_DL();
            return _idbdc.TimeAndDateValidation(ld_billPeriod,ls_billyear);
        }
    }
}
