using iSherp_Core;
using iSherp_Core.GL.Processes;
using syveVia_01;

namespace GLDataLayer.Processes
{
    /// <summary>
    /// Recalculation: the base amounts of a voucher's foreign-currency lines worked out again at the period-wise
    /// rate (GL_FCRATEPERIOD) of their voucher's period. Selectvchr_details gives the lines with the new rate and
    /// amounts in VD_FC_RATE, VD_DEBIT and VD_CREDIT (the old ones in OLD_DEBIT, OLD_CREDIT); Update writes them.
    /// </summary>
    public class Re_calculate_DL : IDBRe_calculate
    {
        static readonly string[] Key = { "VD_CO_CODE", "VD_SITE_CODE", "VD_VCHR_TYPE", "VD_YEAR", "VD_PER", "VD_NO" };

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_VCHRDETAIL", _envelope, "VD_CO_CODE", "VD_SITE_CODE", "VD_VCHR_TYPE", "VD_YEAR", "VD_PER", "VD_NO", "VD_SEQ");
        }

        /// <summary>The lines of the voucher the envelope names (VD_… key).</summary>
        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_VCHRDETAIL", _envelope, Key);
        }

        /// <summary>
        /// The current year's live lines in currency curr of vouchers of type vchr, in periods perfrom to perto,
        /// numbered vocuherfrom to voucherto, whose post tag is post, recalculated at the rate of currency recal_curr.
        /// </summary>
        public IEnvelope Selectvchr_details(string vchr, int perto, int perfrom, string curr, string voucherto, string vocuherfrom, string recal_curr, string post)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_YEAR, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, VD_FC_CODE, "
                + "VD_FC_DEBIT, VD_FC_CREDIT, VD_DEBIT AS OLD_DEBIT, VD_CREDIT AS OLD_CREDIT, FRP_RATE AS VD_FC_RATE, ROUND(IFNULL(VD_FC_DEBIT, 0) * FRP_RATE, 2) "
                + "AS VD_DEBIT, ROUND(IFNULL(VD_FC_CREDIT, 0) * FRP_RATE, 2) AS VD_CREDIT FROM " + Ledger.Lines
                + " JOIN GL_FCRATEPERIOD ON FRP_CO_CODE = VD_CO_CODE AND FRP_YEAR = VD_YEAR AND FRP_PER = VD_PER AND FRP_CURR_CODE = @0 "
                + "WHERE VD_CO_CODE = @1 AND VD_YEAR = @2 AND VD_VCHR_TYPE = @3 AND VD_PER BETWEEN @4 AND @5 AND VD_FC_CODE = @6 AND VM_PST_TAG = @7 "
                + "AND VM_DELETED = '0' AND CAST(VD_NO AS INTEGER) BETWEEN CAST(@8 AS INTEGER) AND CAST(@9 AS INTEGER) ORDER BY VD_PER, VD_NO, VD_SEQ",
                recal_curr, UXUtilities.CompanyCode, UXUtilities.Curr_Year, vchr, perfrom, perto, curr, post, vocuherfrom, voucherto);
        }
    }
}
