/*
 * Passes closed-date requests from the business layer straight to ClosedDates_DL, which does the
 * storage work. Every method here that does work builds its own ClosedDates_DL behind the
 * IDBClosedDates interface and returns that object's result unchanged. No state is kept between
 * calls, so callers may use these methods in any order.
 */
using System;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;


namespace GLSetup.Processes
{
    public class ClosedDates_BL : IBLClosedDates
    {
        public int Edit(IEnvelope _envelope)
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

        public int Create(IEnvelope _envelope)
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.Create(_envelope);
        }

        /// <summary>
        /// The date goes to the data layer exactly as given, and whatever int comes back is
        /// returned to the caller untouched.
        /// </summary>
        public int DeleteLockDaterecord(DateTime date)
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.DeleteLockDaterecord(date);
        }

        public int Insert(IEnvelope setData)
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.Insert(setData);
        }

        public int Update(IEnvelope setData)
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.Update(setData);
        }
        public IEnvelope LockedDates()
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.LockedDates();
        }
        /// <summary>
        /// SearchExpression and objList travel together to the data layer unchanged; this class
        /// adds no filtering or checking of its own.
        /// </summary>
        public IEnvelope RptLockedDates(string SearchExpression, object[] objList)
        {
            IDBClosedDates _ClosedDates = new ClosedDates_DL();
            return _ClosedDates.RptLockedDates(SearchExpression, objList);
        }
        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    }
}
