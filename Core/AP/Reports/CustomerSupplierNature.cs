/*
 * Customer and supplier nature setup and its reports: lookups by code, a paged voucher-type grid,
 * delete by code, and two envelope writers, CreateDRCR and SaveDRCR.
 */
namespace iSherp_Core.AP.Reports.Setup_Reports
{
    public interface IBLCustomerSupplierNature { }

    public interface IDBCustomerSupplierNature
    {
        IEnvelope SearchbyCode(string Code);
        IEnvelope RptKnockOff(string SearchExpression, object[] objList);
        IEnvelope GridPopulationResultVoucherType(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc);
        int Deleterecord(string Code);
        IEnvelope rptGet();
        IEnvelope VTSelectAll(string Code);
        int CreateDRCR(IEnvelope _envelope);
        int SaveDRCR(IEnvelope _envelope);
    }
}
