/*
 * Serves the age analysis reports by forwarding to an RptAgeAnalysis_DL data-layer object created
 * fresh in each method. Before forwarding, every object[] argument is copied with LINQ's ToArray.
 * The data layer therefore receives new arrays holding the same element references, never the
 * caller's own arrays.
 */
using System;
using System.Linq;

using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptAgeAnalysis_BL : IBLAgeAnalysis, IBLOperations
    {
        #region IBLAgeAnalysis Members

        /// <summary>
        /// ToArray on a null ledObjList or OpnledObjList throws ArgumentNullException here, before
        /// the data layer is reached. An empty array yields an empty copy. Curr_year sits between
        /// the main pair and the Opn pair.
        /// </summary>
        public IEnvelope AgeAnalysisMonthWise(string SearchExp, object[] ledObjList, string Curr_year, string OpnSearchExpression, object[] OpnledObjList)
        {
            IDBAgeAnalysis Age_Analysis = new RptAgeAnalysis_DL();
            return Age_Analysis.AgeAnalysisMonthWise
                (
                 SearchExp,
                 ledObjList.ToArray(),
                 Curr_year,
                 OpnSearchExpression,
                 OpnledObjList.ToArray()
                 );
        }

        #endregion
        #region IBLOperations Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only the main search pair is used here; unlike AgeAnalysisMonthWise there is no year and
        /// no Opn pair. A null ledObjList throws from ToArray.
        /// </summary>
        public IEnvelope GetAgeAnalysis(string SearchExp, object[] ledObjList)
        {
            IDBAgeAnalysis Age_Analysis = new RptAgeAnalysis_DL();
            return Age_Analysis.GetAgeAnalysis
                (
                 SearchExp,
                 ledObjList.ToArray()
                 );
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
