/*
 * Declared in iSherp_Core.Settings rather than the GL namespace that its folder suggests. Its
 * members select, check child records and write through code strings and envelopes.
 */
namespace iSherp_Core.Settings
{
    public interface IBLFCRateType { }

    public interface IDBFCRateType
    {
        IEnvelope FC_Code(string FilterCode);
        int DeleteByCode(string Code);
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        /// <summary>
        /// Takes a filter code and returns an int.
        /// </summary>
        int FC_ChildRecord(string FilterCode);
        IEnvelope GetAllFcRateType();
        IEnvelope GetFcRateTypeById(string Code);
        int Create(IEnvelope _envelope);
    }
}
