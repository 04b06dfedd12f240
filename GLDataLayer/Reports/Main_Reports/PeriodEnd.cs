using System;
using GLDataLayer.Processes;
using syveVia_Core;
using syveVia_Core.GL.Reports.Main_Reports;
using syveVia_01;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// The period end: a period is closed (GL_CALPERIOD.CP_CLOSED '1', CP_CLOSEDBY) or open again ('0'). The vouchers a
    /// process made (GL_TRACKPROCESS) stay temporary until Permanent marks them VM_PERMNT_CREATD '1'; a cancel can
    /// delete them. Counts and data of vouchers are of the period's live ones.
    /// </summary>
    public class PeriodEnd : IDBPeriodEnd
    {
        const string Tracked = "FROM GL_TRACKPROCESS JOIN GL_VCHRMASTER ON VM_CO_CODE = TP_CO_CODE AND VM_SITE_CODE = TP_SITE_CODE AND VM_VCHR_TYPE = TP_VCHRTYPE "
            + "AND VM_YEAR = TP_YEAR AND VM_PER = TP_PERIOD AND VM_NO = TP_VCHRNO WHERE TP_YEAR = @0 AND TP_PERIOD = @1 AND TP_SITE_CODE = @2 AND TP_CO_CODE = @3";

        const string Temporary = " AND IFNULL(VM_PERMNT_CREATD, '0') = '0'";

        const string Vouchers = "FROM GL_VCHRMASTER WHERE VM_YEAR = @0 AND VM_PER = @1 AND VM_CO_CODE = @2 AND VM_DELETED = '0'";

        static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) " + sql, args));
        }

        /// <summary>The year's periods with their state, each with user and RptFooter.</summary>
        public IEnvelope RptPeriodEnd(string user, string RptFooter, string year)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT GL_CALPERIOD.*, @2 AS RPT_USER, @3 AS RPT_FOOTER FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 "
                + "ORDER BY CP_PER", UXUtilities.CompanyCode, year, user, RptFooter);
        }

        /// <summary>Moves the voucher's lines into the deleted-voucher data.</summary>
        public int DeleteVchrDetail(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            return Ledger.Move("DETAIL", ProcessLedger.Where("VM_"), TP_CO_CODE, TP_SITE_CODE, TP_VCHRTYPE, TP_YEAR, TP_PERIOD, TP_VCHRNO);
        }

        public int DeleteTrackProcess(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            return SqlHelper.Execute("DELETE FROM GL_TRACKPROCESS WHERE TP_CO_CODE = @0 AND TP_YEAR = @1 AND TP_PERIOD = @2 AND TP_VCHRTYPE = @3 AND TP_VCHRNO = @4 "
                + "AND TP_SITE_CODE = @5", TP_CO_CODE, TP_YEAR, TP_PERIOD, TP_VCHRTYPE, TP_VCHRNO, TP_SITE_CODE);
        }

        /// <summary>Moves the voucher's header into the deleted-voucher data.</summary>
        public int DeleteVchrMaster(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            return Ledger.Move("MASTER", ProcessLedger.Where("VM_"), TP_CO_CODE, TP_SITE_CODE, TP_VCHRTYPE, TP_YEAR, TP_PERIOD, TP_VCHRNO);
        }

        public int RetrieveCount(string year, int period, string compnay)
        {
            return Count(Vouchers, year, period, compnay);
        }

        public IEnvelope RetrieveData(string year, int period, string compnay)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * " + Vouchers + " ORDER BY VM_VCHR_TYPE, VM_NO", year, period, compnay);
        }

        /// <summary>How many of the period's vouchers are not posted yet.</summary>
        public int CheckVM(string year, int period, string compnay)
        {
            return Count(Vouchers + " AND VM_PST_TAG = '0'", year, period, compnay);
        }

        /// <summary>The period's tracked vouchers that are still temporary.</summary>
        public IEnvelope CheckProcess(string year, int period, string sitecode, string companycode)
        {
            return SqlHelper.Query("GL_TRACKPROCESS", "SELECT GL_TRACKPROCESS.*, VM_DT, VM_DESC " + Tracked + Temporary, year, period, sitecode, companycode);
        }

        /// <summary>Makes the period's temporary tracked vouchers permanent: master, those vouchers; detail, how many.</summary>
        public IEnvelope Permanent(string year, int period, string sitecode, string companycode)
        {
            IEnvelope env = CheckProcess(year, period, sitecode, companycode);
            env.SetDetail(SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_PERMNT_CREATD = '1' WHERE rowid IN (SELECT GL_VCHRMASTER.rowid " + Tracked + Temporary + ")",
                year, period, sitecode, companycode));
            return env;
        }

        /// <summary>The period's tracked vouchers that were made permanent, which a cancel leaves in place.</summary>
        public IEnvelope CheckCancelPer(string year, int period, string sitecode, string companycode)
        {
            return SqlHelper.Query("GL_TRACKPROCESS", "SELECT GL_TRACKPROCESS.*, VM_DT, VM_DESC " + Tracked + " AND VM_PERMNT_CREATD = '1'",
                year, period, sitecode, companycode);
        }

        /// <summary>The current company and site's value of the preference (programs are per application).</summary>
        public string PrefDetail(string appcode, string prgcode, string propertycode)
        {
            return new Company_DL().GetPref(propertycode, prgcode, null, null);
        }

        /// <summary>Moves the current company's users on to the year and period.</summary>
        public int PrefUpdate(string year, int period)
        {
            return SqlHelper.Execute("UPDATE GL_USER SET USR_CURR_YEAR = @0, USR_CURR_PER = @1 WHERE USR_CO_CODE = @2", year, period, UXUtilities.CompanyCode);
        }

        /// <summary>How many of the current company's users work in the year.</summary>
        public int PrefCount(string year)
        {
            return Count("FROM GL_USER WHERE USR_CO_CODE = @0 AND USR_CURR_YEAR = @1", UXUtilities.CompanyCode, year);
        }

        public int CompInfoCount()
        {
            return Count("FROM GL_COMPANY");
        }

        /// <summary>Opens the period again, by userid.</summary>
        public int CancelUpdate(string year, int period, string userid, string compnay)
        {
            return Close("0", year, period, userid, compnay);
        }

        /// <summary>Closes the period, by userid.</summary>
        public int UpdateSecondFunctionb(string year, int period, string userid, string company)
        {
            return Close("1", year, period, userid, company);
        }

        static int Close(string closed, string year, int period, string userid, string company)
        {
            return SqlHelper.Execute("UPDATE GL_CALPERIOD SET CP_CLOSED = @0, CP_CLOSEDBY = @1 WHERE CP_YEAR = @2 AND CP_PER = @3 AND CP_CO_CODE = @4",
                closed, userid, year, period, company);
        }

        /// <summary>1 when the period is closed, else 0.</summary>
        public int CountSecondFunction(string year, int period, string CompanyCode)
        {
            return Count("FROM GL_CALPERIOD WHERE CP_YEAR = @0 AND CP_PER = @1 AND CP_CO_CODE = @2 AND CP_CLOSED = '1'", year, period, CompanyCode);
        }

        /// <summary>Drops the current company's track-process rows of the period.</summary>
        public int DeleteTP(string year, int period)
        {
            return SqlHelper.Execute("DELETE FROM GL_TRACKPROCESS WHERE TP_YEAR = @0 AND TP_PERIOD = @1 AND TP_CO_CODE = @2", year, period, UXUtilities.CompanyCode);
        }

        public int CheckDeletionTP(string year, int period, string compnay)
        {
            return Count("FROM GL_TRACKPROCESS WHERE TP_YEAR = @0 AND TP_PERIOD = @1 AND TP_CO_CODE = @2", year, period, compnay);
        }
    }
}
