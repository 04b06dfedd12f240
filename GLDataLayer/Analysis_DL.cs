/*
 * Reads and writes the codes of five parallel analysis tables through one base class. Each
 * subclass passes its number to the base constructor, which builds the table and column names
 * once. Every statement then splices those names into the SQL text and passes the values as @n
 * parameters. Delete, ByCode, GetMaxCode and the grid page filter on the session's company code,
 * read at call time. All takes the company as an argument instead, which lets the report path of
 * analysis 1 read any company's codes.
 */
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// The current company's codes of one of the five analyses: table GL_ANALYSISn, columns
    /// ANAn_CO_CODE, ANAn_CODE, ANAn_DESC.
    /// </summary>
    public abstract class Analysis_DL
    {
        /// <summary>
        /// Set only in the constructor. These are the only identifiers concatenated into the SQL
        /// text, since table and column names cannot be bound as parameters.
        /// </summary>
        readonly string table, co, code, desc;

        protected Analysis_DL(int number)
        {
            // For number 3 this gives GL_ANALYSIS3, ANA3_CO_CODE, ANA3_CODE and ANA3_DESC.
            table = "GL_ANALYSIS" + number;
            co = "ANA" + number + "_CO_CODE";
            code = "ANA" + number + "_CODE";
            desc = "ANA" + number + "_DESC";
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert(table, _envelope);
        }

        public int Update(IEnvelope _envelope)
        {
            // The company and code columns are passed as the key that picks the row to update, so
            // the envelope needs values for both.
            return SqlHelper.Update(table, _envelope, co, code);
        }

        protected int Delete(string Code)
        {
            return SqlHelper.Execute("DELETE FROM " + table + " WHERE " + co + " = @0 AND " + code + " = @1", UXUtilities.CompanyCode, Code);
        }

        protected IEnvelope All(string coCode)
        {
            // The company comes from the caller rather than the session, so GetAllAnalysisN and
            // GetRptData can share this query.
            return SqlHelper.Query(table, "SELECT * FROM " + table + " WHERE " + co + " = @0 ORDER BY " + code, coCode);
        }

        protected IEnvelope ByCode(string Code)
        {
            return SqlHelper.Query(table, "SELECT * FROM " + table + " WHERE " + co + " = @0 AND " + code + " = @1", UXUtilities.CompanyCode, Code);
        }

        /// <summary>The next free code: the highest numeric code plus one.</summary>
        public string GetMaxCode()
        {
            // The company condition makes each company number its codes separately.
            return SqlHelper.NextCode(table, code, "", co + " = @0", UXUtilities.CompanyCode);
        }

        /// <summary>A page of the codes whose code and description hold the filters.</summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            // In SQLite, instr with an empty needle returns 1, so a null or empty filter matches
            // every row. IFNULL stops rows with no description from failing the description test.
            // Lowering both sides makes the match ignore case.
            return SqlHelper.Page(table, "SELECT * FROM " + table + " WHERE " + co + " = @0 AND instr(lower(" + code + "), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(" + desc + ", '')), lower(@2)) > 0 ORDER BY " + code,
                _Pageindex, _pagesize, UXUtilities.CompanyCode, FilterCode ?? "", FilterDesc ?? "");
        }
    }

    /// <summary>
    /// The five subclasses differ only in the number they pass and the interface they answer to.
    /// </summary>
    public class Analysis1_DL : Analysis_DL, IDBAnalysis1
    {
        public Analysis1_DL() : base(1) { }
        public int DeleteAnalysis1(string Analysis1) { return Delete(Analysis1); }
        public IEnvelope GetallAnalysis1() { return All(UXUtilities.CompanyCode); }
        public IEnvelope GetAnaly1ByCode(string analy1_code) { return ByCode(analy1_code); }
        public IEnvelope GetRptData(string CompanyCode) { return All(CompanyCode); }

        /// <summary>The current company and site's parameters.</summary>
        public IEnvelope GetParameters()
        {
            // Parameters are keyed by both the session's company and its site.
            return SqlHelper.Query("GL_PARAMETER", "SELECT * FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }
    }

    public class Analysis2_DL : Analysis_DL, IDBAnalysis2
    {
        public Analysis2_DL() : base(2) { }
        public int DeleteAnalysis2(string Analysis2) { return Delete(Analysis2); }
        public IEnvelope GetallAnalysis2() { return All(UXUtilities.CompanyCode); }
        public IEnvelope GetAnaly2ByCode(string analy2_code) { return ByCode(analy2_code); }
    }

    public class Analysis3_DL : Analysis_DL, IDBAnalysis3
    {
        public Analysis3_DL() : base(3) { }
        public int DeleteAnalysis3(string Analysis3) { return Delete(Analysis3); }
        public IEnvelope GetallAnalysis3() { return All(UXUtilities.CompanyCode); }
        public IEnvelope GetAnaly3ByCode(string analy3_code) { return ByCode(analy3_code); }
    }

    public class Analysis4_DL : Analysis_DL, IDBAnalysis4
    {
        public Analysis4_DL() : base(4) { }
        public int DeleteAnalysis4(string Analysis4) { return Delete(Analysis4); }
        public IEnvelope GetallAnalysis4() { return All(UXUtilities.CompanyCode); }
        public IEnvelope GetAnaly4ByCode(string analy4_code) { return ByCode(analy4_code); }
    }

    public class Analysis5_DL : Analysis_DL, IDBAnalysis5
    {
        public Analysis5_DL() : base(5) { }
        public int DeleteAnalysis5(string Analysis5) { return Delete(Analysis5); }
        public IEnvelope GetallAnalysis5() { return All(UXUtilities.CompanyCode); }
        public IEnvelope GetAnaly5ByCode(string analy5_code) { return ByCode(analy5_code); }
    }
}
