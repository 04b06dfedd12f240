/*
 * Fetches the customer ledger report through one CustomerLedger_DL held per instance. It passes a
 * search expression with its values and a second, Opn-prefixed expression with its own values.
 */
using System;
using iSherp_Core;
using GLDataLayer.AR.Reports.MainReports;
using iSherp_Core.AR.Reports.MainReports;


namespace GLSetup.AR.Reports.MainReports
{
    public class CustomerLedger_BL : IBLCustomerLedger
    {
        IDBCustomerLedger cs = new CustomerLedger_DL();
        public IEnvelope ARCustomerLedger(string SearchExpression, object[] objList, string OpnSearchExpression, object[] OpnledObjList)
        {
            // Unlike the other report classes, this method does not copy the arrays with ToArray,
            // so the data layer receives the caller's own arrays.
            return cs.ARCustomerLedger(SearchExpression, objList, OpnSearchExpression,OpnledObjList);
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
