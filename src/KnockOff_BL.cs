/*
 * Business-layer pass-through for knock-off data: every working method builds a new KnockOff_DL
 * through the IDBKNOCKOFF interface and returns that call's result unchanged. The class keeps no
 * fields, so calls share no state and this class imposes no order between them. Arguments are not
 * checked here; nulls, empty strings and envelope contents go straight to the data layer.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;

namespace GLSetup
{
    public class KnockOff_BL : IBLKNOCKOFF
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBKNOCKOFF _dal = new KnockOff_DL();
            return _dal.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBKNOCKOFF _dal = new KnockOff_DL();
            return _dal.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBKNOCKOFF _dal = new KnockOff_DL();
            return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBKNOCKOFF _dal = new KnockOff_DL();
            return _dal.Delete(_envelope);
        }

        /// <summary>
        /// PageIndex, PageSize and the three filters go through untouched, so how pages are counted
        /// and how blank filters behave is decided by the data layer.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.GetGridPopulationResult(PageIndex, PageSize, Code, Title, openitem);
        }

        /// <summary>
        /// The debit and credit fetches take the same eight string filters in the same order;
        /// because all are strings, a swapped argument still compiles and silently changes the
        /// query.
        /// </summary>
        public IEnvelope FetchDataForDebit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL(); 
            return _knockOff.FetchDataForDebit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified);
        }
        public IEnvelope FetchDataForCridit(string acc_code, string curr_code, string costcenter_from, string costcenter_to, string co_code, string site_code, string post, string verified)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.FetchDataForCridit(acc_code, curr_code, costcenter_from, costcenter_to, co_code, site_code, post, verified);
        }
        /// <summary>
        /// The code string is only read here; this class does nothing to hold it for a later
        /// Insert.
        /// </summary>
        public string GetMaxCode(IEnvelope evn)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.GetMaxCode(evn);
        }
        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.UpdateVchrDetail(_envelope);
        }

        /// <summary>
        /// UpdateVchrDetail and Posting each open their own data-layer object, so nothing in this
        /// class ties one call to the other.
        /// </summary>
        public int Posting(IEnvelope _envelope)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.Posting(_envelope);
        }
        public IEnvelope CheckIfVoucherExist(string as_CurrencyCode)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.CheckIfVoucherExist(as_CurrencyCode);
        }
        /// <summary>
        /// SearchExpres and objList are forwarded together unchanged; nothing here checks that the
        /// array's items match the expression.
        /// </summary>
        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {
            IDBKNOCKOFF _knockOff = new KnockOff_DL();
            return _knockOff.KnockOffAmountTracking(SearchExpres, objList);
        }
    }
}
