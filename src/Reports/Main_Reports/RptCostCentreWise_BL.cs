/*
 * Serves the cost-centre-wise report and its site code and year lookups by forwarding to a new
 * RptCostCentreWise_DL in each method. The main report copies some of its object arrays with
 * LINQ's ToArray before passing them on. The lookups return the data layer's string or envelope
 * directly.
 */
using System;
using System.Linq;
using global::syveVia_Core.GL.Reports.Main_Reports;
using global::syveVia_Core;
using global::GLDataLayer.Reports.Main_Reports;

namespace GLSetup.Reports.Main_Reports
{
    public class RptCostCentreWise_BL : IBLCostCentreWise, IBLOperations
    {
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

        #endregion
        #region IBLCostCentreWise Members

        /// <summary>
        /// ledObjList and Bgtlist are copied with ToArray, so a null in either throws
        /// ArgumentNullException before any data access. OpnledObjList is passed as the same
        /// reference, without copying. The budget arguments BtnBgt, BgtExp and Bgtlist sit between
        /// the main pair and the two flags.
        /// </summary>
        public IEnvelope GetCostCentre(string SearchExp, object[] ledObjList, string BtnBgt, string BgtExp, object[] Bgtlist, bool ShwUptoMnth, bool ShwLstYr, string OpnSearchExpression, object[] OpnledObjList)
        {
            IDBCostCentreWise CostCentre = new RptCostCentreWise_DL();
            return CostCentre.GetCostCentre
                (
                 SearchExp,
                 ledObjList.ToArray(),
                 BtnBgt,
                 BgtExp,
                 Bgtlist.ToArray(),
                 ShwUptoMnth,
                 ShwLstYr,
                 OpnSearchExpression,
                 OpnledObjList
                 );
        }

        /// <summary>
        /// Returns the data layer's site code string as is.
        /// </summary>
        public string GetSiteCode()
        {
            IDBCostCentreWise CostCentre = new RptCostCentreWise_DL();
            return CostCentre.GetSiteCode();
        }

        public string GetMinSiteCode()
        {
            IDBCostCentreWise CostCentre = new RptCostCentreWise_DL();
            return CostCentre.GetSiteCode();
        }

        /// <summary>
        /// Year is passed as a string, and the result comes back as the data layer's envelope.
        /// </summary>
        public IEnvelope GetYear(string Year)
        {
            IDBCostCentreWise CostCentre = new RptCostCentreWise_DL();
            return CostCentre.GetYear(Year);
        }
        
        #endregion

        #region IBLOperations Members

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
