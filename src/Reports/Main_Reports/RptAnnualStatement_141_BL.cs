/*
 * Serves annual statement 141 by forwarding a search expression and its values to a new
 * RptAnnualStatement_141_DL on each call. The values array is copied with LINQ's ToArray before it
 * is passed, so the data layer receives a copy rather than the caller's array.
 */
using System;
using System.Linq;

using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptAnnualStatement_141_BL : IBLAnnualStatement_141, IBLOperations
    {
        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region IBLAnnualStatement_141 Members

        /// <summary>
        /// ledObjList must not be null, because ToArray throws ArgumentNullException for it. An
        /// empty array is copied to an empty array and passed on.
        /// </summary>
        public IEnvelope GetAnnualStatement_141(string SearchExp, object[] ledObjList)
        {
            IDBAnnualStatement_141 AnnualStatement_141 = new RptAnnualStatement_141_DL();
            return AnnualStatement_141.GetAnnualStatement_141
                (
                 SearchExp,
                 ledObjList.ToArray()
                 );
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

        #endregion
    }
}
