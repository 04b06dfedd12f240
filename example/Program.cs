using System;
using System.Data;
using GLSetup;
using iSherp_Core;
using syveVia_01;

/// <summary>
/// The README's example: plays the screens' part. It sets the database file, creates a company
/// and a calendar year with its periods, reads them back and looks a user up.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        GLDataLayer.SqlHelper.ConnectionString = "Data Source=" + (args.Length > 0 ? args[0] : "example.db");
        UXUtilities.CompanyCode = "01";
        UXUtilities.SiteCode = "01";

        Company_BL company = new Company_BL();
        if (company.Co_Code("01") == 0)
            company.Insert(Table("CO_CODE,CO_NAME", "01", "Example Trading"));

        Calendar calendar = new Calendar();
        string year = "2026";
        if (Rows(calendar.GetDataByCode(year)).Rows.Count == 0)
            calendar.Insert(Table("CAL_CO_CODE,CAL_CODE,CAL_DESC,CAL_START_DATE,CAL_END_DATE", "01", year, "Year " + year,
                new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
        Console.WriteLine("Periods made for year " + year + ": " + calendar.CreatePeriod(year, "01"));

        DataRow co = Rows(company.GetByID(Table("CO_CODE", "01"))).Rows[0];
        Console.WriteLine("Company " + co["CO_CODE"] + ": " + co["CO_NAME"]);
        foreach (DataRow per in Rows(new ChangeYear().GetCalendarPeriod()).Rows)
            Console.WriteLine("  period " + per["CP_PER"] + ": " + per["CP_DESC"]);

        // Users are written by the user setup; the example puts one in directly.
        GLDataLayer.SqlHelper.Execute("INSERT OR IGNORE INTO GL_USER (USR_ID, USR_NAME, USR_PWD) VALUES (@0, @1, @2)", "admin", "Administrator", "admin");
        DataTable user = Rows(new Login_BL().GetDataByCode("admin", "admin"));
        Console.WriteLine(user.Rows.Count == 1 ? "User admin: " + user.Rows[0]["USR_NAME"] : "User admin: not found");
    }

    static Envelope Table(string columns, params object[] values)
    {
        DataTable dt = new DataTable();
        foreach (string c in columns.Split(','))
            dt.Columns.Add(c, typeof(object));
        dt.Rows.Add(values);
        Envelope env = new Envelope();
        env.SetMaster(dt);
        return env;
    }

    static DataTable Rows(IEnvelope env)
    {
        return GLDataLayer.SqlHelper.Rows(env);
    }
}
