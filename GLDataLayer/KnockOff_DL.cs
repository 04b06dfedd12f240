using System.Data;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Knock-off of an open-item account's lines, kept in GL_TRACKKNOCKOFF: knock-off TK_NO of kind TK_TYPE, each row a debit
    /// line (TK_SR_..., its voucher type TK_VCHR_TYPE) set off against a credit line (TK_TGT_...) by TK_AMOUNT. Posting adds
    /// the amounts to both lines' VD_SETOFF_AMT; what is left of a line stays open.
    /// </summary>
    public class KnockOff_DL : IDBKNOCKOFF, syveVia_Core.GL.IDBKNOCKOFF
    {
        static readonly string[] Keys = { "TK_CO_CODE", "TK_TYPE", "TK_NO" };

        /// <summary>The current company's knock-offs.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_TRACKKNOCKOFF", "SELECT * FROM GL_TRACKKNOCKOFF WHERE TK_CO_CODE = @0 ORDER BY TK_TYPE, TK_NO", UXUtilities.CompanyCode);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_TRACKKNOCKOFF", _envelope, Keys);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_TRACKKNOCKOFF", _envelope);
        }

        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete("GL_TRACKKNOCKOFF", _envelope, Keys);
        }

        /// <summary>A page of the current company's accounts whose open-item flag is openitem, by code and title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            return SqlHelper.Page("GL_COA", "SELECT * FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_OPEN_ITEM = @1 AND instr(lower(COA_CODE), lower(@2)) > 0 "
                + "AND instr(lower(IFNULL(COA_TITLE, '')), lower(@3)) > 0 ORDER BY COA_CODE", PageIndex, PageSize, UXUtilities.CompanyCode, openitem, Code ?? "", Title ?? "");
        }

        public IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified)
        {
            return Open("VD_DEBIT", acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified);
        }

        public IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified)
        {
            return Open("VD_CREDIT", acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified);
        }

        /// <summary>
        /// The account's live lines on one side (VD_DEBIT or VD_CREDIT) in the currency and cost-centre range, of vouchers
        /// with the posted and verified flags, with what is still open of each (VD_OPEN); lines knocked off in whole are left out.
        /// </summary>
        static IEnvelope Open(string side, params object[] args)
        {
            string open = side + " - IFNULL(VD_SETOFF_AMT, 0)";
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.*, VM_DT, CAST(" + open + " AS REAL) AS VD_OPEN FROM " + Ledger.Lines + " WHERE VD_ACC_CODE = @0 AND "
                + Docs.Curr + " = @1 AND IFNULL(VD_CC_CODE, '') BETWEEN @2 AND @3 AND VD_CO_CODE = @4 AND VD_SITE_CODE = @5 AND VM_PST_TAG = @6 "
                + "AND VM_VERIFIED = @7 AND VM_DELETED = '0' AND " + open + " > 0 ORDER BY VM_DT, VD_NO, VD_SEQ", args);
        }

        /// <summary>The next free knock-off number of the company and kind that the envelope's first row names.</summary>
        public string GetMaxCode(IEnvelope evn)
        {
            DataRow r = SqlHelper.Rows(evn).Rows[0];
            return SqlHelper.NextCode("GL_TRACKKNOCKOFF", "TK_NO", "", "TK_CO_CODE = @0 AND TK_TYPE = @1", r["TK_CO_CODE"], r["TK_TYPE"]);
        }

        /// <summary>Writes the envelope's columns over the ledger lines with the same keys.</summary>
        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_VCHRDETAIL", _envelope, Docs.Keys("VD_", "VCHR_TYPE", "SEQ"));
        }

        /// <summary>
        /// Posts each knock-off that the envelope names (TK_CO_CODE, TK_TYPE, TK_NO) and is not posted yet: adds its amounts
        /// to its lines' set-off and marks it posted, together. Gives the knock-off rows posted.
        /// </summary>
        public int Posting(IEnvelope _envelope)
        {
            const string mine = "TK_CO_CODE = @0 AND TK_TYPE = @1 AND TK_NO = @2 AND TK_PST_TAG = '0'";
            const string line = " FROM GL_TRACKKNOCKOFF WHERE " + mine + " AND TK_CO_CODE = VD_CO_CODE AND (TK_VCHR_TYPE = VD_VCHR_TYPE AND TK_SR_YEAR = VD_YEAR "
                + "AND TK_SR_PER = VD_PER AND TK_SR_VCHR_NO = VD_NO AND TK_SR_SEQ = VD_SEQ OR TK_TGT_VCHR_TYPE = VD_VCHR_TYPE AND TK_TGT_YEAR = VD_YEAR "
                + "AND TK_TGT_PER = VD_PER AND TK_TGT_VCHR_NO = VD_NO AND TK_TGT_SEQ = VD_SEQ)";
            return SqlHelper.Transaction(() =>
            {
                int n = 0;
                foreach (DataRow r in SqlHelper.Rows(_envelope).Rows)
                {
                    object[] k = { r["TK_CO_CODE"], r["TK_TYPE"], r["TK_NO"] };
                    SqlHelper.Execute("UPDATE GL_VCHRDETAIL SET VD_SETOFF_AMT = IFNULL(VD_SETOFF_AMT, 0) + (SELECT SUM(TK_AMOUNT)" + line + ") "
                        + "WHERE EXISTS (SELECT 1" + line + ")", k);
                    n += SqlHelper.Execute("UPDATE GL_TRACKKNOCKOFF SET TK_PST_TAG = '1' WHERE " + mine, k);
                }
                return n;
            });
        }

        /// <summary>The current company's knock-offs numbered as_CurrencyCode.</summary>
        public IEnvelope CheckIfVoucherExist(string as_CurrencyCode)
        {
            return SqlHelper.Query("GL_TRACKKNOCKOFF", "SELECT * FROM GL_TRACKKNOCKOFF WHERE TK_CO_CODE = @0 AND TK_NO = @1", UXUtilities.CompanyCode, as_CurrencyCode);
        }

        /// <summary>The knock-off rows (of knock-offs and of cheques) that the search expression picks.</summary>
        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            return SqlHelper.Query("GL_TRACKKNOCKOFF", "SELECT * FROM GL_TRACKKNOCKOFF" + SqlHelper.Where(SearchExpres) + " ORDER BY TK_CO_CODE, TK_TYPE, TK_NO",
                objList ?? new object[0]);
        }

        syveVia_Core.IEnvelope syveVia_Core.GL.IDBKNOCKOFF.KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            return (syveVia_Core.IEnvelope)KnockOffAmountTracking(SearchExpres, objList);
        }
    }
}
