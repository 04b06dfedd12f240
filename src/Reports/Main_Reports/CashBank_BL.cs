/*
 * Serves the cash book, cash position and bank code reports by forwarding each call to a
 * CashBank_DL data-layer object. Each report method creates its own data-layer instance, so no
 * state carries over between calls. Search expressions and their object arrays are passed through
 * unchanged, and whatever envelope the data layer builds is returned as is.
 */
using System;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class CashBank_BL : IBLCashBank, IBLOperations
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

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion
        

        #region IBLCashBank Members


        /// <summary>
        /// SearchExp/ObjList and OpnSearchExp/OpnObjList are forwarded as two separate
        /// expression-and-values pairs, in that order. Both arrays reach the data layer as the same
        /// references and are not copied. RptCashBookWithoutActivity and RptCashPosition below use
        /// the same four-argument shape.
        /// </summary>
        public IEnvelope RptCashBook(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            IDBCashBank obj = new CashBank_DL();
            return obj.RptCashBook(SearchExp, ObjList, OpnSearchExp, OpnObjList);
        }
 
        public IEnvelope RptCashBookWithoutActivity(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            IDBCashBank obj = new CashBank_DL();
            return obj.RptCashBookWithoutActivity(SearchExp, ObjList, OpnSearchExp, OpnObjList);
        }

        public IEnvelope RptCashPosition(string SearchExp, object[] ObjList, string OpnSearchExp, object[] OpnObjList)
        {
            IDBCashBank obj = new CashBank_DL();
            return obj.RptCashPosition(SearchExp, ObjList, OpnSearchExp, OpnObjList);
        }

        /// <summary>
        /// FromBankCode and ToBankCode take no arguments. Each returns the data layer's envelope
        /// directly.
        /// </summary>
        public IEnvelope FromBankCode()
        {
            IDBCashBank obj = new CashBank_DL();
            return obj.FromBankCode();
        }

        public IEnvelope ToBankCode()
        {
            IDBCashBank obj = new CashBank_DL();
            return obj.ToBankCode();
        }
        #endregion
    }
}
