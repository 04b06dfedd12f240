/*
 * Sends each call for the fourth analysis code set to a fresh GLDataLayer.Analysis4_DL and returns
 * what it gives, keeping no fields. Edit goes to Update and Insert goes to Create. GetAll, GetByID
 * and Remove throw NotSupportedException, so lookups and deletes must use the code-based methods.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace GLSetup
{
    public class Analysis4_BL : IBLAnalysis4
    {
        /// <summary>
        /// The code string is handed over as is; empty or null values are not filtered out here.
        /// </summary>
        public int DeleteAnalysis4(string Analysis4)
        {
            IDBAnalysis4 Deleteanalysis4 = new GLDataLayer.Analysis4_DL();
            return Deleteanalysis4.DeleteAnalysis4(Analysis4);
        }
        public int Edit(IEnvelope _envelope)
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetallAnalysis4()
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.GetallAnalysis4();
        }

        public IEnvelope GetAnaly4ByCode(string analy4_code)
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.GetAnaly4ByCode(analy4_code);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returned exactly as the data layer produces it; this class adds no formatting or
        /// increment.
        /// </summary>
        public string GetMaxCode()
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.GetMaxCode();
        }

        /// <summary>
        /// Arguments are forwarded in the same order they arrive, with no range check on the page
        /// values.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex,int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBAnalysis4 objDL = new GLDataLayer.Analysis4_DL();
            return objDL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
