/*
 * Party records support create, read, update, delete, a paged grid and a pick list, each forwarded
 * to a fresh GLDataLayer.Parties behind IDBParties. The fully qualified type name is required
 * because this class is also called Parties, so an unqualified name would resolve to itself.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLSetup
{
    public class Parties : IBLParties
    {
        #region IBLParties Members

        /// <summary>
        /// Edit maps onto the data layer's Update, Insert onto Create and Remove onto Delete.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.Delete(_envelope);
        }

        /// <summary>
        /// The paging and filter values pass through untouched and in the same order to
        /// GridPopulation.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSize, string code, string description)
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.GridPopulation(PageIndex, PageSize, code, description);
        }
        public IEnvelope getpicklist()
        {
            IDBParties _dal = new GLDataLayer.Parties();
            return _dal.getpicklist();
        }
        #endregion
    }
}
