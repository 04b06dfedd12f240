/*
 * Gets statement 153 data by passing two search expressions, their value arrays and an
 * include-zero flag to RptStatement_153_DL.
 */
using System;
using System.Linq;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptStatement_153_BL : IBLStatement_153
    {
        /// <summary>
        /// ledObjList and WHTObjList are each copied by LINQ ToArray, which keeps the caller's
        /// arrays apart from the data layer. A null array throws ArgumentNullException here, before
        /// RptStatement_153_DL is reached.
        /// </summary>
        public IEnvelope GetStatement_153(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            IDBStatement_153 _statement = new RptStatement_153_DL();
            return _statement.GetStatement_153(SearchExp, ledObjList.ToArray(), WHTExp, WHTObjList.ToArray(), chkbxIncldZero);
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
