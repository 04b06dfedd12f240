/*
 * Business-layer front for party-wise activity, monthly statement and bank deposit reports, each
 * forwarded to the RptPartywiseActivity data class through IDBPartywiseActivity. Every report
 * method makes a new data object and returns its envelope unchanged, so the class keeps no state.
 * Report criteria arrive as a search expression plus a matching object array of values.
 */
using System;
using System.Data.SqlClient;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;


namespace GLSetup.Reports.Main_Reports
{
  public class RptPartywiseactivity:IBLPartywiseActivity
    {

      /// <summary>
      /// The main and opening-balance expression pairs are both forwarded along with the OpeningBal
      /// flag, whatever its value, so any choice between them is made by the data layer.
      /// </summary>
      public IEnvelope RptPartyWise(string SearchExpression, object[] objList, bool OpeningBal, string OpnSearchExpression, object[] OpnledObjList)
      {
          IDBPartywiseActivity _RptPartywiseactivity = new RptPartywiseActivity();
          return _RptPartywiseactivity.RptPartyWise(SearchExpression, objList, OpeningBal, OpnSearchExpression, OpnledObjList);
      }
      /// <summary>
      /// This AP_ method and RptMonthlyStat442 below share a signature but call different
      /// data-layer methods, so callers must pick the right one.
      /// </summary>
      public IEnvelope AP_RptMonthlyStat442(string SearchExpression, object[] objList)
      {
          IDBPartywiseActivity _RptPartywiseactivity = new RptPartywiseActivity();
          return _RptPartywiseactivity.AP_RptMonthlyStat442(SearchExpression, objList);
      }
      public IEnvelope RptMonthlyStat442(string SearchExpression, object[] objList)
      {
          IDBPartywiseActivity _RptPartywiseactivity = new RptPartywiseActivity();
          return _RptPartywiseactivity.RptMonthlyStat442(SearchExpression, objList);
      }
      /// <summary>
      /// Bank deposit criteria follow the same pattern of a search expression with its values,
      /// forwarded untouched.
      /// </summary>
      public IEnvelope RptBankDeposits(string SearchExpression, object[] objList)
      {
          IDBPartywiseActivity _RptPartywiseactivity = new RptPartywiseActivity();
          return _RptPartywiseactivity.RptBankDeposits(SearchExpression, objList);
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
