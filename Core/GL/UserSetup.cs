/*
 * Declares an empty marker and the user setup data interface. Besides user and group reads, writes
 * and paged grids, it holds eleven parallel lookup families: for each of SECCOA, COA, CC, ANA1 to
 * ANA5, SUPPLIER, PRODUCT and BANK there is a Get method listing codes and a Record_Get method
 * keyed by UG_CODE.
 */
namespace iSherp_Core.GL
{
    public interface IBLUserSetup { }

    public interface IDBUserSetup
    {
        IEnvelope UserSelectAll(IEnvelope _envelope);
        IEnvelope GET_SEC_MASTER();
        IEnvelope GET_SEC_DETAILS();
        IEnvelope GIGroupGetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title);
        IEnvelope SelectAll(IEnvelope _envelope);
        int UserDelete(string code);
        int ReInsert(IEnvelope _envelope);
        /// <summary>
        /// UpdateUser sets a user's year and period, the same pair that GetYear and GetPeriod read
        /// back per user.
        /// </summary>
        int UpdateUser(string user, string year, int period);
        IEnvelope UserSetupSelectAll(string Code);
        IEnvelope GetGLReportUsert();
        IEnvelope UserSetupSelect();
        int Update(IEnvelope _envelope);
        IEnvelope GetDepartment(string Code);
        IEnvelope GetUserGroup();
        IEnvelope GetDesignation(string Code);
        IEnvelope GetEmployee(string Code);
        /// <summary>
        /// GetPeriod needs a year as well as the user, so a caller gets the year from GetYear
        /// first.
        /// </summary>
        IEnvelope GetYear(string GridSelectedUser);
        IEnvelope GetPeriod(string GridSelectedUser, string year);
        IEnvelope GLPeriod();
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title);
        IEnvelope GetAllwedUser();
        IEnvelope GetFilterGLPer(string User_ID);
        IEnvelope GIUserGetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title);
        /// <summary>
        /// CountWindow and GetWindowId both key on the window's text rather than an id.
        /// </summary>
        int CountWindow(string windowText);
        IEnvelope GetWindowId(string windowText);
        IEnvelope GetSECCOA_Code();
        IEnvelope GetCOA_Code();
        IEnvelope GetCC_Code();
        IEnvelope GetANA1_CODE();
        IEnvelope GetANA2_CODE();
        IEnvelope GetANA3_CODE();
        IEnvelope GetANA4_CODE();
        IEnvelope GetANA5_CODE();
        IEnvelope GetSUPPLIER_Code();
        IEnvelope GetPRODUCT_Code();
        IEnvelope GetBANK_Code();
        IEnvelope Record_GetSECCOA_Code(string UG_CODE);
        IEnvelope Record_GetCOA_Code(string UG_CODE);
        IEnvelope Record_GetCC_Code(string UG_CODE);
        IEnvelope Record_GetANA1_CODE(string UG_CODE);
        IEnvelope Record_GetANA2_CODE(string UG_CODE);
        IEnvelope Record_GetANA3_CODE(string UG_CODE);
        IEnvelope Record_GetANA4_CODE(string UG_CODE);
        IEnvelope Record_GetANA5_CODE(string UG_CODE);
        IEnvelope Record_GetSUPPLIER_Code(string UG_CODE);
        IEnvelope Record_GetPRODUCT_Code(string UG_CODE);
        IEnvelope Record_GetBANK_Code(string UG_CODE);
        /// <summary>
        /// Create_SecCOA through Create_Bank each take one envelope and return an int, pairing with
        /// the Record_Get lookups above.
        /// </summary>
        int Create_SecCOA(IEnvelope _envelope);
        int Create_COA(IEnvelope _envelope);
        int Create_CC(IEnvelope _envelope);
        int Create_Ana1(IEnvelope _envelope);
        int Create_Ana2(IEnvelope _envelope);
        int Create_Ana3(IEnvelope _envelope);
        int Create_Ana4(IEnvelope _envelope);
        int Create_Ana5(IEnvelope _envelope);
        int Create_Supplier(IEnvelope _envelope);
        int Create_Bank(IEnvelope _envelope);
    }
}
