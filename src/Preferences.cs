/*
 * Preference reads, grid paging, a report query and saving of a single value, each forwarded to a
 * new GLDataLayer.Preferences behind IDBPreference. The qualified name avoids resolving to this
 * class itself. Nothing is cached, so every read goes back to the data layer.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLSetup
{
    public class Preferences : IBLPreference
    {
        /// <summary>
        /// The search expression and its argument array go on unchanged as one pair.
        /// </summary>
        public IEnvelope RptPreferenceReport(string SearchExpression, object[] objList)
        {
            IDBPreference _dal = new GLDataLayer.Preferences();

            return _dal.RptPreferenceReport(SearchExpression, objList);

        }

        public IEnvelope GetGridPref()
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.GetGridPref();
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.GridPopulationResult(PageIndex, PageSizeCount,FilterCode,FilterDesc);
        }

        public IEnvelope GetPrefMaster()
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.SelectPrefMaster();
        }

        /// <summary>
        /// Calls SelectPrefDetail with the given code, so the master and detail reads are separate
        /// calls that the caller must pair.
        /// </summary>
        public IEnvelope GetprefDetail(string Code)
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.SelectPrefDetail(Code);
                
        }

        /// <summary>
        /// PropertyCode and Prg_code are forwarded in this order to SelectPrefDetailById.
        /// </summary>
        public IEnvelope GetDetailById(string PropertyCode, string Prg_code)
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.SelectPrefDetailById(PropertyCode, Prg_code);
        }

        /// <summary>
        /// Save maps onto the data layer's Insert with the order value, PropertyCode, PrgCode kept
        /// on both sides; all three are strings, so a swap compiles unnoticed.
        /// </summary>
        public int Save(string value, string PropertyCode,string PrgCode)
        {
            IDBPreference _dal = new GLDataLayer.Preferences();
            return _dal.Insert(value,PropertyCode,PrgCode);

        }

         
    }
}
