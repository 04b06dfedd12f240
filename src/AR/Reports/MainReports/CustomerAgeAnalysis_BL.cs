/*
 * Runs the customer age analysis report query by handing a search expression, its values and a
 * date string to CustomerAgeAnalysis_DL.
 */
using System;
using System.Linq;
using iSherp_Core;
using GLDataLayer.AR.Reports.MainReports;
using iSherp_Core.AR.Reports.MainReports;

namespace GLSetup.AR.Reports.MainReports
{
    public class CustomerAgeAnalysis_BL : IBLCustomerAgeAnalysis
    {
        public IEnvelope Customer_AgeAnalysis(string SearchExp, object[] ledObjList, string Dt)
        {
            IDBCustomerAgeAnalysis DL = new CustomerAgeAnalysis_DL();
            // ToArray gives the data layer a copy of the values, so changes made there do not
            // reach the caller's array; a null list throws ArgumentNullException here.
            return DL.Customer_AgeAnalysis(SearchExp, ledObjList.ToArray(), Dt);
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
