/*
 * Declares an empty marker and the period-end data interface, whose members return an envelope, an
 * int or a string. Most checks and updates take a year and a period, often with a company, and
 * some also take a site or a user id.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLPeriodEnd { }

    public interface IDBPeriodEnd
    {
        IEnvelope RptPeriodEnd(string user, string RptFooter, string year);
        /// <summary>
        /// DeleteVchrDetail, DeleteTrackProcess and DeleteVchrMaster take the identical six TP_ key
        /// parameters, so one key can be passed to all three.
        /// </summary>
        int DeleteVchrDetail(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE);
        int DeleteTrackProcess(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE);
        int DeleteVchrMaster(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE);
        int RetrieveCount(string year, int period, string compnay);
        IEnvelope RetrieveData(string year, int period, string compnay);
        IEnvelope CheckProcess(string year, int period, string sitecode, string companycode);
        IEnvelope Permanent(string year, int period, string sitecode, string companycode);
        /// <summary>
        /// PrefDetail is keyed by application, program and property codes rather than by year and
        /// period like its neighbours.
        /// </summary>
        string PrefDetail(string appcode, string prgcode, string propertycode);
        int PrefUpdate(string year, int period);
        int CancelUpdate(string year, int period, string userid, string compnay);
        int CheckVM(string year, int period, string compnay);
        int UpdateSecondFunctionb(string year, int period, string userid, string company);
        int PrefCount(string year);
        int CompInfoCount();
        IEnvelope CheckCancelPer(string year, int period, string sitecode, string companycode);
        int DeleteTP(string year, int period);
        int CheckDeletionTP(string year, int period, string compnay);
        int CountSecondFunction(string year, int period, string CompanyCode);
    }
}
