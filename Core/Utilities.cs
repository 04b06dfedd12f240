using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace iSherp_Core
{
    public class Utilities
    {
        /// <summary>The caller's current company; UXUtilities.CompanyCode reads the same store.</summary>
        public static string CompanyCode { get; set; }

        /// <summary>
        /// Copies a query's rows into a DataTable named tableName, a column for each public
        /// property of the element type.
        /// </summary>
        public static DataTable LinqToDataTable<T>(IEnumerable<T> rows, string tableName)
        {
            DataTable dt = new DataTable(tableName);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo p in props)
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T row in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (PropertyInfo p in props)
                    dr[p.Name] = p.GetValue(row) ?? DBNull.Value;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}

namespace syveVia_Core
{
    /// <summary>The same static members under the name that syveVia files import.</summary>
    public class Utilities : iSherp_Core.Utilities { }
}
