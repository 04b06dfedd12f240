/*
 * Declares an empty marker and a data interface looking up voucher types by code.
 */
namespace iSherp_Core.GL
{
    public interface IBLVoucherType { }

    public interface IDBVoucherType
    {
        IEnvelope GetAllVoucherTypeById(string Code);
    }
}
