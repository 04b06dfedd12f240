/*
 * Lives in syveVia_Core.GL, not iSherp_Core.GL, so callers need that namespace. Its members take
 * no arguments except the user-id lookup.
 */
namespace syveVia_Core.GL
{
    public interface IBLChangeYear { }

    public interface IDBChangeYear
    {
        IEnvelope GetAllUsers();
        IEnvelope GetCalYear();
        IEnvelope GetCurrentCalendPerByUsr(string Usrid);
        IEnvelope GetCalPeriod();
        IEnvelope GetFiscalYear();
    }
}
