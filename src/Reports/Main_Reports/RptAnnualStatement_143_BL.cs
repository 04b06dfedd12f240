/*
 * Serves annual statement 143 by forwarding a search expression and its values to a new
 * RptAnnualStatement_143_DL on each call. The values array is copied with LINQ's ToArray first, so
 * the data layer receives a new array with the same elements.
 */
using System;
using System.Linq;

using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptAnnualStatement_143_BL : IBLAnnualStatement_143, IBLOperations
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
        #region IBLAnnualStatement_143 Members

        /// <summary>
        /// ledObjList must be non-null, since ToArray throws ArgumentNullException otherwise. An
        /// empty array still reaches the data layer, as an empty copy.
        /// </summary>
        public IEnvelope GetAnnualStatement_143(string SearchExp, object[] ledObjList)
        {
            IDBAnnualStatement_143 AnnualStatement_143 = new RptAnnualStatement_143_DL();
            return AnnualStatement_143.GetAnnualStatement_143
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
