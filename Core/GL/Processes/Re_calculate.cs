/*
 * Declares an empty marker and IDBRe_calculate, with an envelope update, an envelope select and a
 * voucher-detail query.
 */
namespace iSherp_Core.GL.Processes
{
    public interface IBLRe_Calculate { }

    public interface IDBRe_calculate
    {
        int Update(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        /// <summary>
        /// Both range pairs take the upper bound first: perto before perfrom, and voucherto before
        /// vocuherfrom.
        /// </summary>
        IEnvelope Selectvchr_details(string vchr, int perto, int perfrom, string curr, string voucherto, string vocuherfrom, string recal_curr, string post);
    }
}
