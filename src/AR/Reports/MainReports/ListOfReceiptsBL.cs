/*
 * Produces two receipt listings, one by customer and one by date, each through a new
 * ListOfReceiptsDL given the search expression and its values.
 */
using System;
using System.Linq;
using iSherp_Core;
using iSherp_Core.AR.Reports.MainReports;
using GLDataLayer.AR.Reports.MainReports;

namespace GLSetup.AR.Reports.MainReports
{
  public  class ListOfReceiptsBL : IBLListOfReceipts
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

        public IEnvelope ListOfReceiptsCustWise(string SearchExp, object[] ledObjList)
        {
            IDBListOfReceipts Obj = new ListOfReceiptsDL();

            // ToArray copies the values, so the caller's array is untouched by whatever the data
            // layer does; a null list stops here with ArgumentNullException.
            return Obj.ListOfReceiptsCustWise(SearchExp, ledObjList.ToArray());
        }

        public IEnvelope ListOfReceiptsDateWise(string SearchExp, object[] ledObjList)
        {
            IDBListOfReceipts Obj = new ListOfReceiptsDL();

            // The same copy and null rule applies as in the customer listing; only the data layer
            // method differs.
            return Obj.ListOfReceiptsDateWise(SearchExp, ledObjList.ToArray());
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }
    }
}
