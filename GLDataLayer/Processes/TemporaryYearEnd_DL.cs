using System.Data;
using System.Linq;
using syveVia_Core;
using syveVia_Core.GL.Processes;
using syveVia_01;
using I = iSherp_Core;

namespace GLDataLayer.Processes
{
    /// <summary>
    /// The year end: the settings it reads, each year's year-end status (GL_CALENDAR.CAL_YEAREND), the yearly sums
    /// of the accounts of two natures (income and expense) and the closing voucher, whose header CreateVoucherMaster
    /// writes as posted and tracks (GL_TRACKPROCESS) until the period end makes it permanent. site_codes may be one
    /// site code or several, comma-separated. Reached through both families' IDBTemporaryYearEnd.
    /// </summary>
    public class TemporaryYearEnd_DL : IDBTemporaryYearEnd, I.GL.Processes.IDBTemporaryYearEnd
    {
        /// <summary>column is one of the sites of parameter @n.</summary>
        static string InSites(string column, int n)
        {
            return "instr(',' || @" + n + " || ',', ',' || " + column + " || ',') > 0";
        }

        public IEnvelope GetAllCoInfo()
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY ORDER BY CO_CODE");
        }

        public IEnvelope GetAllCoInfo(string company_code)
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY WHERE CO_CODE = @0", company_code);
        }

        public IEnvelope GetAllParameters()
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER ORDER BY PAR_CO_CODE, PAR_SITE_CODE");
        }

        public IEnvelope GetAllPreference()
        {
            return SqlHelper.Query("GL_PREFDETAIL", "SELECT * FROM GL_PREFDETAIL ORDER BY PD_CO_CODE, PD_SITE_CODE, PD_PROPERTY_CODE, PD_PRG_CODE");
        }

        public IEnvelope GetAllTrackProcess()
        {
            return SqlHelper.Query("GL_TRACKPROCESS", "SELECT * FROM GL_TRACKPROCESS ORDER BY TP_CO_CODE, TP_YEAR, TP_PERIOD, TP_VCHRTYPE, TP_VCHRNO");
        }

        public IEnvelope GetParameters(string company_code, string site_codes)
        {
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND " + InSites("PAR_SITE_CODE", 1) + " ORDER BY PAR_SITE_CODE",
                company_code, site_codes);
        }

        public IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes)
        {
            return SqlHelper.Query("GL_PREFDETAIL", "SELECT * FROM GL_PREFDETAIL WHERE PD_PRG_CODE = @0 AND PD_PROPERTY_CODE = @1 AND PD_CO_CODE = @2 AND "
                + InSites("PD_SITE_CODE", 3) + " ORDER BY PD_SITE_CODE", prgcode, propcode, company_code, site_codes);
        }

        public IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period)
        {
            return SqlHelper.Query("GL_TRACKPROCESS", "SELECT * FROM GL_TRACKPROCESS WHERE TP_CO_CODE = @0 AND " + InSites("TP_SITE_CODE", 1)
                + " AND TP_VCHRTYPE = @2 AND TP_YEAR = @3 AND TP_PERIOD = @4 ORDER BY TP_VCHRNO", company_code, site_codes, vchrType, year, period);
        }

        /// <summary>The current company's calendar years with their year-end status.</summary>
        public IEnvelope GetYearEnd()
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM GL_CALENDAR WHERE CAL_CO_CODE = @0 ORDER BY CAL_CODE", UXUtilities.CompanyCode);
        }

        /// <summary>Writes the years' rows (CAL_CO_CODE, CAL_CODE and CAL_YEAREND) over the stored ones.</summary>
        public int YearEndUpdate(I.IEnvelope _env)
        {
            return SqlHelper.Update("GL_CALENDAR", _env, "CAL_CO_CODE", "CAL_CODE");
        }

        /// <summary>The current company's years where SearchExpression holds over objList, each with user and RptFooter.</summary>
        public IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList)
        {
            objList = objList ?? new object[0];
            int n = objList.Length;
            return SqlHelper.Query("GL_CALENDAR", "SELECT * FROM (SELECT GL_CALENDAR.*, @" + (n + 1) + " AS RPT_USER, @" + (n + 2) + " AS RPT_FOOTER FROM GL_CALENDAR "
                + "WHERE CAL_CO_CODE = @" + n + ")" + SqlHelper.Where(SearchExpression) + " ORDER BY CAL_CODE",
                objList.Concat(new object[] { UXUtilities.CompanyCode, user, RptFooter }).ToArray());
        }

        /// <summary>
        /// Each account of nature _canature or _canature2 (GL_COA.COA_NATURE) with its year's sums (VD_DEBIT,
        /// VD_CREDIT, BALANCE debit less credit, and in currency VD_FC_DEBIT, VD_FC_CREDIT) over the live lines of
        /// the company and site whose post tag is _postTag, in currency _currcode (empty: every line).
        /// </summary>
        public IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT VD_ACC_CODE, COA_TITLE, COA_NATURE, SUM(VD_DEBIT) AS VD_DEBIT, SUM(VD_CREDIT) AS VD_CREDIT, "
                + "SUM(VD_DEBIT - VD_CREDIT) AS BALANCE, SUM(IFNULL(VD_FC_DEBIT, 0)) AS VD_FC_DEBIT, SUM(IFNULL(VD_FC_CREDIT, 0)) AS VD_FC_CREDIT "
                + "FROM " + Ledger.Lines + " JOIN GL_COA ON COA_CO_CODE = VD_CO_CODE AND COA_CODE = VD_ACC_CODE "
                + "WHERE VD_CO_CODE = @0 AND VD_SITE_CODE = @1 AND VM_PST_TAG = @2 AND COA_NATURE IN (@3, @4) AND VD_YEAR = @5 AND VM_DELETED = '0' "
                + "AND (IFNULL(@6, '') = '' OR VD_FC_CODE = @6) GROUP BY VD_ACC_CODE ORDER BY VD_ACC_CODE",
                _companyCode, _siteCode, _postTag, _canature, _canature2, _year, _currcode);
        }

        /// <summary>Moves the voucher into the deleted-voucher data and drops its track-process row.</summary>
        public int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site)
        {
            return ProcessLedger.Remove(_company, _site, _vchrType, _year, _period, _vchrno);
        }

        public int CreateVoucher(I.IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRDETAIL", _envelope);
        }

        /// <summary>
        /// Writes the headers posted and verified (VM_PST_TAG, VM_VERIFIED '1') with a track-process row each. Refused, 0, when a header's date
        /// (VM_DT) is locked for GL.
        /// </summary>
        public int CreateVoucherMaster(I.IEnvelope _envelope)
        {
            DataTable dt = SqlHelper.Rows(_envelope);
            if (dt.Rows.Cast<DataRow>().Any(r => ClosedDates_DL.IsClosed(r["VM_DT"], "GL"))) return 0;
            return SqlHelper.Transaction(() =>
            {
                int n = SqlHelper.Insert("GL_VCHRMASTER", dt);
                foreach (DataRow r in dt.Rows)
                {
                    object[] key = { r["VM_CO_CODE"], r["VM_SITE_CODE"], r["VM_VCHR_TYPE"], r["VM_YEAR"], r["VM_PER"], r["VM_NO"] };
                    SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_PST_TAG = '1', VM_VERIFIED = '1'" + ProcessLedger.Where("VM_"), key);
                    SqlHelper.Execute("INSERT INTO GL_TRACKPROCESS (TP_CO_CODE, TP_SITE_CODE, TP_VCHRTYPE, TP_YEAR, TP_PERIOD, TP_VCHRNO) "
                        + "VALUES (@0, @1, @2, @3, @4, @5)", key);
                }
                return n;
            });
        }

        int IDBTemporaryYearEnd.YearEndUpdate(IEnvelope _env)
        {
            return YearEndUpdate(_env);
        }

        int IDBTemporaryYearEnd.CreateVoucher(IEnvelope _envelope)
        {
            return CreateVoucher(_envelope);
        }

        int IDBTemporaryYearEnd.CreateVoucherMaster(IEnvelope _envelope)
        {
            return CreateVoucherMaster(_envelope);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetAllCoInfo()
        {
            return GetAllCoInfo();
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetAllCoInfo(string company_code)
        {
            return GetAllCoInfo(company_code);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetAllParameters()
        {
            return GetAllParameters();
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetAllPreference()
        {
            return GetAllPreference();
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetAllTrackProcess()
        {
            return GetAllTrackProcess();
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetParameters(string company_code, string site_codes)
        {
            return GetParameters(company_code, site_codes);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetPreference(string prgcode, string propcode, string company_code, string site_codes)
        {
            return GetPreference(prgcode, propcode, company_code, site_codes);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period)
        {
            return GetTrackProcess(company_code, site_codes, vchrType, year, period);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetYearEnd()
        {
            return GetYearEnd();
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList)
        {
            return GetYearEndStatus(user, RptFooter, SearchExpression, objList);
        }

        I.IEnvelope I.GL.Processes.IDBTemporaryYearEnd.YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature,
            string _canature2, string _year, string _currcode)
        {
            return YearlyVoucherSumReturn(_companyCode, _siteCode, _postTag, _canature, _canature2, _year, _currcode);
        }
    }
}
