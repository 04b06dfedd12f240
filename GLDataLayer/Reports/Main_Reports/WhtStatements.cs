/*
 * Each concrete class fixes one or two payment sections through the base constructor and forwards
 * to one of two queries over ApReport.Wht. Statement lists the deductions under an optional second
 * filter and can drop zero-tax rows, while Annual totals them per year, party and tax. Both
 * restrict rows with Of, which must run on the same Report before Cond. That order gives the
 * sections the numbers after the company, and the search values are then renumbered after the
 * sections.
 */
using System.Linq;
using iSherp_Core.GL.Reports.Main_Reports;

namespace GLDataLayer.Reports.Main_Reports
{
    /// <summary>
    /// A withholding-tax statement: the current company's deductions (ApReport.Wht, the cheques'
    /// GL_CHQWHT rows) under the payment sections (PS_SECTION of the tax) that its number names.
    /// </summary>
    public abstract class WhtStatement
    {
        /// <summary>
        /// The PS_SECTION values this statement covers, set once by the subclass constructor.
        /// </summary>
        readonly string[] sections;

        protected WhtStatement(params string[] sections)
        {
            this.sections = sections;
        }

        string Of(Report r)
        {
            // Each section goes in as its own parameter, so a value such as "50(3A)" needs no
            // quoting. For the 50(3) statement this reads "PS_SECTION IN (@1, @2)", after the
            // company at @0.
            return "PS_SECTION IN (" + string.Join(", ", sections.Select(s => r.Param(s))) + ")";
        }

        /// <summary>The deductions that both pairs pick; those of no tax only when includeZero.</summary>
        protected iSherp_Core.IEnvelope Statement(string exp, object[] list, string whtExp, object[] whtList, bool includeZero)
        {
            Report r = new Report();
            // With one section, the company is @0, the section is @1 and exp's @0 becomes @2;
            // whtExp's values follow exp's, and a null whtExp gives "1". includeZero is bound as a
            // value: when it holds, every row passes, and otherwise only rows with a non-zero
            // CQW_AMOUNT pass.
            return r.Query("GL_CHQWHT", "SELECT * FROM " + ApReport.Wht + " WHERE " + Of(r) + " AND " + r.Cond(exp, list) + " AND " + r.Cond(whtExp, whtList)
                + " AND (" + r.Param(includeZero) + " OR CQW_AMOUNT <> 0) ORDER BY CHQ_DT, CQW_SUPP_CODE");
        }

        /// <summary>Per year, party and tax, the taxable amount and the tax of the deductions picked.</summary>
        protected syveVia_Core.IEnvelope Annual(string exp, object[] list)
        {
            Report r = new Report();
            // CS_TITLE and WT_DESC are not grouped, so SQLite takes them from one row of each
            // group.
            return r.Query("GL_CHQWHT", "SELECT CQW_YEAR, CQW_SUPP_CODE, CS_TITLE, CQW_WHT_CODE, WT_DESC, TOTAL(CQW_TAXABLE_AMT) AS CQW_TAXABLE_AMT, "
                + "TOTAL(CQW_AMOUNT) AS CQW_AMOUNT FROM " + ApReport.Wht + " WHERE " + Of(r) + " AND " + r.Cond(exp, list)
                + " GROUP BY CQW_YEAR, CQW_SUPP_CODE, CQW_WHT_CODE ORDER BY CQW_YEAR, CQW_SUPP_CODE, CQW_WHT_CODE");
        }
    }

    public class RptAnnualStatement_141_DL : WhtStatement, syveVia_Core.GL.Reports.Main_Reports.IDBAnnualStatement_141
    {
        /// <summary>
        /// The annual statements use only Annual, which has no second filter and no zero-tax
        /// switch.
        /// </summary>
        public RptAnnualStatement_141_DL() : base("141") { }

        public syveVia_Core.IEnvelope GetAnnualStatement_141(string SearchExp, object[] ledObjList)
        {
            return Annual(SearchExp, ledObjList);
        }
    }

    public class RptAnnualStatement_142_DL : WhtStatement, syveVia_Core.GL.Reports.Main_Reports.IDBAnnualStatement_142
    {
        public RptAnnualStatement_142_DL() : base("142") { }

        public syveVia_Core.IEnvelope GetAnnualStatement_142(string SearchExp, object[] ledObjList)
        {
            return Annual(SearchExp, ledObjList);
        }
    }

    public class RptAnnualStatement_143_DL : WhtStatement, syveVia_Core.GL.Reports.Main_Reports.IDBAnnualStatement_143
    {
        public RptAnnualStatement_143_DL() : base("143") { }

        public syveVia_Core.IEnvelope GetAnnualStatement_143(string SearchExp, object[] ledObjList)
        {
            return Annual(SearchExp, ledObjList);
        }
    }

    public class RptStatement50_3__3A__DL : WhtStatement, IDBStatement50_3__3A_
    {
        public RptStatement50_3__3A__DL() : base("50(3)", "50(3A)") { }

        public iSherp_Core.IEnvelope GetStatement(string SearchExp, object[] ledObjList)
        {
            // With no second filter and zero-tax rows kept, every 50(3) and 50(3A) deduction that
            // the search picks is listed.
            return Statement(SearchExp, ledObjList, null, null, true);
        }
    }

    public class RptStatement_152_DL : WhtStatement, IDBStatement_152
    {
        public RptStatement_152_DL() : base("152") { }

        public iSherp_Core.IEnvelope GetStatement_152(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            return Statement(SearchExp, ledObjList, WHTExp, WHTObjList, chkbxIncldZero);
        }
    }

    public class RptStatement_153_DL : WhtStatement, IDBStatement_153
    {
        public RptStatement_153_DL() : base("153") { }

        public iSherp_Core.IEnvelope GetStatement_153(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            return Statement(SearchExp, ledObjList, WHTExp, WHTObjList, chkbxIncldZero);
        }
    }

    public class RptStatement_155_DL : WhtStatement, IDBStatement_155
    {
        public RptStatement_155_DL() : base("155") { }

        public iSherp_Core.IEnvelope GetStatement_155(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            return Statement(SearchExp, ledObjList, WHTExp, WHTObjList, chkbxIncldZero);
        }
    }

    public class RptStatement_233_DL : WhtStatement, IDBStatement_233
    {
        public RptStatement_233_DL() : base("233") { }

        public iSherp_Core.IEnvelope GetStatement_233(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            return Statement(SearchExp, ledObjList, WHTExp, WHTObjList, chkbxIncldZero);
        }
    }
}
