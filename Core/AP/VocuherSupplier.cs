/*
 * Supplier voucher access: header and detail rows are created, updated and deleted through
 * envelopes, and document numbers come from the C and D generators and their validators. Listings
 * and grids filter by document type.
 */
namespace iSherp_Core.AP
{
    public interface IBLVoucher { }

    public interface IDBVoucher
    {
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GET_TYPE();
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope GET_DOC();
        IEnvelope SelectAll_Listing(string doctype);
        string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no);
        string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no);
        /// <summary>
        /// Gen_no_C and Gen_no_D share one signature: doc_type, PREFIX and is_InitialOnPer as
        /// strings in that order, then an int maskinglength.
        /// </summary>
        string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength);
        string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength);
        int Create_details(IEnvelope _envelope);
        int UpdateVchrDetail(IEnvelope _envelope);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype, string DNM_TYPE);
        IEnvelope GET_DOC_MST(string doctype, string code, string customer);
        IEnvelope GET_DOC_DTL(string code, string customer);
        int Delete_MST(IEnvelope _envelope);
        IEnvelope SelectAll_Listing_CR(string doctype);
    }
}
