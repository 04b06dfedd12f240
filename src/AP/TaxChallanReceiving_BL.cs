/*
 * Forwards tax challan receiving operations behind IBLTaxChallanReceiving to a fresh
 * TaxChallanReceiving_DL for each call and returns its results unchanged.
 */
using syveVia_Core;

namespace GLSetup.AP
{
    public class TaxChallanReceiving_BL : syveVia_Core.AP.IBLTaxChallanReceiving
    {
        #region UPDATION FUNCTION
        /// <summary>
        /// Edit is routed to the data layer's Update.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBTaxChallanReceiving _idbDC = new GLDataLayer.AP.TaxChallanReceiving_DL();
            return _idbDC.Update(_envelope);
        }
        #endregion

        /// <summary>
        /// Paging and filter values pass through unchecked, in the same order as the other grid
        /// methods that take paging first.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            syveVia_Core.AP.IDBTaxChallanReceiving _idbDC = new GLDataLayer.AP.TaxChallanReceiving_DL();
            return _idbDC.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }
    }
}
