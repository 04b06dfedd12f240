/*
 * Binds the shared code-table base to AP_TAXCHALLAN and its TCH_ columns, then hands saves and
 * paged, filtered look-ups straight to that base.
 */
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>Receiving withholding-tax challans (AP_TAXCHALLAN): each row's receipt number and date are saved.</summary>
    public class TaxChallanReceiving_DL : CodeTable, IDBTaxChallanReceiving
    {
        public TaxChallanReceiving_DL() : base("AP_TAXCHALLAN", "TCH_") { }

        public int Update(IEnvelope _envelope)
        {
            return Save(_envelope);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            // The code and description filters reach the base unchanged, in that order.
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }
    }
}
