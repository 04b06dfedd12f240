/*
 * Forwards each call, envelope included, to InstallParameters_DL through IDBParameters, making one
 * new data-layer object per call and returning its int result unchanged; no state is kept, so this
 * class imposes no order on the inserts, update and delete.
 */
using iSherp_Core;
using iSherp_Core.GL ;
using GLDataLayer;



namespace GLSetup
{
    public class Parameters_BL : IBLParameter, IBLOperations
    {
        /// <summary>
        /// Exceptions from the data layer are not caught here and reach the caller as thrown.
        /// </summary>
        public int Update(IEnvelope _envelope)
        {
            IDBParameters objDL = new InstallParameters_DL();
            return objDL.Update(_envelope);
        }

        public int CoinTableInsert(IEnvelope _envelope)
        {
            IDBParameters objDL = new InstallParameters_DL();
            return objDL.CoinTableInsert(_envelope);
        }
        public int CurrRateInsert(IEnvelope _envelope)
        {
            IDBParameters objDL = new InstallParameters_DL();
            return objDL.CurrRateInsert(_envelope);
        }
        public int SiteTableInsert(IEnvelope _envelope)
        {
            IDBParameters objDL = new InstallParameters_DL();
            return objDL.SiteTableInsert(_envelope);
        }

        public int DeleteSiteRecord(IEnvelope _envelope)
        {
            IDBParameters objDL = new InstallParameters_DL();
            return objDL.DeleteSiteRecord(_envelope);
        }
    }
}
