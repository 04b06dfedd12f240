/*
 * Serves user, calendar-year, calendar-period and fiscal-year lookups by creating a data-layer
 * ChangeYear object for each call and returning its envelope as is. The class keeps no fields, so
 * calls share no state and can run in any order.
 */
using System;
using syveVia_Core;
using syveVia_Core.GL;

namespace GLSetup
{
    public class ChangeYear : IBLChangeYear, syveVia_Core.IBLOperations
    {
        public IEnvelope GetUsers()
        {
            // Each method builds its own data-layer instance through the IDBChangeYear interface,
            // so no connection or cached result carries over from one call to the next.
            IDBChangeYear ChangeYear = new GLDataLayer.ChangeYear();

            return ChangeYear.GetAllUsers();
        }

        public IEnvelope GetCalendarYear()
        {
            IDBChangeYear ChangeYear = new GLDataLayer.ChangeYear();
            return ChangeYear.GetCalYear();
        }
        /// <summary>
        /// Usrid is passed through without any null or empty check, so handling of such values
        /// rests with the data layer.
        /// </summary>
        public IEnvelope GetCalPerByUsrID(string Usrid)
        {
            IDBChangeYear ChangeYear = new GLDataLayer.ChangeYear();
            return ChangeYear.GetCurrentCalendPerByUsr(Usrid);
        }

        public IEnvelope GetCalendarPeriod()
        {
            IDBChangeYear ChangeYear = new GLDataLayer.ChangeYear();

            return ChangeYear.GetCalPeriod();
        }

        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll()
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetDataByCode(string Code)
        {
            throw new NotImplementedException();
        }

        public string GetNextCode(string AccCode)
        {
            throw new NotImplementedException();
        }

        public int DeleteByCode(string Code)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Follows the same pattern as the other lookups: a fresh data-layer object per call, with
        /// the result passed back unchanged.
        /// </summary>
        public IEnvelope GetFiscalYear()
        {
            IDBChangeYear ChangeYear = new GLDataLayer.ChangeYear();

            return ChangeYear.GetFiscalYear();
        }
    }
}
