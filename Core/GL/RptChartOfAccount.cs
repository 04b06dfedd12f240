/*
 * Declares the chart-of-account report contracts across two namespaces: the empty marker sits in
 * iSherp_Core.GL and the data interface in iSherp_Core.DAL, so callers import both.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLChartOfAccount { }
}

namespace iSherp_Core.DAL
{
    public interface RptIDBChartOfAccount
    {
        IEnvelope GetdataByStatusCOA(string rbStatusCOA);
        IEnvelope GetdataByTypeCOA(string rbTypeCOA);
        /// <summary>
        /// GetdataByTypeCOA and GetdataByAccountTypeCOA are overloaded; the wider forms take
        /// status, and for account type a nature, as well as the type.
        /// </summary>
        IEnvelope GetdataByTypeCOA(string rbTypeCOA, string rbStatusCOA);
        IEnvelope rptChartOfAccount(string SerachExpression, object[] objList);
        IEnvelope GetdataByNatureCOA(string RDCNAture);
        IEnvelope GetdataByOpenItemCOA(string RDCNAture);
        IEnvelope GetdataByAccountTypeCOA(string RDCNAture);
        IEnvelope GetdataByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAture);
        IEnvelope GetIncomeExpeseByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAtureIncome, string RDCNAtureExpense);
        IEnvelope GetdataByNatureTypStatuseCOA(string rbTypeCOA, string rbStatusCOA, string Nature);
    }
}
