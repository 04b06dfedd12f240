/*
 * Declares an empty marker and IDBProtecacc. It covers voucher-type user checks, deletes, envelope
 * writes, authority lists, and protected-account reads and resets keyed by voucher type and
 * company.
 */
namespace iSherp_Core.GL
{
    public interface IBLProtecacc { }

    public interface IDBProtecacc
    {
        bool IfVchrtypUserExist(string vchrCode);
        bool CheckIfVoucherExist(string vchrCode);
        int DeleteByCode(string Code);
        int DeleteByVTUCode(string Code);
        int Update(IEnvelope _envelope);
        IEnvelope GetAllProtecAccUser();
        IEnvelope GetAllProtecAccUserById(string Code);
        int Create(IEnvelope _envelope);
        IEnvelope GetAllAuthorityUser();
        IEnvelope GetProtecAccountsByVchrTyp(string vchrtype, string cocode);
        int CreatePotectAccount(IEnvelope _envelope);
        /// <summary>
        /// DeleteThenInsert and DltThnInsrtAuthorities both take a voucher type and company code.
        /// </summary>
        int DeleteThenInsert(string vchrtype, string cocode);
        int DltThnInsrtAuthorities(string vchrtype, string cocode);
        int CreateUserAuthorities(IEnvelope _envelope);
    }
}
