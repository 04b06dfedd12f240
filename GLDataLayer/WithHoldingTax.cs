using System.Linq;
using syveVia_Core;
using syveVia_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Withholding taxes of a company (GL_WHTAX): each with its rate, limit and the payment section
    /// (GL_PAYSECTION) it falls under. The grid's second filter is on the section's code.
    /// </summary>
    public class WithHoldingTax : SetupList, IDBWithHoldingTax
    {
        public WithHoldingTax() : base("GL_WHTAX", "WT_", "WT_PS_CODE", true) { }

        /// <summary>The current company's taxes with their section's name (select's columns), where search holds over objList.</summary>
        IEnvelope Report(string select, string SearchExpression, object[] objList)
        {
            objList = objList ?? new object[0];
            return SqlHelper.Query(Table, select + " FROM (SELECT GL_WHTAX.*, PS_SECTION FROM GL_WHTAX LEFT JOIN GL_PAYSECTION ON PS_CODE = WT_PS_CODE "
                + "WHERE WT_CO_CODE = @" + objList.Length + ")" + SqlHelper.Where(SearchExpression),
                objList.Concat(new object[] { UXUtilities.CompanyCode }).ToArray());
        }

        int IDBWithHoldingTax.Update(IEnvelope _envelope)
        {
            return Update(_envelope);
        }

        int IDBWithHoldingTax.Create(IEnvelope _envelope)
        {
            return Create(_envelope);
        }

        int IDBWithHoldingTax.Delete(IEnvelope _envelope)
        {
            return Delete(_envelope);
        }

        IEnvelope IDBWithHoldingTax.SelectAll(IEnvelope _envelope)
        {
            return Select(null, "");
        }

        IEnvelope IDBWithHoldingTax.SelectByID(IEnvelope _envelope)
        {
            return (IEnvelope)SelectByID(_envelope);
        }

        IEnvelope IDBWithHoldingTax.GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterSection)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterSection);
        }

        public string SelectNextCode()
        {
            return GetMaxCode();
        }

        /// <summary>The current company's suppliers.</summary>
        public IEnvelope SuppCode()
        {
            return (IEnvelope)new Customer_DL().rptSupplier();
        }

        /// <summary>The current company's party Code, with its kind (CS_TYPE).</summary>
        public IEnvelope SupplierType(string Code)
        {
            return new Customer_DL().ByCode(Code);
        }

        public IEnvelope PaymentSection()
        {
            return SqlHelper.Query("GL_PAYSECTION", "SELECT * FROM GL_PAYSECTION ORDER BY PS_CODE");
        }

        public IEnvelope DocumentGridData()
        {
            return Report("SELECT *", null, null);
        }

        public IEnvelope TaxCrtRpt(string SearchExpression, object[] objList)
        {
            return Report("SELECT *", SearchExpression, objList);
        }

        /// <summary>The payment sections under which the taxes that meet the search fall.</summary>
        public IEnvelope NestedQueryTax(string SearchExpression, object[] objList)
        {
            return Report("SELECT DISTINCT WT_PS_CODE, PS_SECTION", SearchExpression, objList);
        }
    }

    public class RptWHTax : WithHoldingTax, iSherp_Core.GL.RptIDBWHTax { }
}
