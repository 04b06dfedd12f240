/*
 * Passes each call for the third analysis code set to a newly built GLDataLayer.Analysis3_DL and
 * hands back its result, with no state kept between calls. Edit is served by Update and Insert by
 * Create. GetAll, GetByID and Remove throw NotSupportedException, leaving the named code-based
 * methods as the working path.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace GLSetup
{
    public class Analysis3_BL : IBLAnalysis3
    {
        /// <summary>
        /// Takes a plain code rather than an envelope; the value goes to the data layer without any
        /// check here.
        /// </summary>
        public int DeleteAnalysis3(string Analysis3)
        {
            IDBAnalysis3 Deleteanalysis3 = new GLDataLayer.Analysis3_DL();
            return Deleteanalysis3.DeleteAnalysis3(Analysis3);
        }
        public int Edit(IEnvelope _envelope)
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetallAnalysis3()
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.GetallAnalysis3();
        }

        public IEnvelope GetAnaly3ByCode(string analy3_code)
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.GetAnaly3ByCode(analy3_code);
        }


        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No parsing or increment is done on this string; it is the data layer's answer as
        /// returned.
        /// </summary>
        public string GetMaxCode()
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.GetMaxCode();
        }

        /// <summary>
        /// All four arguments pass through as given, so paging rules and filter matching are
        /// decided only by the data layer.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex,int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBAnalysis3 objDL = new GLDataLayer.Analysis3_DL();
            return objDL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
