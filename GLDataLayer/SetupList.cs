using iSherp_Core;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// What the setup lists share: a table of codes (prefix + CODE) with a description column,
    /// each company's own where the table has a company column (prefix + CO_CODE). Lists, look-ups,
    /// next codes and grids are of the given company, else the session's current one.
    /// </summary>
    public abstract class SetupList
    {
        protected readonly string Table, Code, Desc;
        readonly string scope;
        readonly string[] keys;

        protected SetupList(string table, string prefix, string desc, bool byCompany)
        {
            Table = table;
            Code = prefix + "CODE";
            Desc = desc;
            scope = byCompany ? prefix + "CO_CODE = @0" : "1";
            keys = byCompany ? new[] { prefix + "CO_CODE", Code } : new[] { Code };
        }

        /// <summary>The company's rows (select's columns from the table, @0 the company) where cond holds over arg (@1).</summary>
        protected Envelope Select(string co, string cond, object arg = null, string select = "SELECT *")
        {
            return SqlHelper.Query(Table, select + " FROM " + Table + " WHERE " + scope + cond + " ORDER BY " + Code,
                co ?? UXUtilities.CompanyCode, arg);
        }

        /// <summary>A page of the current company's rows whose code and description hold the filters; cond over arg (@3).</summary>
        protected Envelope Grid(int page, int size, string fCode, string fDesc, string cond = "", object arg = null, string from = null)
        {
            return SqlHelper.Page(Table, "SELECT * FROM " + (from ?? Table) + " WHERE " + scope + " AND instr(lower(" + Code + "), lower(@1)) > 0 AND instr(lower(IFNULL("
                + Desc + ", '')), lower(@2)) > 0" + cond + " ORDER BY " + Code, page, size, UXUtilities.CompanyCode, fCode ?? "", fDesc ?? "", arg);
        }

        public Envelope ByCode(string code, string co = null)
        {
            return Select(co, " AND " + Code + " = @1", code);
        }

        protected int DeleteCode(string code, string co = null)
        {
            return SqlHelper.Execute("DELETE FROM " + Table + " WHERE " + scope + " AND " + Code + " = @1", co ?? UXUtilities.CompanyCode, code);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert(Table, _envelope);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update(Table, _envelope, keys);
        }

        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete(Table, _envelope, keys);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find(Table, _envelope, keys);
        }

        /// <summary>The current company's rows.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Select(null, "");
        }

        public IEnvelope rptGetAll()
        {
            return Select(null, "");
        }

        public IEnvelope GridPopulation(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        /// <summary>The current company's next free code.</summary>
        public string GetMaxCode()
        {
            return SqlHelper.NextCode(Table, Code, "", scope, UXUtilities.CompanyCode);
        }
    }
}
