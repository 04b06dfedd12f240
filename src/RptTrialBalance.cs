/*
 * Trial balance and opening balance reports: the working methods each build a new
 * GLDataLayer.RptTrialBalance and return its envelope unchanged. The trial balance calls take two
 * expression-and-array pairs, SerachExpression with objList and OpnSearchExpression with
 * OpnledObjList, plus rbTrialBal, rbPeriod, the current period and the year.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;

namespace GLSetup
{
    public class RptTrialBalance : RptIBLTrialBalance
    {

        /// <summary>
        /// All eight arguments pass in the order received. Each expression must stay beside its own
        /// array, because both arrays are object[] and swapping them still compiles. currentPer is
        /// an int and Curr_Year a string, and both go through without conversion.
        /// </summary>
        public IEnvelope rptTrialBalance(string SerachExpression, object[] objList,
                                       string rbTrialBal, string rbPeriod, string OpnSearchExpression,
                                      object[] OpnledObjList, int currentPer, string Curr_Year)
        {
            RptIDBTrialBalance _dal = new GLDataLayer.RptTrialBalance();
            return _dal.rptTrialBalance(SerachExpression, objList,
                                         rbTrialBal, rbPeriod, OpnSearchExpression,
                                         OpnledObjList, currentPer, Curr_Year);


        }

        /// <summary>
        /// Takes exactly the same eight arguments as rptTrialBalance but calls rptSecTrialBalance,
        /// so the two differ only in the data-layer query they reach.
        /// </summary>
        public IEnvelope rptSecTrialBalance(string SerachExpression, object[] objList,
                                        string rbTrialBal, string rbPeriod, string OpnSearchExpression,
                                        object[] OpnledObjList, int currentPer, string Curr_Year)
        {
            RptIDBTrialBalance _dal = new GLDataLayer.RptTrialBalance();
            return _dal.rptSecTrialBalance(SerachExpression, objList,
                                         rbTrialBal, rbPeriod, OpnSearchExpression,
                                         OpnledObjList, currentPer, Curr_Year);
        }


        /// <summary>
        /// Takes a single expression-and-array pair, unlike the trial balance calls, and forwards
        /// objList1 as given.
        /// </summary>
        public IEnvelope rptOpeningBalance(string SearchExpres, object[] objList1)
        {
            RptIDBTrialBalance _dal = new GLDataLayer.RptTrialBalance();
            return _dal.rptOpeningBalance(SearchExpres, objList1);
        }

        public int Edit(IEnvelope _envelope)
        {

            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptGetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptGetAll()
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetFreightZone()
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

        public IEnvelope GetAll()
        {
            throw new NotImplementedException();
        }

        public IEnvelope TrialBalance()
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptTrialBalance()
        {
            throw new NotImplementedException();
        }




    }
}
