/*
 * Business-layer department operations that forward to GLDataLayer.Department_DL through the
 * IDBDepartment interface. Each working method creates its own data-layer instance, makes one call
 * and returns the result. GetByID and Remove always throw NotSupportedException. Departments are
 * looked up and deleted by company code together with department code.
 */
using System;

namespace GLSetup
{
    public class Department_BL : iSherp_Core.GL.IBLDepartment
    {
        public iSherp_Core.IEnvelope GetDeptRptData(string CompanyCode)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.GetDeptRptData(CompanyCode);
        }


        /// <summary>
        /// The company code and the department code together identify the row to delete, and they
        /// are passed to the data layer in that order.
        /// </summary>
        public int DeleteDepartment(string Dep_cocode, string Dep_code)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.DeleteDepartment(Dep_cocode, Dep_code);
        }

        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.Update(_envelope);
        }

        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.SelectAll(_envelope);
        }


        public iSherp_Core.IEnvelope GetallDepartments(string cocode)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.GetallDepartments(cocode);
        }

        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }


        public iSherp_Core.IEnvelope GetDeptByCode(string Dep_cocode, string Dep_code)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.GetDeptByCode(Dep_cocode, Dep_code);
        }


        /// <summary>
        /// The data layer computes the maximum code, and this method returns it as a string with no
        /// increment or change.
        /// </summary>
        public string GetMaxCode()
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.GetMaxCode();
        }

        /// <summary>
        /// Paging values and filter strings go to GridPopulation unchanged, so all paging and
        /// filtering happen in the data layer.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.GridPopulation(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDepartment Dept = new GLDataLayer.Department_DL();
            return Dept.Create(_envelope);
        }


        /// <summary>
        /// Callers must delete through DeleteDepartment, because this envelope-based removal always
        /// throws NotSupportedException.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
