/*
 * Declares an empty IBLDepartment and IDBDepartment, whose members read, page, create, update and
 * delete departments by company code and department code.
 */
namespace iSherp_Core.GL
{
    public interface IBLDepartment { }

    public interface IDBDepartment
    {
        IEnvelope GetDeptRptData(string CompanyCode);
        /// <summary>
        /// The delete key is two strings: company code first, then department code.
        /// </summary>
        int DeleteDepartment(string Dep_cocode, string Dep_code);
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GetallDepartments(string cocode);
        IEnvelope GetDeptByCode(string Dep_cocode, string Dep_code);
        string GetMaxCode();
        IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }
}
