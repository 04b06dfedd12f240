/*
 * Business-layer entry point for withholding tax records. Each method creates a new
 * GLDataLayer.WithHoldingTax through the IDBWithHoldingTax interface and returns its result
 * unchanged. The IBLOperations members map onto differently named data-layer calls: Edit to
 * Update, GetAll to SelectAll, GetByID to SelectByID, Insert to Create and Remove to Delete. The
 * remaining methods keep the data layer's names. No state is held between calls.
 */
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;
using syveVia_Core;

using global::syveVia_Core.GL;

namespace GLSetup
{
    public class WithHoldingTax : IBLWithHoldingTax, IBLOperations
    {
        /// <summary>
        /// The whole envelope is handed to Update. The int result is whatever the data layer
        /// returns, passed back without checking.
        /// </summary>
        public int Edit(global::syveVia_Core.IEnvelope _envelope)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.Update(_envelope);
        }
        public IEnvelope SuppCode()
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.SuppCode();
        }

        public IEnvelope GetAll(global::syveVia_Core.IEnvelope _envelope)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.SelectAll(_envelope);
        }

        public IEnvelope GetByID(global::syveVia_Core.IEnvelope _envelope)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.SelectByID(_envelope);
        }

        public int Insert(global::syveVia_Core.IEnvelope _envelope)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.Create(_envelope);
        }

        /// <summary>
        /// Forwards to SelectNextCode and returns its string as is.
        /// </summary>
        public string GetNextCode()
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.SelectNextCode();
        }

        public int Remove(global::syveVia_Core.IEnvelope _envelope)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.Delete(_envelope);
        }

        /// <summary>
        /// Paging and filter values are forwarded in order: page index, page size, then FilterCode
        /// and FilterSection. How the page index is counted is left to the data layer.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex,int _pagesize,string FilterCode,string FilterSection)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.GridPopulation(_Pageindex,_pagesize, FilterCode, FilterSection);
        }

        public IEnvelope DocumentGridData()
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.DocumentGridData();
        }

        public IEnvelope PaymentSection()
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.PaymentSection();
        }

        /// <summary>
        /// Code is forwarded as the single argument of the data-layer SupplierType call.
        /// </summary>
        public IEnvelope SupplierType(string Code)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.SupplierType(Code);
        }

        /// <summary>
        /// TaxCrtRpt and NestedQueryTax share the same expression-and-values signature. objList is
        /// passed by reference, not copied.
        /// </summary>
        public IEnvelope TaxCrtRpt(string SearchExpression, object[] objList)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.TaxCrtRpt(SearchExpression, objList);
        }


        public IEnvelope NestedQueryTax(string SearchExpression, object[] objList)
        {
            global::syveVia_Core.GL.IDBWithHoldingTax obj = new GLDataLayer.WithHoldingTax();
            return obj.NestedQueryTax(SearchExpression, objList);
        }
    }
}
