using GLDataLayer.AP;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// The receivables' knock-off: the general ledger's (GL_TRACKKNOCKOFF, through the payables' Knockoff_DL), over the
    /// open lines of a customer's account; the amount set off on a line is kept on it (VD_SETOFF_AMT).
    /// </summary>
    public class KnockOffAR_DB : IDBKnockOffAR
    {
        static readonly Knockoff_DL Ap = new Knockoff_DL();

        /// <summary>Rewrites the knock-offs that the rows name (TK_CO_CODE, TK_TYPE, TK_NO) with the rows, together.</summary>
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() =>
            {
                Ap.Delete(_envelope);
                return Ap.Create(_envelope);
            });
        }

        /// <summary>The lines of voucher is_SrcVchrNo (type as_doctype) that source document is_Src_DocNo (type ls_SrcDocType) posted.</summary>
        public IEnvelope Getvchrinfo(string gs_CompanyCode, string is_SrcSiteCode, string is_SrcYear, int ii_SrcPeriod, string is_Src_DocNo, string is_SrcVchrNo, string ls_SrcDocType, string as_doctype)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Receivables.Linked("GL_VCHRDETAIL", "VD_") + Docs.Key("TR_")
                + " AND TR_VCHR_NO = @5 AND TR_DOC_TYPE = @6 AND TR_VCHR_TYPE = @7 ORDER BY VD_SEQ",
                Receivables.Args(is_Src_DocNo, gs_CompanyCode, is_SrcSiteCode, is_SrcYear, ii_SrcPeriod, is_SrcVchrNo, ls_SrcDocType, as_doctype));
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Ap.SelectAll(_envelope);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return Ap.SelectByID(_envelope);
        }

        public int Create(IEnvelope _envelope)
        {
            return Ap.Create(_envelope);
        }

        public int Delete(IEnvelope _envelope)
        {
            return Ap.Delete(_envelope);
        }

        /// <summary>The current company's posted credit lines of the party (of kind cst_type), in the currency, that are still open (VD_OPEN).</summary>
        public IEnvelope CreditSideData(string curr_Code, string cust_code, string cst_type)
        {
            return Side("VD_CREDIT", curr_Code, cust_code, cst_type);
        }

        public IEnvelope DebitSideData(string curr_Code, string cust_code, string cst_type)
        {
            return Side("VD_DEBIT", curr_Code, cust_code, cst_type);
        }

        /// <summary>
        /// Moves the set-off of line ai_transno of voucher as_no (type as_doctype_code), on the debit side when as_doctype
        /// is "D" else the credit, from an_setoffamtOld to ai_setoffamt. The ledger keeps no branch.
        /// </summary>
        public int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            return SetOff(ai_setoffamt - an_setoffamtOld, gs_CompanyCode, as_year, ai_period, as_no, ai_transno, as_doctype, as_doctype_code, gs_sitecode);
        }

        /// <summary>Undoes UpdateVchrDetail with the same arguments: the line's set-off goes back from ai_setoffamt to an_setoffamtOld.</summary>
        public int ReversUpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            return SetOff(an_setoffamtOld - ai_setoffamt, gs_CompanyCode, as_year, ai_period, as_no, ai_transno, as_doctype, as_doctype_code, gs_sitecode);
        }

        /// <summary>Posts the knock-offs named: their amounts go onto their lines' set-off.</summary>
        public int Posting(IEnvelope _envelope)
        {
            return Ap.Posting(_envelope);
        }

        public string GetMaxCode(IEnvelope _envelope)
        {
            return Ap.GetMaxCode(_envelope);
        }

        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            syveVia_Core.GL.IDBKNOCKOFF gl = new KnockOff_DL();
            return gl.KnockOffAmountTracking(SearchExpres, objList);
        }

        /// <summary>A page of the current company's accounts whose open-item flag is openitem, by code and title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            return Ap.GetGridPopulationResult(PageIndex, PageSize, Code, Title, openitem);
        }

        public IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear)
        {
            return Ap.TimeAndDateValidation(ld_billPeriod, ls_billyear);
        }

        public bool CheckIfVoucherExist(string Code)
        {
            return Ap.CheckIfVoucherExist(Code);
        }

        static IEnvelope Side(string side, string curr, string party, string type)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Receivables.Lines + " WHERE VD_CO_CODE = @0 AND CS_CODE = @1 AND CS_TYPE = @2 "
                + "AND " + Docs.Curr + " = @3 AND " + side + " > 0 AND VD_OPEN <> 0 ORDER BY VM_DT, VD_NO, VD_SEQ", UXUtilities.CompanyCode, party, type, curr);
        }

        static int SetOff(decimal change, string co, string year, int per, string no, int seq, string side, string type, string site)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = IFNULL(VD_SETOFF_AMT, 0) + @0 WHERE VD_CO_CODE = @1 AND VD_YEAR = @2 AND VD_PER = @3 "
                + "AND VD_NO = @4 AND VD_SEQ = @5 AND (CASE @6 WHEN 'D' THEN VD_DEBIT ELSE VD_CREDIT END) > 0 AND VD_VCHR_TYPE = @7 AND VD_SITE_CODE = @8",
                change, co, year, per, no, seq, side, type, site);
        }
    }
}
