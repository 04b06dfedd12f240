/*
 * Serves the ledger reports and a currency lookup through the RptIDBLedger data-layer interface,
 * creating a new RptLedger_DL in each method. The two ledger methods take identical arguments, and
 * both copy their object arrays with LINQ's ToArray before forwarding.
 */
using System;
using System.Linq;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptLedger_BL : RptIBLLedger, IBLOperations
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

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region IBLLedger Members


        /// <summary>
        /// Arguments reach the data layer in the same order they arrive. ledObjList and
        /// OpnledObjList are copied, so a null in either throws ArgumentNullException from ToArray,
        /// while an empty one is passed on as an empty array. The two bool flags are positional, so
        /// swapping them would compile without error.
        /// </summary>
        public IEnvelope GetLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            RptIDBLedger Ledger = new RptLedger_DL();
            return Ledger.GetLedger
                (
                 SearchExp,
                 ledObjList.ToArray(),
                 chkboxchkOpngBlnc,
                 chkrdoPeriod,
                 Curr_year,
                 OpnSearchExpression,
                 OpnledObjList.ToArray()
                 );
        }

        /// <summary>
        /// Has the same signature and the same array copying as GetLedger; only the data-layer
        /// method it calls differs.
        /// </summary>
        public IEnvelope GetSecLedger(string SearchExp, object[] ledObjList, bool chkboxchkOpngBlnc, bool chkrdoPeriod, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            RptIDBLedger Ledger = new RptLedger_DL();
            return Ledger.GetSecLedger
                (
                 SearchExp,
                 ledObjList.ToArray(),
                 chkboxchkOpngBlnc,
                 chkrdoPeriod,
                 Curr_year,
                 OpnSearchExpression,
                 OpnledObjList.ToArray()
                 );
        }
        #endregion
        #region IBLOperations Members

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes no filter and returns the data layer's currency envelope directly.
        /// </summary>
        public IEnvelope GetCurrency()
        {
            RptIDBLedger Ledger = new RptLedger_DL();
            return Ledger.GetCurrency();
        }
        #endregion
    }
}
