/*
 * Declares an empty marker and a report interface listing voucher types for one user.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLVchrType { }

    public interface RptIDBVchrType
    {
        IEnvelope rptGetAll(string User);
    }
}
