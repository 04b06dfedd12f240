/*
 * Gets statement 233 data by passing two search expressions, their value arrays and an
 * include-zero flag to RptStatement_233_DL.
 */
using System;
using System.Linq;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptStatement_233_BL : IBLStatement_233
    {
        /// <summary>
        /// Copies of ledObjList and WHTObjList are made with LINQ ToArray, so the caller's arrays
        /// are left as they were. A null for either array throws ArgumentNullException before the
        /// data layer is called.
        /// </summary>
        public IEnvelope GetStatement_233(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            IDBStatement_233 _statement = new RptStatement_233_DL();
            return _statement.GetStatement_233(SearchExp, ledObjList.ToArray(), WHTExp, WHTObjList.ToArray(), chkbxIncldZero);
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
