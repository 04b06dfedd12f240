/*
 * Declares an empty IBLChangeCompany and IDBChangeCompany, whose reads and update pass data as
 * IEnvelope values or a company-code string.
 */
namespace iSherp_Core.GL
{
    public interface IBLChangeCompany { }

    public interface IDBChangeCompany
    {
        /// <summary>
        /// GetData is overloaded: one form takes an envelope, the other takes no argument.
        /// </summary>
        IEnvelope GetData(IEnvelope _envelope);
        IEnvelope GetData();
        int Update(IEnvelope _envelope);
        IEnvelope GetCoNameByCode(string co_code);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GetAllData();
        IEnvelope SelectByID(IEnvelope _envelope);
    }
}
