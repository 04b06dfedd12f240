/*
 * Gives read access to invoice master and detail data through one data layer object held for the
 * life of each instance, so both queries made on the same object share it.
 */
using GLDataLayer.AR;
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.AR;
using System;


namespace GLSetup.AR
{
  public  class New_Invoice:IBLNew_Invoice
    {
        #region fields
        /// <summary>
        /// The type is written out in full because, inside this class, the bare name New_Invoice
        /// would mean this business class rather than the data layer one.
        /// </summary>
        private IDBNew_Invoice NI = new GLDataLayer.AR.New_Invoice();
        #endregion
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

        public IEnvelope GetInvoiceDetail(string SearchExp, object[] ledObjList)
        {
            return NI.GetInvoiceDetail(SearchExp, ledObjList);
        }

        public IEnvelope GetInvoiceMaster(string SearchExp, object[] ledObjList)
        {
            return NI.GetInvoiceMaster(SearchExp, ledObjList);
        }
    }
}
