/*
 * Forwards every measurement-unit call to one data-layer object held in a field. The calls cover
 * paged grid data, report data, search by code, create, save and delete. Results come back
 * unchanged, and no validation is done in this class.
 */
namespace GLSetup.AP.Reports.Setup_Reports
{
    #region References
    using System;
    using iSherp_Core;
    using iSherp_Core.AP;
    using GLDataLayer;
    using GLDataLayer.Reports;
    using GLDataLayer.AP.Reports.Setup_Reports;
    #endregion

    public class MeasurmentUnits : IBLMeasurmentUnits
    {

        /// <summary>
        /// Created with this object and used by every forwarding method below.
        /// </summary>
        IDBMeasurmentUnits mu = new GLDataLayer.AP.Reports.Setup_Reports.MeasurmentUnits();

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

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// PageIndex, PageSize and both filters go through as given; paging rules are left to the
        /// data layer.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return mu.GetGridPopulationResult(PageIndex, PageSize, Code, Title);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Takes no arguments, so the report data set is chosen entirely by the data layer.
        /// </summary>
        public IEnvelope rptGet()
        {
            return mu.rptGet();
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Returns the data layer's integer result for the delete as is.
        /// </summary>
        public int Deleterecord(string Code)
        {
            return mu.Deleterecord(Code);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// The code is forwarded unchanged; an empty or missing code is left to the data layer to
        /// handle.
        /// </summary>
        public IEnvelope SearchbyCode(string Code)
        {
            return mu.SearchbyCode(Code);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// Creation goes to the data layer's Creat, and its integer result is returned directly.
        /// </summary>
        public int Creat(IEnvelope _envelope)
        {
            return mu.Creat(_envelope);
        }

        #endregion

        #region IBLOperations Members


        /// <summary>
        /// The save path is separate from Creat; both take the full envelope and return the data
        /// layer's integer.
        /// </summary>
        public int Save(IEnvelope _envelope)
        {
            return mu.Save(_envelope);
        }

        #endregion
    }
}
