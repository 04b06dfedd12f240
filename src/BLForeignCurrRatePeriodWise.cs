/*
 * Forwards foreign-currency period-wise rate operations to the ForeignCurrRatePeriodWise
 * data-layer class. Each call creates a new instance through IDBPeriodWise and returns its result
 * unchanged. Reads come back as IEnvelope objects and writes as integers; Edit maps onto the data
 * layer's Update, and Insert onto Create.
 */
using iSherp_Core;
using iSherp_Core.GL;
using GLDataLayer;
using System;

namespace GLSetup
{
    public class BLForeignCurrRatePeriodWise : IBLPeriodWise
    {
        #region IBLOperations Members

        public bool CheckVoucher(string Code)
        {
            throw new NotImplementedException();
        }

        public int DeleteByCode(string Code)
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.DeleteByCode(Code);
        }

        public int Edit(IEnvelope _envelope)
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAllFcRatePeriodWise()
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.GetAllFcRatePeriodWise();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Looks up rates by a single code, whereas GetFcRatePeriodandYearWise narrows the lookup
        /// by currency, year, period and company.
        /// </summary>
        public IEnvelope GetFcRatePeriodWiseById(string Code)
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.GetFcRatePeriodWiseById(Code);
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int UpdateByCode(string Code)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Period is an integer while year stays a string. All four arguments go positionally to
        /// the data layer, so their order must match its signature.
        /// </summary>
        public IEnvelope GetFcRatePeriodandYearWise(string currcode, string year, int period, string company)
        {
            IDBPeriodWise objTypes = new ForeignCurrRatePeriodWise();
            return objTypes.GetFcRatePeriodandYearWise(currcode,year,period,company);
        }
        #endregion
    }
    
}
