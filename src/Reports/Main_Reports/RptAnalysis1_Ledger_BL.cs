/*
 * Serves the Analysis1 ledger report by handing its filters to a new RptAnalysis1_Ledger_DL on
 * each call. Both object arrays are first copied with LINQ's ToArray. The data layer thus gets
 * fresh arrays with the same elements, and the caller's arrays are never passed on.
 */
using System;
using System.Linq;

using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptAnalysis1_Ledger_BL : IBLAnalysis1_Ledger, IBLOperations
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

        #region IBLAnalysis1_Ledger Members

        /// <summary>
        /// The two flags are forwarded between the main pair and the Opn pair, chkboxchkOpngBlnc
        /// first and then chkrdoPeriod. Since both are bool, swapping them would compile silently.
        /// A null array throws ArgumentNullException from ToArray before any data access.
        /// </summary>
        public IEnvelope GetAnalysis1_Ledger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string OpnSearchExpression, object[] OpnledObjList)
        {
            IDBAnalysis1_Ledger Ledger = new RptAnalysis1_Ledger_DL();
            return Ledger.GetAnalysis1_Ledger
                (
                 SearchExp,
                 ledObjList.ToArray(),
                 chkboxchkOpngBlnc,
                 chkrdoPeriod,
                 OpnSearchExpression,
                 OpnledObjList.ToArray()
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
