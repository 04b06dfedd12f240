/*
 * Serves annual statement 142 by forwarding a search expression and its values to a new
 * RptAnnualStatement_142_DL on each call. The values array is copied with LINQ's ToArray first, so
 * the data layer works on a copy rather than the caller's array.
 */
using System;
using System.Linq;

using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptAnnualStatement_142_BL : IBLAnnualStatement_142, IBLOperations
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
        #region IBLAnnualStatement_142 Members

        /// <summary>
        /// A null ledObjList makes ToArray throw ArgumentNullException before the data layer is
        /// called. An empty one is passed on as an empty copy.
        /// </summary>
        public IEnvelope GetAnnualStatement_142(string SearchExp, object[] ledObjList)
        {
            IDBAnnualStatement_142 AnnualStatement_142 = new RptAnnualStatement_142_DL();
            return AnnualStatement_142.GetAnnualStatement_142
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
