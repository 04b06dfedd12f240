using System.Data;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Receivables knock-off. A knock-off (AR_KNOCKOFF, code KO_CODE, a row KO_SEQ per voucher line it
    /// sets off) records amounts set off between a customer's debit and credit lines in the ledger; the
    /// amount set off on each line is kept on the line itself (GL_VCHRDETAIL.VD_SETOFF_AMT).
    /// </summary>
    public class KnockOffAR_DB : IDBKnockOffAR
    {
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_KNOCKOFF", _envelope, "KO_CO_CODE", "KO_CODE", "KO_SEQ");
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
            return SqlHelper.Query("AR_KNOCKOFF", "SELECT * FROM AR_KNOCKOFF WHERE KO_CO_CODE = @0 ORDER BY KO_CODE, KO_SEQ", UXUtilities.CompanyCode);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("AR_KNOCKOFF", _envelope, "KO_CO_CODE", "KO_CODE");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_KNOCKOFF", _envelope);
        }

        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete("AR_KNOCKOFF", _envelope, "KO_CO_CODE", "KO_CODE");
        }

        /// <summary>The current company's posted credit lines of the party, in the currency, that are still open.</summary>
        public IEnvelope CreditSideData(string curr_Code, string cust_code, string cst_type)
        {
            return Side("VD_CREDIT", curr_Code, cust_code, cst_type);
        }

        public IEnvelope DebitSideData(string curr_Code, string cust_code, string cst_type)
        {
            return Side("VD_DEBIT", curr_Code, cust_code, cst_type);
        }

        /// <summary>Moves the line's set-off from an_setoffamtOld to ai_setoffamt.</summary>
        public int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            return SetOff(ai_setoffamt - an_setoffamtOld, gs_CompanyCode, gs_sitecode, as_year, ai_period, as_no, ai_transno, as_doctype);
        }

        /// <summary>Undoes UpdateVchrDetail with the same arguments: the line's set-off goes back from ai_setoffamt to an_setoffamtOld.</summary>
        public int ReversUpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            return SetOff(an_setoffamtOld - ai_setoffamt, gs_CompanyCode, gs_sitecode, as_year, ai_period, as_no, ai_transno, as_doctype);
        }

        /// <summary>Marks the knock-off of the first row posted.</summary>
        public int Posting(IEnvelope _envelope)
        {
            DataRow r = SqlHelper.Rows(_envelope).Rows[0];
            return SqlHelper.Execute("UPDATE AR_KNOCKOFF SET KO_POSTED = '1' WHERE KO_CO_CODE = @0 AND KO_CODE = @1", r["KO_CO_CODE"], r["KO_CODE"]);
        }

        /// <summary>The current company's next free knock-off code.</summary>
        public string GetMaxCode(IEnvelope _envelope)
        {
            return SqlHelper.NextCode("AR_KNOCKOFF", "KO_CODE", "", "KO_CO_CODE = @0", UXUtilities.CompanyCode);
        }

        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            return SqlHelper.Query("AR_KNOCKOFF", "SELECT * FROM AR_KNOCKOFF" + SqlHelper.Where(SearchExpres) + " ORDER BY KO_CODE, KO_SEQ", objList);
        }

        /// <summary>
        /// A page of the current company's knock-offs, a row each, whose code holds Code and customer's title
        /// holds Title; openitem "1" keeps only those not yet posted.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            return SqlHelper.Page("AR_KNOCKOFF", "SELECT KO_CODE, KO_DT, KO_CS_CODE, CS_TITLE, KO_POSTED FROM " + Receivables.WithTitle("AR_KNOCKOFF", "KO_")
                + " WHERE KO_CO_CODE = @0 AND instr(lower(KO_CODE), lower(@1)) > 0 AND instr(lower(IFNULL(CS_TITLE, '')), lower(@2)) > 0 "
                + "AND (@3 IS NOT '1' OR IFNULL(KO_POSTED, '0') = '0') GROUP BY KO_CODE ORDER BY KO_CODE",
                PageIndex, PageSize, UXUtilities.CompanyCode, Code ?? "", Title ?? "", openitem);
        }

        /// <summary>The current company's calendar period, with its dates, that a bill's date must fall in.</summary>
        public IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                UXUtilities.CompanyCode, ls_billyear, ld_billPeriod);
        }

        public bool CheckIfVoucherExist(string Code)
        {
            return Docs.Any("AR_KNOCKOFF WHERE KO_CO_CODE = @0 AND KO_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        static IEnvelope Side(string side, string curr, string party, string type)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT * FROM " + Receivables.Lines + " WHERE VD_CO_CODE = @0 AND CS_CODE = @1 AND CS_TYPE = @2 "
                + "AND " + Docs.Curr + " = @3 AND " + side + " > 0 AND VD_OPEN <> 0 ORDER BY VM_DT, VD_NO, VD_SEQ", UXUtilities.CompanyCode, party, type, curr);
        }

        static int SetOff(decimal change, string co, string site, string year, int per, string no, int seq, string type)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = IFNULL(VD_SETOFF_AMT, 0) + @0 WHERE VD_CO_CODE = @1 AND VD_SITE_CODE = @2 AND VD_YEAR = @3 "
                + "AND VD_PER = @4 AND VD_NO = @5 AND VD_SEQ = @6 AND VD_VCHR_TYPE = @7", change, co, site, year, per, no, seq, type);
        }
    }
}
