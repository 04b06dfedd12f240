/*
 * Serves two groups of operations through two data-layer classes. Year-end and voucher methods,
 * the same set found in TemporaryYearEnd_BL, build a TemporaryYearEnd_DL, while the
 * IBLReplace_Activity_Accounts region builds a GLDataLayer.Processes.Replace_Activity_Accounts to
 * find and rewrite account codes on vouchers. Every working method creates its data-layer object
 * on the spot, so calls share no state. Both groups come in pairs: a type-wise form driven by a
 * search expression and a parameter list, and an all-types form driven by an account code, a date
 * range, a list of strings and a company.
 */
using System;
using System.Collections.Generic;
using syveVia_Core.GL.Processes;
using syveVia_Core;
using GLDataLayer.Processes;
using GLDataLayer.AR;

namespace GLSetup.Processes
{
    public class Replace_Acitivty_Account_BL : IBLReplace_Activity_Accounts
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
            // The year-end methods in this class use IDBTemporaryYearEnd even though the class
            // implements IBLReplace_Activity_Accounts, so changes to that data layer affect both
            // this class and TemporaryYearEnd_BL.
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetAllCoInfo();
        }

        /// <summary>
        /// This overload takes a company code, and C# picks it over the parameterless GetAllCoInfo
        /// when one string argument is given.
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
            return obj.GetParameters(company_code, site_codes);
        }

        public IEnvelope GetPreference(string prgcode, string propcode, string company_code, string site_codes)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // The four strings are forwarded in the order received, so swapping company_code and
            // site_codes at the call site would not be caught here.
            return obj.GetPreference(prgcode, propcode, company_code, site_codes);
        }

        public IEnvelope GetTrackProcess(string company_code, string site_codes, string vchrType, string year, string period)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // Year and period travel as strings here, unlike the int and decimal periods used in
            // the AR classes.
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
            return obj.YearEndUpdate(_env);
        }

        public IEnvelope GetYearEndStatus(string user, string RptFooter, string SearchExpression, object[] objList)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.GetYearEndStatus(user, RptFooter, SearchExpression, objList);
        }

        public IEnvelope YearlyVoucherSumReturn(string _companyCode, string _siteCode, string _postTag, string _canature, string _canature2, string _year, string _currcode)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // Seven strings go through in order, with the two _canature values as separate
            // arguments.
            return obj.YearlyVoucherSumReturn(_companyCode, _siteCode, _postTag, _canature, _canature2, _year, _currcode);
        }

        /// <summary>
        /// The voucher master is picked by voucher number, company, year, voucher type, period and
        /// site together. The arguments go to the data layer in the order passed.
        /// </summary>
        public int RemoveMaster(string _vchrno, string _company, string _year, string _vchrType, string _period, string _site)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.RemoveMaster(_vchrno, _company, _year, _vchrType, _period, _site);
        }

        public int CreateVoucher(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            // CreateVoucher and CreateVoucherMaster are separate data-layer calls, and neither
            // calls the other here.
            return obj.CreateVoucher(_envelope);
        }

        public int CreateVoucherMaster(IEnvelope _envelope)
        {
            IDBTemporaryYearEnd obj = new TemporaryYearEnd_DL();
            return obj.CreateVoucherMaster(_envelope);
        }


        #region IBLReplace_Activity_Accounts Members

        public string GetReplacePreferences(string prdgcode, string propcode)
        {

            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            // The preference value comes back as a string for the given program code and property
            // code.
            return obj.GetReplacePreferences(prdgcode, propcode);
        }

        public IEnvelope GetPreferenceWiseVoucherType()
        {

            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            return obj.GetPreferenceWiseVoucherType();
        }

        public IEnvelope GetVoucherType()
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            return obj.GetVoucherType();
        }

        /// <summary>
        /// This returns an int rather than an envelope. Its parameter values arrive as a
        /// List&lt;object&gt;, not the object array the AR classes use.
        /// </summary>
        public int GetVoucherTypeWise(string searchExpression, List<object> ledObjList)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            return obj.GetVoucherTypeWise(searchExpression, ledObjList);
        }

        /// <summary>
        /// The all-types form selects by old account, the inclusive or exclusive range is left to
        /// the data layer, and it takes fromdt, todt, a string list and company in place of a
        /// search expression.
        /// </summary>
        public int GetAllVoucherType(string oldaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            return obj.GetAllVoucherType(oldaccount, fromdt, todt, str, company);
        }

        public int EditVoucherTypeWise(string searchExpression, List<object> ledObjList, string text)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            // The text argument is the replacement value, passed after the search expression and
            // its parameter list.
            return obj.EditVoucherTypeWise(searchExpression, ledObjList,text);
        }

        public int EditAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            // The old and new account codes come first, then the date range, string list and
            // company, in the order given.
            return obj.EditAllVoucherType(oldaccount, newaccount, fromdt, todt, str, company);
        }

        public int EditReceiptVoucherTypeWise(string searchExpressionN, List<object> ledObjListT, string newaccount)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            // This receipt form of the type-wise edit reaches a separate data-layer method, so
            // receipts are not rewritten by EditVoucherTypeWise here.
            return obj.EditReceiptVoucherTypeWise(searchExpressionN, ledObjListT, newaccount);
        }

        public int EditReceiptAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            IDBReplace_Activity_Accounts obj = new GLDataLayer.Processes.Replace_Activity_Accounts();
            // This receipt form of the all-types edit has the same parameters as
            // EditAllVoucherType but a separate data-layer call.
            return obj.EditReceiptAllVoucherType(oldaccount, newaccount, fromdt, todt, str, company);
        }


        #endregion
    }
}
