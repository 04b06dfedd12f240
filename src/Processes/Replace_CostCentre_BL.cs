/*
 * Serves cost-centre replacement together with year-end lookups. Most members forward to
 * TemporaryYearEnd_DL through IDBTemporaryYearEnd; only EditCostCenter goes to the
 * Replace_CostCentre data class. Every forwarding method creates a new data object per call and
 * returns its result without change, so nothing is cached or shared between calls. Company, site,
 * year and period values travel as strings and reach the data layer in the order received.
 */
using System;
using System.Collections.Generic;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;

namespace GLSetup.Processes
{
    public class Replace_CostCentre_BL : IBLReplace_CostCentre
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This parameterless overload leaves the choice of company records to the data layer; the
        /// overload below passes a company code instead.
        /// </summary>
        public IEnvelope GetAllCoInfo()
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetAllCoInfo();
        }

        /// <summary>
        /// The data layer is called with the company_code argument.
        /// </summary>
        public IEnvelope GetAllCoInfo(string company_code)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetAllCoInfo(company_code);
        }

        public IEnvelope GetAllParameters()
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetAllParameters();
        }

        public IEnvelope GetAllPreference()
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetAllPreference();
        }

        public IEnvelope GetAllTrackProcess()
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetAllTrackProcess();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both codes go to the data layer as given, with no trimming or null check at this layer.
        /// </summary>
        public IEnvelope GetParameters(string company_code, string site_codes)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetParameters(company_code, site_codes);
        }

        public IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetPreference(prgcode, propcode, company_code, site_codes);
        }

        /// <summary>
        /// year and period arrive as strings rather than numbers, so any parsing or validation is
        /// left to the data layer.
        /// </summary>
        public IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetTrackProcess(company_code, site_codes, vchrType, year, period);
        }

        public IEnvelope GetYearEnd()
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetYearEnd();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int YearEndUpdate(IEnvelope _env)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.YearEndUpdate(_env);
        }

        public IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList)
        {
            IDBTemporaryYearEnd _YearEnd = new TemporaryYearEnd_DL();
            return _YearEnd.GetYearEndStatus(user, RptFooter, SearchExpression, objList);
        }

        /// <summary>
        /// The seven strings are forwarded in the same order, _canature and _canature2 included,
        /// and the envelope comes back unchanged.
        /// </summary>
        public IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode)
        {
            IDBTemporaryYearEnd db_iface = new TemporaryYearEnd_DL();
            return db_iface.YearlyVoucherSumReturn(_companyCode, _siteCode, _postTag, _canature, _canature2, _year, _currcode);
        }

        /// <summary>
        /// The key arguments come in the order voucher number, company, year, voucher type, period,
        /// site. That differs from GetTrackProcess, where company comes first, so swapping them
        /// puts values into the wrong positions.
        /// </summary>
        public int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site)
        {
            IDBTemporaryYearEnd _data_iface = new TemporaryYearEnd_DL();

            return _data_iface.RemoveMaster(_vchrno, _company, _year, _vchrType, _period, _site);
        }

        /// <summary>
        /// Creating a voucher and creating its master are separate calls, so a caller that needs
        /// both must make both; this class does not group them in a transaction.
        /// </summary>
        public int CreateVoucher(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd db_iface = new TemporaryYearEnd_DL();
            return db_iface.CreateVoucher(_envelope);
        }

        public int CreateVoucherMaster(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd db_iface = new TemporaryYearEnd_DL();
            return db_iface.CreateVoucherMaster(_envelope);
        }



        #region IBLReplace_CostCentre Members


        /// <summary>
        /// Unlike the rest of the class, this uses the Replace_CostCentre data class. The search
        /// expression, its values and the new cost centre code pass through as given.
        /// </summary>
        public int EditCostCenter(string searchExpression, List<object> ledObjList, string newcc)
        {
            IDBReplace_CostCentre _data_iface = new Replace_CostCentre();
            return _data_iface.EditCostCenter(searchExpression, ledObjList, newcc);
        }

        #endregion
    }
}
