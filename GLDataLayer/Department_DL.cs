/*
 * Handles departments mostly through the inherited setup-list helpers, keyed by company and code.
 * The report query joins in each department's company name.
 */
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Departments (GL_DEPARTMENT), keyed by company and code.</summary>
    public class Department_DL : SetupList, IDBDepartment
    {
        public Department_DL() : base("GL_DEPARTMENT", "DEP_", "DEP_DESC", true) { }

        /// <summary>The company's departments with the company's name.</summary>
        public IEnvelope GetDeptRptData(string CompanyCode)
        {
            // The LEFT JOIN keeps a department even when its company row is missing; CO_NAME is
            // then null.
            return SqlHelper.Query(Table, "SELECT GL_DEPARTMENT.*, CO_NAME FROM GL_DEPARTMENT LEFT JOIN GL_COMPANY ON CO_CODE = DEP_CO_CODE "
                + "WHERE DEP_CO_CODE = @0 ORDER BY DEP_CODE", CompanyCode);
        }

        public int DeleteDepartment(string Dep_cocode, string Dep_code)
        {
            // Passes the department code first and the company code second.
            return DeleteCode(Dep_code, Dep_cocode);
        }

        public IEnvelope GetallDepartments(string cocode)
        {
            // The empty string adds no extra condition to the base select.
            return Select(cocode, "");
        }

        public IEnvelope GetDeptByCode(string Dep_cocode, string Dep_code)
        {
            return ByCode(Dep_code, Dep_cocode);
        }
    }
}
