/*
 * Business-layer customer and supplier operations that forward each request to
 * GLDataLayer.Customer_DL through the IDBCustomer interface. Every method creates a new data-layer
 * instance, makes one call and returns that result, so calls are independent. Supplier and
 * customer report data, paged grid results and duplicate checks all follow this same path.
 */
namespace GLSetup
{
    public class Customer_BL : iSherp_Core.GL.IBLCustomer
    {
        public iSherp_Core.IEnvelope rptSupplier()
        {
            iSherp_Core.GL.IDBCustomer rptSupllier = new GLDataLayer.Customer_DL();
            return rptSupllier.rptSupplier();
        }
        public iSherp_Core.IEnvelope rptCustomer()
        {
            iSherp_Core.GL.IDBCustomer Customer = new GLDataLayer.Customer_DL();
            return Customer.rptCustomer();
        }
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer Customer = new GLDataLayer.Customer_DL();
            return Customer.Update(_envelope);
        }
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer Cos = new GLDataLayer.Customer_DL();
            return Cos.SelectAll(_envelope);
        }
        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer Cos = new GLDataLayer.Customer_DL();
            return Cos.SelectByID(_envelope);
        }
        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer Cos = new GLDataLayer.Customer_DL();
            return Cos.Create(_envelope);
        }
        /// <summary>
        /// Performs a delete through the data layer's Delete rather than throwing
        /// NotSupportedException.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer Cos = new GLDataLayer.Customer_DL();
            return Cos.Delete(_envelope);
        }


        /// <summary>
        /// The type string goes to the data layer as the fifth argument, alongside the paging
        /// values and the code and title filters, all unchanged.
        /// </summary>
        public iSherp_Core.IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title,string type)
        {
            iSherp_Core.GL.IDBCustomer cust = new GLDataLayer.Customer_DL();
            return cust.GetGridPopulationResult(PageIndex, PageSize, Code, Title,type);
        }

        public string GetLastVchrConfigure(string asPropertyCode, string asPrgCode)
        {
            iSherp_Core.GL.IDBCustomer cust = new GLDataLayer.Customer_DL();
            return cust.GetLastVchrConfigure(asPropertyCode, asPrgCode);
        }


        /// <summary>
        /// Hides object.GetType with a different return type. A call through a reference typed as
        /// object reaches object.GetType and returns a System.Type instead. Inside the method, the
        /// call resolves to IDBCustomer's member because the variable is typed as that interface.
        /// </summary>
        public iSherp_Core.IEnvelope GetType()
        {
            iSherp_Core.GL.IDBCustomer CType = new GLDataLayer.Customer_DL();
            return CType.GetType();
        }

        public iSherp_Core.IEnvelope CheckingForDuplication(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCustomer cust = new GLDataLayer.Customer_DL();
            return cust.CheckingForDuplication(_envelope);
        }
    }
}
