using syveVia_01;
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>The current company's product tree (AP_PRODUCT): a code is its parent's code and a number.</summary>
    public class ProductSetUp_DL : CodeTable, IDBProductSetUp
    {
        public ProductSetUp_DL() : base("AP_PRODUCT", "PRD_") { }

        public IEnvelope SelectAll(string FilterCode, string FilterDesc, int _Pageindex, int _pagesize)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public IEnvelope RptGetAll()
        {
            return All(UXUtilities.CompanyCode);
        }

        /// <summary>The next free code at level lvl under the selected code, or under Code when none is selected.</summary>
        public string GetNextCode(int lvl, string Code, string selectedCode)
        {
            return SqlHelper.NextCode("AP_PRODUCT", "PRD_CODE", string.IsNullOrEmpty(selectedCode) ? Code : selectedCode,
                "PRD_CO_CODE = @0 AND PRD_LEVEL = @1", UXUtilities.CompanyCode, lvl);
        }

        public int Create(IEnvelope _envelope)
        {
            return Add(_envelope);
        }

        public int Update(IEnvelope _envelope)
        {
            return Save(_envelope);
        }

        public int DeleteByCode(string Code)
        {
            return Remove(Code);
        }

        /// <summary>The current company's products to pick from: code and title.</summary>
        public IEnvelope getProductPickList()
        {
            return SqlHelper.Query("AP_PRODUCT", "SELECT PRD_CODE, PRD_TITLE FROM AP_PRODUCT WHERE PRD_CO_CODE = @0 ORDER BY PRD_CODE", UXUtilities.CompanyCode);
        }
    }
}
