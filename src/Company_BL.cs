/*
 * Business-layer company operations that hand each request to GLDataLayer.Company_DL through the
 * IDBCompany interface. Every method opens a new data-layer object, makes one call and returns the
 * result as is. There is no shared state and no required call order. Unlike several sibling
 * classes, Remove here performs a delete through the data layer instead of throwing.
 */
namespace GLSetup
{
    public class Company_BL : iSherp_Core.GL.IBLCompany
    {
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Update(_envelope);
        }
        /// <summary>
        /// Code and newSite go to the data layer's CreatePrefrences unchanged, and the integer
        /// result is whatever that call reports.
        /// </summary>
        public int CreatePrefrences(string Code, string newSite)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.CreatePrefrences(Code, newSite);
        }
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.SelectAll(_envelope);
        }
        public iSherp_Core.IEnvelope Lic()
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Lic();
        }
        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.SelectByID(_envelope);
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Create(_envelope);
        }

        /// <summary>
        /// Deletes through the data layer's Delete with the given envelope rather than throwing
        /// NotSupportedException.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Delete(_envelope);
        }
        /// <summary>
        /// When the optional company and site codes are omitted they default to empty strings, and
        /// they are passed through unchanged together with the property and program codes.
        /// </summary>
        public string GetPref(string asPropertyCode, string asPrgCode, string coCode = "", string siteCode = "")
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.GetPref(asPropertyCode, asPrgCode, coCode,siteCode);
        }


        public iSherp_Core.IEnvelope Cities(string coCode = "", string siteCode = "")
        {
            iSherp_Core.GL.IDBCompany c = new GLDataLayer.Company_DL();
            return c.Cities(coCode, siteCode);
        }

        public iSherp_Core.IEnvelope VoucherType(string coCode = "",string siteCode = "")
        {
            iSherp_Core.GL.IDBCompany vch = new GLDataLayer.Company_DL();
            return vch.VoucherType(coCode, siteCode);
        }
        public iSherp_Core.IEnvelope GetGLConfigureCurrencies(string coCode = "", string siteCode = "")
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.GetGLConfigureCurrencies(coCode, siteCode);
        }

        /// <summary>
        /// The string argument goes to the data layer's Co_Code as is, and its decimal result is
        /// returned without any conversion.
        /// </summary>
        public decimal Co_Code(string _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Co_Code(_envelope);
        }
        public decimal Co_Name(string _envelope)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.Co_Name(_envelope);
        }
        /// <summary>
        /// The answer comes from the data layer's CHECK_CHART_ACCOUNT for the given code and
        /// company code, with nothing added in this layer.
        /// </summary>
        public bool CHECK_CHART_ACCOUNT(string CODE, string CO_CODE)
        {
            iSherp_Core.GL.IDBCompany Comp = new GLDataLayer.Company_DL();
            return Comp.CHECK_CHART_ACCOUNT(CODE, CO_CODE);
        }
    }
}
