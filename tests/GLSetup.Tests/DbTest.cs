using System;
using System.Data;
using System.IO;
using GLDataLayer;
using iSherp_Core;
using syveVia_01;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GLSetup.Tests
{
    /// <summary>Each test runs on a fresh database file, as company 01, site 01, year 2026, period 1.</summary>
    public abstract class DbTest
    {
        protected DbTest()
        {
            SqlHelper.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), "gl-test-" + Guid.NewGuid() + ".db");
            UXUtilities.CompanyCode = "01";
            UXUtilities.SiteCode = "01";
            UXUtilities.Curr_Year = "2026";
            UXUtilities.Curr_Per = 1;
        }

        /// <summary>An envelope whose master is a table of the named columns, values given row after row.</summary>
        protected static Envelope Env(string columns, params object[] values)
        {
            DataTable dt = new DataTable();
            foreach (string c in columns.Split(','))
                dt.Columns.Add(c.Trim(), typeof(object));
            for (int i = 0; i < values.Length; i += dt.Columns.Count)
                dt.Rows.Add(new ArraySegment<object>(values, i, dt.Columns.Count).ToArray());
            Envelope env = new Envelope();
            env.SetMaster(dt);
            return env;
        }

        protected static DataTable Rows(IEnvelope env)
        {
            return SqlHelper.Rows(env);
        }
    }
}
