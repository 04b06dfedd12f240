/*
 * Tax certificate report queries: each takes a search expression with a matching object array and
 * returns the rows in an envelope.
 */
namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLAP_TaxCertificate42 { }

    public interface IDBAP_TaxCertificate42
    {
        IEnvelope NestedQueryTax(string SearchExpression, object[] objList);
        IEnvelope TaxCrtRpt(string SearchExpression, object[] objList);
    }
}
