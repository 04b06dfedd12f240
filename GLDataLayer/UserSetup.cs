using System;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Users (GL_USER), their groups (GL_USERGROUP), the program's windows (GL_WINDOW), and the codes
    /// of the setup lists that each group may use in the current company (GL_GROUPACCESS, GA_KIND
    /// naming the list's table).
    /// </summary>
    public class UserSetup : IDBUserSetup
    {
        // A list that access is granted on: its table, its column prefix and its title column.
        static readonly string[] SecCoa = { "GL_SECCOA", "SCOA_", "SCOA_TITLE" }, Coa = { "GL_COA", "COA_", "COA_TITLE" },
            Cc = { "GL_COSTCENTER", "CC_", "CC_DESC" }, Supplier = { "AP_SUPPLIER", "SUP_", "SUP_TITLE" },
            Product = { "AP_PRODUCT", "PRD_", "PRD_TITLE" }, Bank = { "GL_BANK", "BK_", "BK_TITLE" };

        static string[] Ana(int n)
        {
            return new[] { "GL_ANALYSIS" + n, "ANA" + n + "_", "ANA" + n + "_DESC" };
        }

        /// <summary>The current company's codes of the list with their titles: all, or those that group holds.</summary>
        static IEnvelope Codes(string[] list, string group = null)
        {
            string code = list[1] + "CODE";
            return SqlHelper.Query(list[0], "SELECT " + code + ", " + list[2] + " FROM " + list[0] + " WHERE " + list[1] + "CO_CODE = @0"
                + (group == null ? "" : " AND " + code + " IN (SELECT GA_CODE FROM GL_GROUPACCESS WHERE GA_CO_CODE = @0 AND GA_UG_CODE = @1 AND GA_KIND = @2)")
                + " ORDER BY " + code, UXUtilities.CompanyCode, group, list[0]);
        }

        /// <summary>Grants each row's group (GA_UG_CODE) the list's code GA_CODE in the current company; a code held already stays.</summary>
        static int Grant(string[] list, IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() => SqlHelper.Rows(_envelope).Rows.Cast<DataRow>().Sum(r => SqlHelper.Execute(
                "INSERT OR IGNORE INTO GL_GROUPACCESS (GA_CO_CODE, GA_UG_CODE, GA_KIND, GA_CODE) VALUES (@0, @1, @2, @3)",
                UXUtilities.CompanyCode, r["GA_UG_CODE"], list[0], r["GA_CODE"])));
        }

        /// <summary>A page of the table's rows whose code and title hold the filters.</summary>
        static IEnvelope Grid(string table, string code, string title, int page, int size, string fCode, string fTitle)
        {
            return SqlHelper.Page(table, "SELECT * FROM " + table + " WHERE instr(lower(" + code + "), lower(@0)) > 0 AND instr(lower(IFNULL("
                + title + ", '')), lower(@1)) > 0 ORDER BY " + code, page, size, fCode ?? "", fTitle ?? "");
        }

        /// <summary>Users with their group's title, department and designation, where cond holds.</summary>
        static IEnvelope Users(string cond, params object[] args)
        {
            return SqlHelper.Query("GL_USER", "SELECT GL_USER.*, UG_TITLE, DEP_DESC, DESG_DESC FROM GL_USER LEFT JOIN GL_USERGROUP ON UG_CODE = USR_UG_CODE "
                + "LEFT JOIN GL_DEPARTMENT ON DEP_CO_CODE = USR_CO_CODE AND DEP_CODE = USR_DEP_CODE LEFT JOIN GL_DESIGNATION ON DESG_CODE = USR_DESG_CODE"
                + cond + " ORDER BY USR_ID", args);
        }

        /// <summary>The periods of the user's company where cond holds.</summary>
        static IEnvelope Periods(string cond, params object[] args)
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT GL_CALPERIOD.* FROM GL_CALPERIOD JOIN GL_USER ON CP_CO_CODE = USR_CO_CODE WHERE USR_ID = @0"
                + cond + " ORDER BY CP_YEAR, CP_PER", args);
        }

        public IEnvelope UserSelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_USER", "SELECT * FROM GL_USER ORDER BY USR_ID");
        }

        /// <summary>The program's windows.</summary>
        public IEnvelope GET_SEC_MASTER()
        {
            return SqlHelper.Query("GL_WINDOW", "SELECT * FROM GL_WINDOW ORDER BY WIN_ID");
        }

        /// <summary>Every group's grants in the current company.</summary>
        public IEnvelope GET_SEC_DETAILS()
        {
            return SqlHelper.Query("GL_GROUPACCESS", "SELECT * FROM GL_GROUPACCESS WHERE GA_CO_CODE = @0 ORDER BY GA_UG_CODE, GA_KIND, GA_CODE",
                UXUtilities.CompanyCode);
        }

        public IEnvelope GIGroupGetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid("GL_USERGROUP", "UG_CODE", "UG_TITLE", PageIndex, PageSize, Code, Title);
        }

        /// <summary>The groups.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return GetUserGroup();
        }

        public int UserDelete(string code)
        {
            return SqlHelper.Execute("DELETE FROM GL_USER WHERE USR_ID = @0", code);
        }

        /// <summary>Writes the envelope's users (GL_USER rows) as new rows.</summary>
        public int ReInsert(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_USER", _envelope);
        }

        /// <summary>Sets the user's current year and period.</summary>
        public int UpdateUser(string user, string year, int period)
        {
            return SqlHelper.Execute("UPDATE GL_USER SET USR_CURR_YEAR = @1, USR_CURR_PER = @2 WHERE USR_ID = @0", user, year, period);
        }

        /// <summary>The users of group Code.</summary>
        public IEnvelope UserSetupSelectAll(string Code)
        {
            return Users(" WHERE USR_UG_CODE = @0", Code);
        }

        public IEnvelope GetGLReportUsert()
        {
            return Users("");
        }

        public IEnvelope UserSetupSelect()
        {
            return Users("");
        }

        /// <summary>Writes each user's given columns over the user with the same USR_ID.</summary>
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_USER", _envelope, "USR_ID");
        }

        /// <summary>The current company's department Code.</summary>
        public IEnvelope GetDepartment(string Code)
        {
            return new Department_DL().GetDeptByCode(null, Code);
        }

        public IEnvelope GetUserGroup()
        {
            return SqlHelper.Query("GL_USERGROUP", "SELECT * FROM GL_USERGROUP ORDER BY UG_CODE");
        }

        public IEnvelope GetDesignation(string Code)
        {
            return new Designation_DL().GetDesgByCode(Code);
        }

        /// <summary>User Code with its group's title, department and designation.</summary>
        public IEnvelope GetEmployee(string Code)
        {
            return Users(" WHERE USR_ID = @0", Code);
        }

        /// <summary>The calendar years of the user's company.</summary>
        public IEnvelope GetYear(string GridSelectedUser)
        {
            return SqlHelper.Query("GL_CALENDAR", "SELECT GL_CALENDAR.* FROM GL_CALENDAR JOIN GL_USER ON CAL_CO_CODE = USR_CO_CODE WHERE USR_ID = @0 "
                + "ORDER BY CAL_CODE", GridSelectedUser);
        }

        public IEnvelope GetPeriod(string GridSelectedUser, string year)
        {
            return Periods(" AND CP_YEAR = @1", GridSelectedUser, year);
        }

        /// <summary>The current company's periods of the current year.</summary>
        public IEnvelope GLPeriod()
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 ORDER BY CP_PER",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year);
        }

        /// <summary>A page of the program's windows whose id and text hold the filters.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid("GL_WINDOW", "WIN_ID", "WIN_TEXT", PageIndex, PageSize, Code, Title);
        }

        /// <summary>The users of the current company.</summary>
        public IEnvelope GetAllwedUser()
        {
            return Users(" WHERE USR_CO_CODE = @0", UXUtilities.CompanyCode);
        }

        /// <summary>The periods of the user's current year.</summary>
        public IEnvelope GetFilterGLPer(string User_ID)
        {
            return Periods(" AND CP_YEAR = USR_CURR_YEAR", User_ID);
        }

        public IEnvelope GIUserGetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid("GL_USER", "USR_ID", "USR_NAME", PageIndex, PageSize, Code, Title);
        }

        /// <summary>How many windows show this text.</summary>
        public int CountWindow(string windowText)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_WINDOW WHERE WIN_TEXT = @0", windowText));
        }

        public IEnvelope GetWindowId(string windowText)
        {
            return SqlHelper.Query("GL_WINDOW", "SELECT WIN_ID FROM GL_WINDOW WHERE WIN_TEXT = @0", windowText);
        }

        public IEnvelope GetSECCOA_Code() { return Codes(SecCoa); }
        public IEnvelope GetCOA_Code() { return Codes(Coa); }
        public IEnvelope GetCC_Code() { return Codes(Cc); }
        public IEnvelope GetANA1_CODE() { return Codes(Ana(1)); }
        public IEnvelope GetANA2_CODE() { return Codes(Ana(2)); }
        public IEnvelope GetANA3_CODE() { return Codes(Ana(3)); }
        public IEnvelope GetANA4_CODE() { return Codes(Ana(4)); }
        public IEnvelope GetANA5_CODE() { return Codes(Ana(5)); }
        public IEnvelope GetSUPPLIER_Code() { return Codes(Supplier); }
        public IEnvelope GetPRODUCT_Code() { return Codes(Product); }
        public IEnvelope GetBANK_Code() { return Codes(Bank); }

        public IEnvelope Record_GetSECCOA_Code(string UG_CODE) { return Codes(SecCoa, UG_CODE); }
        public IEnvelope Record_GetCOA_Code(string UG_CODE) { return Codes(Coa, UG_CODE); }
        public IEnvelope Record_GetCC_Code(string UG_CODE) { return Codes(Cc, UG_CODE); }
        public IEnvelope Record_GetANA1_CODE(string UG_CODE) { return Codes(Ana(1), UG_CODE); }
        public IEnvelope Record_GetANA2_CODE(string UG_CODE) { return Codes(Ana(2), UG_CODE); }
        public IEnvelope Record_GetANA3_CODE(string UG_CODE) { return Codes(Ana(3), UG_CODE); }
        public IEnvelope Record_GetANA4_CODE(string UG_CODE) { return Codes(Ana(4), UG_CODE); }
        public IEnvelope Record_GetANA5_CODE(string UG_CODE) { return Codes(Ana(5), UG_CODE); }
        public IEnvelope Record_GetSUPPLIER_Code(string UG_CODE) { return Codes(Supplier, UG_CODE); }
        public IEnvelope Record_GetPRODUCT_Code(string UG_CODE) { return Codes(Product, UG_CODE); }
        public IEnvelope Record_GetBANK_Code(string UG_CODE) { return Codes(Bank, UG_CODE); }

        public int Create_SecCOA(IEnvelope _envelope) { return Grant(SecCoa, _envelope); }
        public int Create_COA(IEnvelope _envelope) { return Grant(Coa, _envelope); }
        public int Create_CC(IEnvelope _envelope) { return Grant(Cc, _envelope); }
        public int Create_Ana1(IEnvelope _envelope) { return Grant(Ana(1), _envelope); }
        public int Create_Ana2(IEnvelope _envelope) { return Grant(Ana(2), _envelope); }
        public int Create_Ana3(IEnvelope _envelope) { return Grant(Ana(3), _envelope); }
        public int Create_Ana4(IEnvelope _envelope) { return Grant(Ana(4), _envelope); }
        public int Create_Ana5(IEnvelope _envelope) { return Grant(Ana(5), _envelope); }
        public int Create_Supplier(IEnvelope _envelope) { return Grant(Supplier, _envelope); }
        public int Create_Bank(IEnvelope _envelope) { return Grant(Bank, _envelope); }
    }
}
