/*
 * Gives callers product setup operations through IBLProductSetUp by handing each call to a newly
 * created ProductSetUp_DL and returning its result unchanged. Edit is routed to Update and Insert
 * to Create, and no state is kept between calls.
 */
using syveVia_Core;

namespace GLSetup.AP
{
    public class ProductSetUp_BL : syveVia_Core.AP.IBLProductSetUp
    {
        #region GRID FUNCTION

        /// <summary>
        /// The filters come before the paging values here, unlike the other grid methods in these
        /// files, and the data layer's SelectAll receives them in the same order.
        /// </summary>
        public IEnvelope SelectAll(string FilterCode, string FilterDesc, int _Pageindex, int _pagesize)
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.SelectAll(FilterCode,FilterDesc, _Pageindex, _pagesize);
        }

        /// <summary>
        /// Takes no filter or paging, so the data layer decides which rows this call returns.
        /// </summary>
        public IEnvelope RptGetAll()
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.RptGetAll();
        }

        #endregion

        /// <summary>
        /// The level, code and selected code reach the data layer untouched, and the next code is
        /// whatever string it returns.
        /// </summary>
        public string GetNextCode(int lvl, string Code, string selectedCode)
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.GetNextCode(lvl, Code, selectedCode);
        }

        #region INSERTION FUNCTION
        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.Create(_envelope);
        }

        #endregion

        #region UPDATION FUNCTION
        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.Update(_envelope);
        }
        #endregion

        public int DeleteByCode(string Code)
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.DeleteByCode(Code);
        }

        public IEnvelope getProductPickList()
        {
            syveVia_Core.AP.IDBProductSetUp _idbDC = new GLDataLayer.AP.ProductSetUp_DL();
            return _idbDC.getProductPickList();
        }
    }
}
