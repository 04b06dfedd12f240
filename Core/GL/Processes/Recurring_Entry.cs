/*
 * Declares an empty marker and an interface with one envelope-in, envelope-out SelectAll.
 */
namespace iSherp_Core.GL.Processes
{
    public interface IBL_Recurring_Entry { }

    public interface IDB_Recurring_Entry
    {
        IEnvelope SelectAll(IEnvelope _envelope);
    }
}
