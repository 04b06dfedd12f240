/*
 * Hands every call for the fifth analysis code set to a new GLDataLayer.Analysis5_DL and passes
 * its result back untouched, with no state shared between calls. Edit uses Update and Insert uses
 * Create. GetAll, GetByID and Remove throw NotSupportedException, so the code-based methods are
 * the only working read and delete paths.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace GLSetup
{
    public class Analysis5_BL : IBLAnalysis5
    {

        /// <summary>
        /// Deletion takes only a code string, which is not validated here before the data layer
        /// receives it.
        /// </summary>
        public int DeleteAnalysis5(string Analysis5)
        {
            IDBAnalysis5 Deleteanalysis5 = new GLDataLayer.Analysis5_DL();
            return Deleteanalysis5.DeleteAnalysis5(Analysis5);
        }
        public int Edit(IEnvelope _envelope)
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public IEnvelope GetallAnalysis5()
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.GetallAnalysis5();
        }

        public IEnvelope GetAnaly5ByCode(string analy5_code)
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.GetAnaly5ByCode(analy5_code);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Whatever string the data layer gives comes back unchanged; no next-code logic lives
        /// here.
        /// </summary>
        public string GetMaxCode()
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.GetMaxCode();
        }

        /// <summary>
        /// Page and filter values pass through unaltered, so their limits and matching rules belong
        /// to the data layer.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex,int _pagesize, string FilterCode, string FilterDesc)
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBAnalysis5 objDL = new GLDataLayer.Analysis5_DL();
            return objDL.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
    }
}
