/*
 * Runs the budget variance report by passing all its filters straight to the GLDataLayer
 * RptBudgetVariance class. That class has the same simple name as this one, hence the global::
 * prefix where it is constructed. A new data-layer object is made for the call, and its envelope
 * is returned unchanged.
 */
using System;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptBudgetVariance : IBLBudgetVariance, IBLOperations
    {
        #region IBLBudgetVariance Members

        /// <summary>
        /// Three expression-and-values pairs (search, period, voucher) travel alongside the
        /// FromCOA/ToCOA range, the Activityonly flag and seven positional select flags. The arrays
        /// are passed as is, not copied. All eight flags are bool, so their order must match the
        /// data layer exactly.
        /// </summary>
        public IEnvelope RptBudgetVarianceReport(string FromCOA, string ToCOA, bool Activityonly,   string SearchExpression, object[] objList,  string  PeriodExpression, object[] PerobjList, string VchrExpression, object[] VchrobjList, bool select1, bool select2, bool select3, bool select4, bool select5, bool select6, bool select7)
        {
            IDBBudgetVariance BudgtVari = new global::GLDataLayer.Reports.Main_Reports.RptBudgetVariance();
            return BudgtVari.RptBudgetVarianceReport(FromCOA, ToCOA, Activityonly, SearchExpression, objList, PeriodExpression, PerobjList,VchrExpression, VchrobjList, select1,select2,select3,select4,select5,select6,select7);
        }
        
        #endregion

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
    }
}
