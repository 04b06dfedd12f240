/*
 * Declares an empty marker and the login data interface; GetDataByCode takes either a user id and
 * password or one code, and the script count is read as int but written as string.
 */
namespace iSherp_Core.Login
{
    public interface IBLLogin { }

    public interface IDBLogin
    {
        IEnvelope GetParameters();
        int UpdateScriptCount(string count);
        IEnvelope GetallRecords();
        int GetScriptCount();
        IEnvelope GetParaData();
        IEnvelope GetDataByCode(string strUserId, string strPwd);
        IEnvelope GetDataByCode(string Code);
        IEnvelope GetCompanyTitle(string CoCode);
        IEnvelope GetActivePeriodTitle(string Per_ID, string Active_Year);
    }
}
