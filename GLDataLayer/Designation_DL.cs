/*
 * Each method forwards unchanged to a SetupList member (DeleteCode, Select, ByCode or Grid), so
 * the table and columns handed to the base constructor decide which rows those calls read and
 * delete.
 */
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Designations (GL_DESIGNATION), one list for every company.</summary>
    public class Designation_DL : SetupList, IDBDesignation
    {
        public Designation_DL() : base("GL_DESIGNATION", "DESG_", "DESG_DESC", false) { }

        public int DeleteDesgination(string Desgination)
        {
            return DeleteCode(Desgination);
        }

        public IEnvelope GetallDesginations()
        {
            return Select(null, "");
        }

        public IEnvelope GetDesgByCode(string desg_code)
        {
            return ByCode(desg_code);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }
    }

    /// <summary>
    /// RptDesignations adds no members; it offers the same designation calls under the report
    /// interface RptIDBDesignations.
    /// </summary>
    public class RptDesignations : Designation_DL, RptIDBDesignations { }
}
