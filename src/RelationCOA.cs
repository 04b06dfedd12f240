/*
 * Relations within the chart of accounts support listing, inserting and saving a set of rows from
 * a DataTable, each forwarded to a new GLDataLayer.RelationCOA behind IDBRelationCOA. The
 * qualified name is required because this class has the same simple name.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;
using System.Data;


namespace GLSetup
{
    public class RelationCOA : IBLRelationCOA
    {

        #region IBLRelationCOA Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBRelationCOA _dal = new GLDataLayer.RelationCOA();
            return _dal.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBRelationCOA _dal = new GLDataLayer.RelationCOA();
            return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Hands both the envelope and the DataTable to SaveRelation; DataTable is a reference
        /// type, so any change the data layer makes to its rows is visible to the caller
        /// afterwards.
        /// </summary>
        public int SaveOperation(IEnvelope _envelope,DataTable dt)
        {
            IDBRelationCOA _dal = new GLDataLayer.RelationCOA();
            return _dal.SaveRelation(_envelope, dt);
        }
    }
}
