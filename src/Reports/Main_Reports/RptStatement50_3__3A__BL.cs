/*
 * Fetches statement data by forwarding a search expression and its values to
 * RptStatement50_3__3A__DL through IDBStatement50_3__3A_.
 */
using System;
using System.Linq;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptStatement50_3__3A__BL : IBLStatement50_3__3A_
    {
        /// <summary>
        /// ToArray from System.Linq hands the data layer a copy of ledObjList, so changes made
        /// there do not reach the caller's array. A null list throws ArgumentNullException before
        /// any data call is made.
        /// </summary>
        public IEnvelope GetStatement(string SearchExp, object[] ledObjList)
        {
            IDBStatement50_3__3A_ _statement = new RptStatement50_3__3A__DL();
            return _statement.GetStatement(SearchExp, ledObjList.ToArray());
        }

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

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    }
}
