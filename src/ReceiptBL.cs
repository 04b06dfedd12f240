/*
 * Answers the maximum-receipt-number query by forwarding company, site, year, period, document
 * type and prefix to the Receipt class from the AR data layer.
 */
using iSherp_Core;
using iSherp_Core.AR;
using GLDataLayer.AR;
using System;



namespace GLSetup
{
   public class ReceiptBL:IBLReceipt
    {
    
       public int Insert(IEnvelope _envelope)
       {
           throw new NotImplementedException();
       }

       public int Edit(IEnvelope _envelope)
       {
           throw new NotImplementedException();
       }

       public int Remove(IEnvelope _envelope)
       {
           throw new NotImplementedException();
       }

       public IEnvelope GetByID(IEnvelope _envelope)
       {
           throw new NotImplementedException();
       }

       public IEnvelope GetAll(IEnvelope _envelope)
       {
           throw new NotImplementedException();
       }

       public string GetMaximumReceiptNo(string company, string site, string year, decimal period, string DocType, string prefix)
       {
           // Receipt is held through IBLReceipt, the same interface this class implements, and the
           // string it returns passes back unchanged.
           IBLReceipt _objinterface = new Receipt();
           return _objinterface.GetMaximumReceiptNo(company, site, year, period, DocType, prefix);
       }
    }
}
