using iSherp_Core;
using syveVia_01;

namespace GLDataLayer.AP
{
    /// <summary>
    /// A payables list of codes kept per company: for prefix P, columns P_CO_CODE, P_CODE and
    /// P_TITLE. Deletes and grids work on the current company.
    /// </summary>
    public abstract class CodeTable
    {
        readonly string table, pre;

        protected CodeTable(string table, string prefix)
        {
            this.table = table;
            pre = prefix;
        }

        /// <summary>The rows of table that belong to company co, by code.</summary>
        public static Envelope List(string table, string pre, string co)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + " WHERE " + pre + "CO_CODE = @0 ORDER BY " + pre + "CODE", co);
        }

        protected Envelope All(string co)
        {
            return List(table, pre, co);
        }

        protected Envelope One(string co, string code)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + " WHERE " + pre + "CO_CODE = @0 AND " + pre + "CODE = @1", co, code);
        }

        protected Envelope ById(object data)
        {
            return SqlHelper.Find(table, data, pre + "CO_CODE", pre + "CODE");
        }

        /// <summary>A page of the current company's rows whose code and title hold the filters.</summary>
        protected Envelope Grid(int page, int size, string code, string title)
        {
            return SqlHelper.Page(table, "SELECT * FROM " + table + " WHERE " + pre + "CO_CODE = @0 AND instr(lower(" + pre + "CODE), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(" + pre + "TITLE, '')), lower(@2)) > 0 ORDER BY " + pre + "CODE",
                page, size, UXUtilities.CompanyCode, code ?? "", title ?? "");
        }

        protected int Add(object data)
        {
            return SqlHelper.Insert(table, data);
        }

        protected int Save(object data)
        {
            return SqlHelper.Update(table, data, pre + "CO_CODE", pre + "CODE");
        }

        protected int Remove(string code)
        {
            return SqlHelper.Execute("DELETE FROM " + table + " WHERE " + pre + "CO_CODE = @0 AND " + pre + "CODE = @1", UXUtilities.CompanyCode, code);
        }
    }
}
