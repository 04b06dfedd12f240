/*
 * Forwards year-end processing to TemporaryYearEnd_DL: company, parameter, preference and tracking
 * lookups, the year-end update and status report, yearly voucher sums, and voucher creation or
 * removal. Each working method builds a new data-layer object through IDBTemporaryYearEnd and
 * returns its result unchanged, so no state is kept between calls. The same methods appear in
 * Replace_Acitivty_Account_BL over the same data-layer type, so a change to one forwarding method
 * may need the same change there.
 */
using System;
using syveVia_Core.GL.Processes;
using syveVia_Core;
using GLDataLayer.Processes;

namespace GLSetup.Processes
{
    public class TemporaryYearEnd_BL : IBLTemporaryYearEnd  
    {
      
      
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAllCoInfo()
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllCoInfo();
        }

        /// <summary>
        /// This overload narrows the lookup to one company code; the parameterless one above
        /// forwards with no filter.
        /// </summary>
        public IEnvelope GetAllCoInfo(string company_code)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllCoInfo(company_code);
        }

        public IEnvelope GetAllParameters()
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllParameters();
        }

        public IEnvelope GetAllPreference()
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllPreference();
        }

        public IEnvelope GetAllTrackProcess()
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllTrackProcess();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetParameters(string company_code, string site_codes)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // Company and site codes are passed as strings in that order; nothing here checks for
            // empty values.
            return obj.GetParameters(company_code, site_codes);
        }

        public IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetPreference(prgcode, propcode, company_code, site_codes);
        }

        public IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // Voucher type, year and period are all strings, forwarded after company and site in
            // the order received.
            return obj.GetTrackProcess(company_code, site_codes, vchrType, year, period);
        }

        public IEnvelope GetYearEnd()
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetYearEnd();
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
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // The whole envelope goes to the data layer, and its integer result is returned as is.
            return obj.YearEndUpdate(_env);
        }

        public IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // The user, report footer, search expression and its value array are forwarded
            // unchanged to build the status envelope.
            return obj.GetYearEndStatus(user, RptFooter, SearchExpression, objList);
        }

        public IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // The two _canature arguments are passed separately after the post tag and before year
            // and currency.
            return obj.YearlyVoucherSumReturn(_companyCode, _siteCode, _postTag, _canature, _canature2, _year, _currcode);
        }

        public int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // The six key strings must be given in this order, voucher number first and site last,
            // because they are forwarded by position.
            return obj.RemoveMaster(_vchrno, _company, _year, _vchrType, _period, _site);
        }

        public int CreateVoucher(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // This call does not create the voucher master; CreateVoucherMaster below is a
            // separate call.
            return obj.CreateVoucher(_envelope);
        }

        public int CreateVoucherMaster(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.CreateVoucherMaster(_envelope);
        }
    }
}
