/*
 * Forwards company-change requests to ChangeCompanyDL through IDBChangeCompany, making one new
 * data-layer object per call and passing arguments and results through unchanged, with no state
 * kept between calls.
 */
using iSherp_Core;
using iSherp_Core.GL;
using System.Data;
using GLDataLayer;


namespace GLSetup
{
    public class ChangeCompany_BL : IBLChangeCompany, IBLOperations
    {
        #region IBLChangeCompany Members

        /// <summary>
        /// GetData has two overloads, one passing the envelope and one passing nothing, each
        /// calling the data-layer GetData of the same shape.
        /// </summary>
        public IEnvelope GetData(IEnvelope _envelope)
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();

            return objDL.GetData(_envelope);

        }
        #endregion


        #region IBLChangeCompany Members

        public int Edit(IEnvelope _envelope)
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.Update(_envelope); 
        }

        #endregion

        #region IBLChangeCompany Members
        public IEnvelope GetCoNameByCode(string co_code)
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.GetCoNameByCode(co_code); 
        }

        /// <summary>
        /// GetAll and GetByID map to the data layer's SelectAll and SelectByID, and Edit maps to
        /// Update; the repeated IBLChangeCompany regions only group code.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.SelectAll(_envelope); 
        }

        public IEnvelope GetAllData()
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.GetAllData(); 
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.SelectByID(_envelope);
        }

        public IEnvelope GetData()
        {
            IDBChangeCompany objDL = new ChangeCompanyDL();
            return objDL.GetData();
        }
        #endregion
    }

}
