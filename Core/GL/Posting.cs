/*
 * Declares an empty marker and IDBPosting, which selects, creates, lists voucher types and reads a
 * voucher master by id string.
 */
namespace iSherp_Core.GL
{
    public interface IBLPosting { }

    public interface IDBPosting
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        IEnvelope GetAllVoucherType();
        IEnvelope GetVoucherMaster(string vchrid);
    }
}
