using System;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>
    /// The payables' knock-off: the general ledger's (through KnockOff_DL), over the open items of the accounts of
    /// suppliers of a type (cst_type, AP_SUPPLIER's SUP_TYPE), and a line's set-off written directly.
    /// </summary>
    public class Knockoff_DL : IDBKnockoff
    {
        readonly KnockOff_DL gl = new KnockOff_DL();

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return (IEnvelope)gl.SelectAll(_envelope);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return (IEnvelope)gl.SelectByID(_envelope);
        }

        public int Create(IEnvelope _envelope)
        {
            return gl.Create(_envelope);
        }

        public int Delete(IEnvelope _envelope)
        {
            return gl.Delete(_envelope);
        }

        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            return (IEnvelope)gl.GetGridPopulationResult(PageIndex, PageSize, Code, Title, openitem);
        }

        public IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type)
        {
            return OfType(acc_code, co_code, cst_type, gl.FetchDataForDebit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified));
        }

        public IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified, string cst_type)
        {
            return OfType(acc_code, co_code, cst_type, gl.FetchDataForCridit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified));
        }

        public string GetMaxCode(IEnvelope evn)
        {
            return gl.GetMaxCode(evn);
        }

        /// <summary>
        /// Sets the set-off of line ai_transno of voucher as_no (type as_doctype_code), on the debit side when as_doctype
        /// is "D" else the credit, to what was set off before (an_AmtSetOff) and this amount (ai_setoffamt). The ledger
        /// keeps no branch.
        /// </summary>
        public int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_AmtSetOff)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = @6 + @9 WHERE VD_CO_CODE = @0 AND VD_YEAR = @1 AND VD_PER = @2 AND VD_NO = @3 "
                + "AND VD_SEQ = @4 AND (CASE @5 WHEN 'D' THEN VD_DEBIT ELSE VD_CREDIT END) > 0 AND VD_VCHR_TYPE = @7 AND VD_SITE_CODE = @8",
                gs_CompanyCode, as_year, ai_period, as_no, ai_transno, as_doctype, ai_setoffamt, as_doctype_code, gs_sitecode, an_AmtSetOff);
        }

        public int Posting(IEnvelope _envelope)
        {
            return gl.Posting(_envelope);
        }

        /// <summary>True when the current company has a knock-off numbered Code.</summary>
        public bool CheckIfVoucherExist(string Code)
        {
            return SqlHelper.Rows(gl.CheckIfVoucherExist(Code)).Rows.Count > 0;
        }

        /// <summary>The current company's calendar period ld_billPeriod of year ls_billyear, with its dates.</summary>
        public IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                UXUtilities.CompanyCode, ls_billyear, ld_billPeriod);
        }

        /// <summary>The open lines, or none when account acc of company co is not a supplier's of type cst_type.</summary>
        static IEnvelope OfType(string acc, string co, string cst_type, iSherp_Core.IEnvelope lines)
        {
            if (Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM AP_SUPPLIER WHERE SUP_CO_CODE = @0 AND SUP_CODE = @1 AND SUP_TYPE = @2", co, acc, cst_type)) == 0)
                SqlHelper.Rows(lines).Rows.Clear();
            return (IEnvelope)lines;
        }
    }
}
