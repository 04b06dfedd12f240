/*
 * Routes every call for the second analysis code set to a new GLDataLayer.Analysis2_DL and returns
 * its result unchanged, holding no fields between calls. Edit becomes Update and Insert becomes
 * Create. GetAll, GetByID and Remove throw NotSupportedException. Unlike Analysis1_BL, this class
 * offers no parameter or report lookups.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace GLSetup
{
    public class Analysis2_BL : IBLAnalysis2
    {
        /// <summary>
        /// Deletion is keyed by the code string alone; nothing here checks it for null or empty
        /// before the data layer sees it.
        /// </summary>
        public int DeleteAnalysis2(string Analysis2)
        {
            IDBAnalysis2 Deleteanalysis2 = new GLDataLayer.Analysis2_DL();
            return Deleteanalysis2.DeleteAnalysis2(Analysis2);
        }
        public int Edit(IEnvelope _envelope)
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetallAnalysis2()
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.GetallAnalysis2();
        }

        public IEnvelope GetAnaly2ByCode(string analy2_code)
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.GetAnaly2ByCode(analy2_code);
        }


        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The string comes straight from the data layer; any next-code arithmetic happens
        /// elsewhere.
        /// </summary>
        public string GetMaxCode()
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.GetMaxCode();
        }

        /// <summary>
        /// Paging and filter values are forwarded exactly, so a zero or negative page size reaches
        /// the data layer as given.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex,int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBAnalysis2 objDL = new GLDataLayer.Analysis2_DL();
            return objDL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
