/*
 * Builds the receipt summary report by sending a search expression and its values to a new
 * ReceiptSummary_DL on each call.
 */
using System;
using System.Linq;
using iSherp_Core;
using GLDataLayer.AR.Reports.MainReports;
using iSherp_Core.AR.Reports.MainReports;


namespace GLSetup.AR.Reports.MainReports
{
  public  class ReceiptSummary_BL : IBLReceiptSummary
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

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope ReceiptSummary(string SearchExp, object[] ledObjList)
        {
            IDBReceiptSummary Obj = new ReceiptSummary_DL();

            // The values are copied with ToArray before the call, so the data layer never holds
            // the caller's array; a null list throws ArgumentNullException first.
            return Obj.ReceiptSummary(SearchExp, ledObjList.ToArray());
        }       
        
        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    }
}
