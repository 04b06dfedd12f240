/*
 * Builds the chart of accounts' report lists by filtering accounts on type, status, nature, open
 * item and account type. Each filter method hands a condition and its values to Rpt, which puts
 * ChartOfAccount.Co first and lets ChartOfAccount.Accounts run the query. rptChartOfAccount
 * instead passes a free search expression to ChartOfAccount.Search.
 */
using iSherp_Core;
using iSherp_Core.DAL;

namespace GLDataLayer
{
    /// <summary>The chart of accounts' reports over the current company's accounts.</summary>
    public class RptChartOfAccount : RptIDBChartOfAccount
    {
        static IEnvelope Rpt(string where, params object[] values)
        {
            object[] args = new object[values.Length + 1];
            args[0] = ChartOfAccount.Co;
            // Copying from index 1 is what moves each value one place after the company.
            values.CopyTo(args, 1);
            return ChartOfAccount.Accounts("COA_CO_CODE = @0 AND " + where, args);
        }

        public IEnvelope GetdataByStatusCOA(string rbStatusCOA)
        {
            return Rpt("COA_STATUS = @1", rbStatusCOA);
        }

        public IEnvelope GetdataByTypeCOA(string rbTypeCOA)
        {
            return Rpt("COA_TYPE = @1", rbTypeCOA);
        }

        public IEnvelope GetdataByTypeCOA(string rbTypeCOA, string rbStatusCOA)
        {
            return Rpt("COA_TYPE = @1 AND COA_STATUS = @2", rbTypeCOA, rbStatusCOA);
        }

        public IEnvelope rptChartOfAccount(string SerachExpression, object[] objList)
        {
            return ChartOfAccount.Search("GL_COA", "SELECT * FROM GL_COA", "COA_CO_CODE", ChartOfAccount.Co, SerachExpression, objList);
        }

        public IEnvelope GetdataByNatureCOA(string RDCNAture)
        {
            return Rpt("COA_NATURE = @1", RDCNAture);
        }

        public IEnvelope GetdataByOpenItemCOA(string RDCNAture)
        {
            return Rpt("COA_OPEN_ITEM = @1", RDCNAture);
        }

        public IEnvelope GetdataByAccountTypeCOA(string RDCNAture)
        {
            return Rpt("COA_ACC_TYPE = @1", RDCNAture);
        }

        public IEnvelope GetdataByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAture)
        {
            return Rpt("COA_TYPE = @1 AND COA_STATUS = @2 AND COA_ACC_TYPE = @3", rbTypeCOA, rbStatusCOA, RDCNAture);
        }

        public IEnvelope GetIncomeExpeseByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAtureIncome, string RDCNAtureExpense)
        {
            // Both natures are matched through IN, so one call returns the accounts of either
            // nature.
            return Rpt("COA_TYPE = @1 AND COA_STATUS = @2 AND COA_NATURE IN (@3, @4)", rbTypeCOA, rbStatusCOA, RDCNAtureIncome, RDCNAtureExpense);
        }

        public IEnvelope GetdataByNatureTypStatuseCOA(string rbTypeCOA, string rbStatusCOA, string Nature)
        {
            return Rpt("COA_TYPE = @1 AND COA_STATUS = @2 AND COA_NATURE = @3", rbTypeCOA, rbStatusCOA, Nature);
        }
    }
}
