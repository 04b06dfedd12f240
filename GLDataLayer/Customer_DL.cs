using System.Data;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>
    /// Customers and suppliers of a company in one table (GL_CUSTSUPP); CS_TYPE holds the kind,
    /// C or S, from GL_CUSTTYPE.
    /// </summary>
    public class Customer_DL : SetupList, IDBCustomer
    {
        public Customer_DL() : base("GL_CUSTSUPP", "CS_", "CS_TITLE", true) { }

        public IEnvelope rptSupplier()
        {
            return Select(null, " AND CS_TYPE = @1", "S");
        }

        public IEnvelope rptCustomer()
        {
            return Select(null, " AND CS_TYPE = @1", "C");
        }

        /// <summary>A page of the current company's parties of kind type.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string type)
        {
            return Grid(PageIndex, PageSize, Code, Title, " AND CS_TYPE = @3", type);
        }

        /// <summary>The current company and site's value of the preference, else its default.</summary>
        public string GetLastVchrConfigure(string asPropertyCode, string asPrgCode)
        {
            return new Company_DL().GetPref(asPropertyCode, asPrgCode, null, null);
        }

        public new IEnvelope GetType()
        {
            return SqlHelper.Query("GL_CUSTTYPE", "SELECT * FROM GL_CUSTTYPE ORDER BY CTY_CODE");
        }

        /// <summary>The company's other parties (another code) with the title that the envelope's first row carries.</summary>
        public IEnvelope CheckingForDuplication(IEnvelope _envelope)
        {
            DataRow r = SqlHelper.Rows(_envelope).Rows[0];
            return SqlHelper.Query(Table, "SELECT * FROM GL_CUSTSUPP WHERE CS_CO_CODE = @0 AND CS_TITLE = @1 AND CS_CODE <> @2",
                r["CS_CO_CODE"], r["CS_TITLE"], r["CS_CODE"]);
        }
    }
}
