/*
 * Backs the period-end process and its report by forwarding every call to the GLDataLayer
 * PeriodEnd class, which shares this class's simple name. Each method builds a fresh data-layer
 * object and returns its result without inspecting it. Nothing is kept between calls, so any
 * sequence of checks, deletions and updates is driven entirely by the caller. Int results and
 * IEnvelope results both come straight from the data layer.
 */
using System;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class PeriodEnd : IBLPeriodEnd, IBLOperations
    {
        #region IBLPeriodEnd Members

        public IEnvelope RptPeriodEnd(string user, string RptFooter, string year)
        {
            // The data-layer type is written with its full global:: name because a bare PeriodEnd
            // here would resolve to this class itself, not to the GLDataLayer one.
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.RptPeriodEnd
                (
                 user,
                 RptFooter,
                 year
                 );
        }

        /// <summary>
        /// DeleteVchrDetail, DeleteTrackProcess and DeleteVchrMaster take the same six TP_ keys in
        /// the same order, so one key set can be passed to each. All of them except TP_PERIOD are
        /// strings, so swapping two of them still compiles but sends the wrong key.
        /// </summary>
        public int DeleteVchrDetail(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.DeleteVchrDetail
                (TP_CO_CODE,
                 TP_YEAR,
                 TP_PERIOD,
                 TP_VCHRTYPE,
                 TP_VCHRNO,
                 TP_SITE_CODE
                 );
        }

        /// <summary>
        /// Same six keys and order as DeleteVchrDetail. The int result is the data layer's,
        /// unchanged.
        /// </summary>
        public int DeleteTrackProcess(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.DeleteTrackProcess
                (TP_CO_CODE,
                 TP_YEAR,
                 TP_PERIOD,
                 TP_VCHRTYPE,
                 TP_VCHRNO,
                 TP_SITE_CODE
                 );
        }

        /// <summary>
        /// Same six keys and order as the other two delete methods.
        /// </summary>
        public int DeleteVchrMaster(string TP_CO_CODE, string TP_YEAR, int TP_PERIOD, string TP_VCHRTYPE, string TP_VCHRNO, string TP_SITE_CODE)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.DeleteVchrMaster
                (TP_CO_CODE,
                 TP_YEAR,
                 TP_PERIOD,
                 TP_VCHRTYPE,
                 TP_VCHRNO,
                 TP_SITE_CODE
                 );
        }

        /// <summary>
        /// Takes year as a string but period as an int, matching the data-layer signature. The
        /// compnay argument goes third.
        /// </summary>
        public int RetrieveCount(string year, int period, string compnay)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();  
            return periodend.RetrieveCount(year, 
                                           period, 
                                           compnay);
        }

        /// <summary>
        /// Takes the same three keys as RetrieveCount, but returns the data-layer envelope instead
        /// of an int.
        /// </summary>
        public IEnvelope RetrieveData(string year, int period, string compnay)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.RetrieveData(year, period, compnay);
        }

        /// <summary>
        /// CheckProcess, Permanent and CheckCancelPer all take year, period, sitecode and
        /// companycode in that order. Each returns the data-layer envelope as is.
        /// </summary>
        public IEnvelope CheckProcess(string year, int period, string sitecode, string companycode)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CheckProcess(year, period, sitecode, companycode);
        }

        public IEnvelope Permanent(string year, int period, string sitecode, string companycode)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.Permanent(year, period, sitecode, companycode);
        }

        /// <summary>
        /// Returns a string rather than an envelope. The three codes are forwarded in appcode,
        /// prgcode, propertycode order.
        /// </summary>
        public string PrefDetail(string appcode, string prgcode, string propertycode)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.PrefDetail(appcode, prgcode, propertycode);
        }

        /// <summary>
        /// PrefUpdate keys on year and period only, and PrefCount below on year alone; neither
        /// takes a company or site argument.
        /// </summary>
        public int PrefUpdate(string year, int period)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.PrefUpdate(year, period);
        }

        /// <summary>
        /// The userid comes between period and compnay. Because these are positional strings,
        /// swapping them would still compile but pass values to the wrong data-layer parameters.
        /// </summary>
        public int CancelUpdate(string year, int period, string userid, string compnay)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CancelUpdate(year, period, userid, compnay);
        }

        public int CheckVM(string year, int period, string compnay)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CheckVM(year, period, compnay);
        }

        /// <summary>
        /// Uses the same argument order as CancelUpdate: year, period, userid, company.
        /// </summary>
        public int UpdateSecondFunctionb(string year, int period, string userid, string company)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.UpdateSecondFunctionb(year, period, userid, company);
        }

        public int PrefCount(string year)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.PrefCount(year);
        }

        public int CompInfoCount()
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CompInfoCount();
        }

        public IEnvelope CheckCancelPer(string year, int period, string sitecode, string companycode)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CheckCancelPer(year, period, sitecode, companycode);
        }

        /// <summary>
        /// DeleteTP takes only year and period, while CheckDeletionTP below also takes compnay.
        /// </summary>
        public int DeleteTP(string year, int period)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.DeleteTP(year, period);
        }

        public int CheckDeletionTP(string year, int period, string compnay)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CheckDeletionTP(year,period, compnay);
        }

        /// <summary>
        /// Forwards year, period and CompanyCode to the data-layer count method and returns its int
        /// unchanged.
        /// </summary>
        public int CountSecondFunction(string year, int period, string CompanyCode)
        {
            IDBPeriodEnd periodend = new global::GLDataLayer.Reports.Main_Reports.PeriodEnd();
            return periodend.CountSecondFunction(year, period, CompanyCode);
        }
        #endregion

        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
