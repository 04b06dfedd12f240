using System;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL.Processes;
using syveVia_01;

namespace GLDataLayer.Processes
{
    /// <summary>
    /// Exchange gain and loss: the foreign-currency lines of the ledger revalued at a newer rate, and the
    /// difference posted as a voucher. A gain/loss voucher type's credit account (GL_VCHRTYPEDRCR, 'C') takes
    /// the gains, its debit account ('D') the losses. Envelopes name vouchers by their header's key (VM_…).
    /// </summary>
    public class Gain_Loss_DL : IDBGain_Loss
    {
        static readonly string[] Key = { "VM_CO_CODE", "VM_SITE_CODE", "VM_VCHR_TYPE", "VM_YEAR", "VM_PER", "VM_NO" };

        /// <summary>The current company's posted, live lines with their headers' columns.</summary>
        const string Posted = "SELECT * FROM " + Ledger.Lines
            + " WHERE VD_CO_CODE = @0 AND VM_DELETED = '0' AND VM_PST_TAG = '1'";

        /// <summary>
        /// Revalues each account's lines in currency (dated datefrom to dateto, meeting SearchExp over ledObjList)
        /// at the rate of dateto: the date-wise rate on or before it, else the period-wise rate of its period. The
        /// gain (below 0, loss) is the revalued amount less the base amount booked. The gains and losses are posted
        /// as one voucher of type vchrtype dated dateto, in the current year and period, unless dateto is locked.
        /// Master: the accounts with FC_BAL, BASE_BAL, RATE and GAIN_LOSS; detail: the voucher's number, else null. role is not read.
        /// </summary>
        public IEnvelope SelectAll_Selected(string SearchExp, object[] ledObjList, DateTime dateto, DateTime datefrom, string currency, string vchrtype, int role)
        {
            object[] list = ledObjList ?? new object[0];
            int n = list.Length;
            string co = "@" + n, cur = "@" + (n + 1), to = "date(@" + (n + 2) + ")";
            IEnvelope env = SqlHelper.Query("GL_VCHRDETAIL", "SELECT *, ROUND(FC_BAL * RATE - BASE_BAL, 2) AS GAIN_LOSS FROM (SELECT VD_ACC_CODE, "
                + "SUM(IFNULL(VD_FC_DEBIT, 0) - IFNULL(VD_FC_CREDIT, 0)) AS FC_BAL, SUM(VD_DEBIT - VD_CREDIT) AS BASE_BAL, IFNULL((SELECT FRD_RATE "
                + "FROM GL_FCRATEDATE WHERE FRD_CO_CODE = " + co + " AND FRD_CURR_CODE = " + cur + " AND date(FRD_DATE) <= " + to + " ORDER BY FRD_DATE DESC "
                + "LIMIT 1), (SELECT FRP_RATE FROM GL_FCRATEPERIOD JOIN GL_CALPERIOD ON CP_CO_CODE = FRP_CO_CODE AND CP_YEAR = FRP_YEAR AND CP_PER = FRP_PER "
                + "WHERE FRP_CO_CODE = " + co + " AND FRP_CURR_CODE = " + cur + " AND " + to + " BETWEEN date(CP_START_DATE) AND date(CP_END_DATE))) AS RATE "
                + "FROM (" + Posted.Replace("@0", co) + " AND VD_FC_CODE = " + cur + " AND date(VM_DT) BETWEEN date(@" + (n + 3) + ") AND " + to + ")"
                + SqlHelper.Where(SearchExp) + " GROUP BY VD_ACC_CODE) WHERE RATE IS NOT NULL ORDER BY VD_ACC_CODE",
                list.Concat(new object[] { UXUtilities.CompanyCode, currency, dateto, datefrom }).ToArray());
            DataRow[] moves = SqlHelper.Rows(env).Rows.Cast<DataRow>().Where(r => (decimal)r["GAIN_LOSS"] != 0).ToArray();
            if (moves.Length == 0 || ClosedDates_DL.IsClosed(dateto, "GL")) return env;
            object[] key = { UXUtilities.CompanyCode, UXUtilities.SiteCode, vchrtype, UXUtilities.Curr_Year, UXUtilities.Curr_Per,
                SqlHelper.NextCode("GL_VCHRMASTER", "VM_NO", "", "VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1 AND VM_YEAR = @2", UXUtilities.CompanyCode, vchrtype, UXUtilities.Curr_Year) };
            SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_VCHR_TYPE, VM_YEAR, VM_PER, VM_NO, VM_DT, VM_DESC, VM_PST_TAG, VM_VERIFIED) "
                    + "VALUES (@0, @1, @2, @3, @4, @5, @6, @7, '1', '1')", key.Concat(new object[] { dateto, "Exchange gain/loss " + currency }).ToArray());
                int seq = 0;
                foreach (DataRow r in moves)
                {
                    decimal g = (decimal)r["GAIN_LOSS"];
                    Line(key, ++seq, r["VD_ACC_CODE"], g, currency, r["RATE"]);
                    Line(key, ++seq, SqlHelper.Scalar("SELECT VTD_ACC_CODE FROM GL_VCHRTYPEDRCR WHERE VTD_CO_CODE = @0 AND VTD_VCHRTYPE = @1 AND VTD_DRCR = @2",
                        key[0], vchrtype, g > 0 ? "C" : "D"), -g, null, null);
                }
                return seq;
            });
            env.SetDetail(key[5]);
            return env;
        }

        /// <summary>Writes line seq of voucher key: amount on the debit side when above 0, else on the credit side.</summary>
        static void Line(object[] key, int seq, object acc, decimal amount, string currency, object rate)
        {
            SqlHelper.Execute("INSERT INTO GL_VCHRDETAIL (VD_CO_CODE, VD_SITE_CODE, VD_VCHR_TYPE, VD_YEAR, VD_PER, VD_NO, VD_SEQ, VD_ACC_CODE, VD_DEBIT, "
                + "VD_CREDIT, VD_FC_CODE, VD_FC_RATE, VD_FC_DEBIT, VD_FC_CREDIT, VD_DESC) VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, 0, 0, @12)",
                key.Concat(new object[] { seq, acc, Math.Max(amount, 0), Math.Max(-amount, 0), currency, rate, "Exchange gain/loss" }).ToArray());
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_VCHRMASTER", _envelope, Key);
        }

        /// <summary>Moves the vouchers into the deleted-voucher data.</summary>
        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() => SqlHelper.Rows(_envelope).Rows.Cast<DataRow>().Sum(r => ProcessLedger.Remove(Key.Select(k => r[k]).ToArray())));
        }

        /// <summary>The gain and loss accounts of the voucher type (VTD_CO_CODE, VTD_VCHRTYPE) the envelope names.</summary>
        public IEnvelope Enable_TextBox(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_VCHRTYPEDRCR", _envelope, "VTD_CO_CODE", "VTD_VCHRTYPE");
        }

        /// <summary>Each account's balance in each foreign currency, in the currency and in base, in the current year.</summary>
        public IEnvelope activity_calculations()
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, VD_FC_CODE, SUM(IFNULL(VD_FC_DEBIT, 0) - IFNULL(VD_FC_CREDIT, 0)) AS FC_BAL, "
                + "SUM(VD_DEBIT - VD_CREDIT) AS BASE_BAL FROM (" + Posted + " AND VD_FC_CODE IS NOT NULL AND VD_YEAR = @1) GROUP BY VD_ACC_CODE, VD_FC_CODE "
                + "ORDER BY VD_ACC_CODE, VD_FC_CODE", UXUtilities.CompanyCode, UXUtilities.Curr_Year);
        }

        /// <summary>The current company's earliest calendar year.</summary>
        public IEnvelope GetMinimum_year()
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 ORDER BY CAL_CODE LIMIT 1", UXUtilities.CompanyCode);
        }

        /// <summary>The first period, with its start date, of the year (CAL_CODE) the envelope names.</summary>
        public IEnvelope date_for_Minimum_year(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 ORDER BY CP_PER LIMIT 1",
                UXUtilities.CompanyCode, SqlHelper.Rows(_envelope).Rows[0]["CAL_CODE"]);
        }

        /// <summary>The currency (by code or reporting number) with the chart's rows of its debit and credit accounts.</summary>
        public IEnvelope GetGainLossCodes(string ls_CurrCode, string li_RepCurrNo, string ls_FcDrAccCode, string ls_FcCrAccCode)
        {
            return SqlHelper.Query("GL_CURRRATE", "SELECT CR_CODE, CR_TITLE, CR_REP_CURRNO, COA_CODE, COA_TITLE FROM GL_CURRRATE JOIN GL_COA ON COA_CO_CODE = @0 "
                + "AND COA_CODE IN (@3, @4) WHERE CR_CODE = @1 OR CR_REP_CURRNO = @2 ORDER BY COA_CODE",
                UXUtilities.CompanyCode, ls_CurrCode, li_RepCurrNo, ls_FcDrAccCode, ls_FcCrAccCode);
        }

        /// <summary>The current year's posted lines in the currency of the vouchers numbered vocuherfrom to voucherto.</summary>
        public IEnvelope Fetching(string voucherto, string vocuherfrom, string as_CurrCode)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", Posted + " AND VD_YEAR = @1 AND VD_FC_CODE = @2 AND CAST(VD_NO AS INTEGER) BETWEEN CAST(@3 AS INTEGER) "
                + "AND CAST(@4 AS INTEGER) ORDER BY VD_VCHR_TYPE, VD_NO, VD_SEQ", UXUtilities.CompanyCode, UXUtilities.Curr_Year, as_CurrCode, vocuherfrom, voucherto);
        }
    }
}
