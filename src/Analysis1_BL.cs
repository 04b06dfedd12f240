/*
 * Forwards each operation on the first analysis code set to a fresh GLDataLayer.Analysis1_DL
 * instance and returns that layer's result unchanged, so the class keeps no state and needs no
 * call order. Edit maps to Update and Insert maps to Create. GetAll, GetByID and Remove always
 * throw NotSupportedException, so callers must use GetallAnalysis1, GetAnaly1ByCode and
 * DeleteAnalysis1 instead.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace GLSetup
{
    public class Analysis1_BL : IBLAnalysis1
    {
        /// <summary>
        /// Deletes by code string rather than by envelope; the code is passed on unchecked, so null
        /// or empty input reaches the data layer as is.
        /// </summary>
        public int DeleteAnalysis1(string Analysis1)
        {
            IDBAnalysis1 Deleteanalysis1 = new GLDataLayer.Analysis1_DL();
            return Deleteanalysis1.DeleteAnalysis1(Analysis1);
        }
        public int Edit(IEnvelope _envelope)
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetallAnalysis1()
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GetallAnalysis1();
        }

        public IEnvelope GetAnaly1ByCode(string analy1_code)
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GetAnaly1ByCode(analy1_code);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the data layer's string as is; this class neither parses nor increments it.
        /// </summary>
        public string GetMaxCode()
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GetMaxCode();
        }

        public IEnvelope GetParameters()
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GetParameters();
        }

        public IEnvelope GetRptData(string CompanyCode)
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GetRptData(CompanyCode);
        }

        /// <summary>
        /// Page index, page size and both filters go through untouched, with no bounds check made
        /// here.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.GridPopulationResult(_Pageindex,_pagesize, FilterCode, FilterDesc);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBAnalysis1 objDL = new GLDataLayer.Analysis1_DL();
            return objDL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
