using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>The install screen's tables: parameters, coins, currencies and sites.</summary>
    public class InstallParameters_DL : IDBParameters
    {
        /// <summary>Writes each company and site's parameter row, in place of the one it had.</summary>
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Delete("GL_PARAMETER", _envelope, "PAR_CO_CODE", "PAR_SITE_CODE");
                return SqlHelper.Insert("GL_PARAMETER", _envelope);
            });
        }

        public int CoinTableInsert(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_COIN", _envelope);
        }

        public int CurrRateInsert(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CURRRATE", _envelope);
        }

        public int SiteTableInsert(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_SITE", _envelope);
        }

        public int DeleteSiteRecord(IEnvelope _envelope)
        {
            return SqlHelper.Delete("GL_SITE", _envelope, "ST_CO_CODE", "ST_CODE");
        }
    }
}
