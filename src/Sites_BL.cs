/*
 * Business layer for sites: each method creates a new Sites_DL and returns its result unchanged,
 * holding no state of its own.
 */
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    public class Sites_BL : IBLSites
    {
        public int DeleteSite(string SiteCode)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.DeleteSite(SiteCode);
        }

        /// <summary>
        /// Edit maps to Update, Insert to Create and GetAll to SelectAll, with the caller's
        /// envelope passed straight through; int results come back as is.
        /// </summary>
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.Update(_envelope);
        }

        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.SelectAll(_envelope);
        }

        public int rptGetAllCount()
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.rptGetAllCount();
        }

        public iSherp_Core.IEnvelope GlParameter()
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.GlParameter();
        }

        public iSherp_Core.IEnvelope GetallSites()
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.GetallSites();
        }

        /// <summary>
        /// Returns the GetMaxCode string unchanged; nothing here derives a next code from it.
        /// </summary>
        public string GetMaxCode()
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.GetMaxCode();
        }

        public iSherp_Core.IEnvelope GetSiteByCode(string Site_code)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.GetSiteByCode(Site_code);
        }

        /// <summary>
        /// Page index, page size and the code and description filters go to the data layer's
        /// GridPopulation in this order.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.GridPopulation(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            IDBSites _oSite = new Sites_DL();
            return _oSite.Create(_envelope);
        }
    }
}
