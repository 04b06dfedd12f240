/*
 * Declares an empty marker and an interface with one envelope-based Update.
 */
namespace iSherp_Core.GL.Processes
{
    public interface IBL_WHT_Limit { }

    public interface IDB_WHT_Limit
    {
        int Update(IEnvelope _envelope);
    }
}
