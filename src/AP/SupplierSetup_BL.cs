/*
 * Exposes supplier setup operations through IBLSupplier_Setup, handing each call to a new
 * SupplierSetup_DL and returning its result unchanged. Edit is routed to Update, Insert to Create,
 * GetAll to SelectAll and GetByID to SelectByID. The class holds no fields, so no state is shared
 * between calls.
 */
using syveVia_Core;
using System;

namespace GLSetup.AP
{
    public class SupplierSetup_BL: syveVia_Core.AP.IBLSupplier_Setup
    {
        #region UPDATE FUNCTION
        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Update(_envelope);
        }
        #endregion

        #region GRID AND SELECT FUNCTION
        /// <summary>
        /// The envelope carries whatever criteria the data layer's SelectAll reads.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.SelectAll(_envelope);
        }
        /// <summary>
        /// For Search Box Single Result
        /// </summary>
        /// <param name="_envelope"></param>
        /// <returns></returns>
        public IEnvelope GetByID(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.SelectByID(_envelope);
        }

        /// <summary>
        /// There are two GetNextCode overloads: this one takes a level, a code and a type, and the
        /// next adds a selected code; each reaches the data-layer overload with the same arguments
        /// in the same order.
        /// </summary>
        public string GetNextCode(int lvl, string Code,string cst_type)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.GetNextCode(lvl,Code, cst_type);
        }

        public string GetNextCode(int level, string AccCode, string SelectedCode,string cst_type)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.GetNextCode(level, AccCode, SelectedCode,cst_type);
        }

        /// <summary>
        /// The four Fetch_ methods take no arguments and return lookup envelopes straight from the
        /// data layer.
        /// </summary>
        public IEnvelope Fetch_City()
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Fetch_City();
        }


        public IEnvelope Fetch_Supplier_Nature()
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Fetch_Supplier_Nature();
        }


        public IEnvelope Fetch_Supplier_Type()
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Fetch_Supplier_Type();
        }


        public IEnvelope Fetch_With_Holding_tax()
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Fetch_With_Holding_tax();
        }






        /// <summary>
        /// The paging values come before code, title and type here, and all five are forwarded
        /// unchecked.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title,string cst_type)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.GetGridPopulationResult( PageIndex,  PageSize,  Code,  Title, cst_type);
        }

        #endregion


        #region INSERT FUNCTION
        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.Create(_envelope);
        }

        #endregion



        /// <summary>
        /// Deletion is keyed by code, type and level together, forwarded in that order.
        /// </summary>
        public int DeleteByCode(string Code,string type,int level)
        {
            syveVia_Core.AP.IDBSupplier_Setup _idbdc = new GLDataLayer.AP.SupplierSetup_DL();
            return _idbdc.DeleteByCode(Code,type,level);
        }
    }
}
