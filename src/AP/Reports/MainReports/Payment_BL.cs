/*
 * Exposes four payment report queries, each building its own Payment_DL and returning that
 * object's envelope unchanged. Three of them take a search expression with an argument array.
 * GetQueryForRpt instead takes its filters as separate typed values: amount, company, type, a date
 * range and a supplier range. No state is kept between calls.
 */
namespace GLSetup.AP.Reports.MainReports
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP.Reports.MainReports;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.MainReports;
    #endregion

    public class Payment_BL : IBLPayment
    {
    
        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every filter is forwarded exactly as given, with no check that fromdate precedes todate
        /// or that fromSupp sorts before Tosupp.
        /// </summary>
        public IEnvelope GetQueryForRpt(string stsp_amt, string company, string stsptype, DateTime fromdate, DateTime todate, string fromSupp, string Tosupp)
        {
           IDBPayment theData = new Payment_DL();
           return theData.GetQueryForRpt(stsp_amt, company, stsptype, fromdate, todate, fromSupp, Tosupp);
        }

        /// <summary>
        /// Generic query path: the expression and the same argument array reference go straight to
        /// the data layer.
        /// </summary>
        public IEnvelope GetQuery(string SearchExpression, object[] objList)
        {
            IDBPayment theData = new Payment_DL();
            return theData.GetQuery(SearchExpression, objList);
        }

        /// <summary>
        /// Uses the same expression-plus-arguments pattern as GetQuery but calls the data layer's
        /// formattwo query.
        /// </summary>
        public IEnvelope formattwo(string SearchExp, object[] ObjList)
        {
            IDBPayment theData = new Payment_DL();
            return theData.formattwo(SearchExp, ObjList);
        }
        /// <summary>
        /// Differs from formattwo only in also passing Todate to the data layer.
        /// </summary>
        public IEnvelope formatone(string SearchExp, object[] ObjList, DateTime Todate)
        {
            IDBPayment theData = new Payment_DL();
            return theData.formatone(SearchExp, ObjList, Todate);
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
    }
}
