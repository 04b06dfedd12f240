/*
 * Declares an empty marker interface and a data interface whose one report method takes a COA
 * range, three expression/argument-array pairs and seven select flags.
 */
namespace syveVia_Core.GL.Reports.Main_Reports
{
    public interface IBLBudgetVariance { }

    public interface IDBBudgetVariance
    {
        IEnvelope RptBudgetVarianceReport(string FromCOA, string ToCOA, bool Activityonly, string SearchExpression, object[] objList,
            string PeriodExpression, object[] PerobjList, string VchrExpression, object[] VchrobjList,
            bool select1, bool select2, bool select3, bool select4, bool select5, bool select6, bool select7);
    }
}
