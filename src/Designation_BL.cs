/*
 * Business-layer designation operations that forward to GLDataLayer.Designation_DL through the
 * IDBDesignation interface. Each working method creates a new data-layer instance, makes one call
 * and returns its result, so no state survives between calls. GetByID and Remove always throw
 * NotSupportedException, so lookups and deletes use the designation code instead.
 */
using System;

namespace GLSetup
{
   public class Designation_BL : iSherp_Core.GL.IBLDesignation
    {
        /// <summary>
        /// Deletion is keyed only by the designation code, unlike departments, which also need a
        /// company code.
        /// </summary>
        public int DeleteDesgination(string Desgination)
        {
            iSherp_Core.GL.IDBDesignation Desg = new GLDataLayer.Designation_DL();
            return Desg.DeleteDesgination(Desgination);
        }
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDesignation Desgination = new GLDataLayer.Designation_DL();
            return Desgination.Update(_envelope);
        }
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDesignation Desgination = new GLDataLayer.Designation_DL();
            return Desgination.SelectAll(_envelope);
        }
        public iSherp_Core.IEnvelope GetallDesginations()
        {
            iSherp_Core.GL.IDBDesignation Desg = new GLDataLayer.Designation_DL();
            return Desg.GetallDesginations();
        }

        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }


        public iSherp_Core.IEnvelope GetDesgByCode(string desg_code)
        {
            iSherp_Core.GL.IDBDesignation Desg = new GLDataLayer.Designation_DL();
            return Desg.GetDesgByCode(desg_code);
        }


        /// <summary>
        /// Returns the data layer's maximum code as a string, with no increment or formatting in
        /// this layer.
        /// </summary>
        public string GetMaxCode()
        {
            iSherp_Core.GL.IDBDesignation Desg = new GLDataLayer.Designation_DL();
            return Desg.GetMaxCode();
        }

        /// <summary>
        /// Paging and filter values reach the data layer's GridPopulationResult unchanged and in
        /// the same order.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc)
        {
            iSherp_Core.GL.IDBDesignation Desg = new GLDataLayer.Designation_DL();
            return Desg.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDesc);
        }
        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBDesignation Desgination = new GLDataLayer.Designation_DL();
            return Desgination.Create(_envelope);
        }

        /// <summary>
        /// Always throws NotSupportedException, so removing a designation must go through
        /// DeleteDesgination.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

    }
}
