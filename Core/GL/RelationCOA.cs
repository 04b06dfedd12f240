/*
 * Imports System.Data for the DataTable that SaveRelation takes along with an envelope.
 */
using System.Data;

namespace iSherp_Core.GL
{
    public interface IBLRelationCOA { }

    public interface IDBRelationCOA
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int SaveRelation(IEnvelope _envelope, DataTable dt);
    }
}
