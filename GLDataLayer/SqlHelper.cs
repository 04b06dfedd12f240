using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using iSherp_Core;
using Microsoft.Data.Sqlite;

namespace GLDataLayer
{
    /// <summary>
    /// The data layer's one SQL helper. In every statement @0, @1, … stand for args[0], args[1], ….
    /// A query gives an Envelope whose master is a DataSet holding one DataTable named after the
    /// main table; a write gives the rows affected.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>The database: a SQLite file, GL.db in the working folder unless set.</summary>
        public static string ConnectionString { get; set; } = "Data Source=GL.db";

        static readonly HashSet<string> created = new HashSet<string>();
        [ThreadStatic] static SqliteConnection txConnection;
        [ThreadStatic] static SqliteTransaction transaction;

        /// <summary>Opens a connection; the first one to a database creates its tables from Schema.sql.</summary>
        static SqliteConnection Open()
        {
            SqliteConnection con = new SqliteConnection(ConnectionString);
            con.Open();
            lock (created)
            {
                if (!created.Contains(ConnectionString))
                {
                    using (Stream s = typeof(SqlHelper).Assembly.GetManifestResourceStream("GLDataLayer.Schema.sql"))
                    using (SqliteCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = new StreamReader(s).ReadToEnd();
                        cmd.ExecuteNonQuery();
                    }
                    created.Add(ConnectionString);
                }
            }
            return con;
        }

        static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> body)
        {
            SqliteConnection con = txConnection ?? Open();
            try
            {
                using (SqliteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Transaction = transaction;
                    for (int i = 0; args != null && i < args.Length; i++)
                        cmd.Parameters.AddWithValue("@" + i, args[i] is decimal d ? (double)d : args[i] ?? DBNull.Value);
                    return body(cmd);
                }
            }
            finally
            {
                if (txConnection == null) con.Dispose();
            }
        }

        /// <summary>Runs body's writes in one transaction: all of them stand, or none.</summary>
        public static int Transaction(Func<int> body)
        {
            if (txConnection != null) return body();
            txConnection = Open();
            transaction = txConnection.BeginTransaction();
            try
            {
                int n = body();
                transaction.Commit();
                return n;
            }
            finally
            {
                transaction.Dispose();
                txConnection.Dispose();
                transaction = null;
                txConnection = null;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public static object Scalar(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteScalar());
        }

        public static Envelope Query(string table, string sql, params object[] args)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Run(sql, args, cmd =>
            {
                using (SqliteDataReader r = cmd.ExecuteReader())
                    return Load(r, table);
            }));
            Envelope env = new Envelope();
            env.SetMaster(ds);
            return env;
        }

        /// <summary>A zero-based page of the query: master the page, detail the count of all its rows.</summary>
        public static Envelope Page(string table, string sql, int pageIndex, int pageSize, params object[] args)
        {
            int n = args.Length;
            Envelope env = Query(table, sql + " LIMIT @" + n + " OFFSET @" + (n + 1), args.Concat(new object[] { pageSize, pageIndex * pageSize }).ToArray());
            env.SetDetail(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM (" + sql + ")", args)));
            return env;
        }

        /// <summary>Adds " WHERE searchExpression" when one is given (reports and look-ups).</summary>
        public static string Where(string searchExpression)
        {
            return string.IsNullOrEmpty(searchExpression) ? "" : " WHERE " + searchExpression;
        }

        /// <summary>The rows an envelope, DataSet or DataTable carries (an envelope's master).</summary>
        public static DataTable Rows(object data)
        {
            if (data is IEnvelope env) data = env.GetMaster();
            if (data is DataSet ds) return ds.Tables[0];
            return (DataTable)data;
        }

        /// <summary>Writes each row into table, with the columns that both have.</summary>
        public static int Insert(string table, object data)
        {
            DataTable dt = Rows(data);
            string[] cols = Columns(table, dt);
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", cols) + ") VALUES ("
                + string.Join(", ", cols.Select((c, i) => "@" + i)) + ")";
            return Each(dt, row => Execute(sql, cols.Select(c => row[c]).ToArray()));
        }

        /// <summary>Writes each row over the one with the same keys: the other shared columns change.</summary>
        public static int Update(string table, object data, params string[] keys)
        {
            DataTable dt = Rows(data);
            string[] cols = Columns(table, dt).Except(keys).ToArray();
            string sql = "UPDATE " + table + " SET " + string.Join(", ", cols.Select((c, i) => c + " = @" + i))
                + " WHERE " + Match(keys, cols.Length);
            return Each(dt, row => Execute(sql, cols.Concat(keys).Select(c => row[c]).ToArray()));
        }

        /// <summary>Deletes the rows whose keys match a row of data.</summary>
        public static int Delete(string table, object data, params string[] keys)
        {
            DataTable dt = Rows(data);
            return Each(dt, row => Execute("DELETE FROM " + table + " WHERE " + Match(keys, 0), keys.Select(c => row[c]).ToArray()));
        }

        /// <summary>The rows of table whose keys match the first row of data.</summary>
        public static Envelope Find(string table, object data, params string[] keys)
        {
            DataRow row = Rows(data).Rows[0];
            return Query(table, "SELECT * FROM " + table + " WHERE " + Match(keys, 0), keys.Select(c => row[c]).ToArray());
        }

        /// <summary>
        /// The next free code of column among the codes that start with prefix (and meet the
        /// condition where, over args): the highest numeric rest plus one, as wide as the widest.
        /// </summary>
        public static string NextCode(string table, string column, string prefix, string where, params object[] args)
        {
            prefix = prefix ?? "";
            int n = args.Length;
            string sql = "SELECT " + column + " FROM " + table + " WHERE substr(" + column + ", 1, length(@" + n + ")) = @" + n
                + (string.IsNullOrEmpty(where) ? "" : " AND " + where);
            long max = 0;
            int width = 1;
            foreach (DataRow r in Rows(Query(table, sql, args.Concat(new object[] { prefix }).ToArray())).Rows)
            {
                string rest = r[0].ToString().Substring(prefix.Length);
                if (rest.Length > 0 && rest.All(char.IsDigit))
                {
                    max = Math.Max(max, long.Parse(rest));
                    width = Math.Max(width, rest.Length);
                }
            }
            return prefix + (max + 1).ToString().PadLeft(width, '0');
        }

        static string Match(string[] keys, int first)
        {
            return string.Join(" AND ", keys.Select((k, i) => k + " = @" + (first + i)));
        }

        static int Each(DataTable dt, Func<DataRow, int> write)
        {
            return Transaction(() => dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Sum(write));
        }

        static string[] Columns(string table, DataTable dt)
        {
            HashSet<string> have = new HashSet<string>(Rows(Query(table, "SELECT name FROM pragma_table_info(@0)", table))
                .Rows.Cast<DataRow>().Select(r => (string)r[0]), StringComparer.OrdinalIgnoreCase);
            return dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(have.Contains).ToArray();
        }

        static DataTable Load(SqliteDataReader r, string table)
        {
            DataTable dt = new DataTable(table);
            DataTable schema = r.GetSchemaTable();
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] v = new object[r.FieldCount];
                r.GetValues(v);
                rows.Add(v);
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                string decl = (schema.Rows[i]["DataTypeName"] as string ?? "").ToUpperInvariant();
                List<object> values = rows.Select(v => v[i]).Where(v => v != DBNull.Value).ToList();
                Type t = decl.Contains("INT") ? typeof(long)
                    : decl.Contains("DATE") || decl.Contains("TIME") ? typeof(DateTime)
                    : decl.Contains("NUM") || decl.Contains("DEC") || decl.Contains("REAL") ? typeof(decimal)
                    : decl.Contains("TEXT") || decl.Contains("CHAR") ? typeof(string)
                    : values.Count == 0 || values.Any(v => v is string) ? typeof(string)
                    : values.All(v => v is long) ? typeof(long) : typeof(decimal);
                string name = r.GetName(i);
                while (dt.Columns.Contains(name)) name += "1";
                dt.Columns.Add(name, t);
            }
            foreach (object[] v in rows)
                dt.Rows.Add(v.Select((x, i) => x == DBNull.Value ? x
                    : dt.Columns[i].DataType == typeof(DateTime) && x is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture)
                    : Convert.ChangeType(x, dt.Columns[i].DataType, CultureInfo.InvariantCulture)).ToArray());
            return dt;
        }
    }
}
