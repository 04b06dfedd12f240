/*
 * Gets statement 155 data by passing two search expressions, their value arrays and an
 * include-zero flag to RptStatement_155_DL.
 */
using System;
using System.Linq;
using iSherp_Core.GL.Reports.Main_Reports;
using iSherp_Core;
using GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptStatement_155_BL : IBLStatement_155
    {
        /// <summary>
        /// The ToArray calls give the data layer fresh copies of both value arrays. Passing null
        /// for either one raises ArgumentNullException before the statement query starts.
        /// </summary>
        public IEnvelope GetStatement_155(string SearchExp, object[] ledObjList, string WHTExp, object[] WHTObjList, bool chkbxIncldZero)
        {
            IDBStatement_155 _statement = new RptStatement_155_DL();
            return _statement.GetStatement_155(SearchExp, ledObjList.ToArray(), WHTExp, WHTObjList.ToArray(), chkbxIncldZero);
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
