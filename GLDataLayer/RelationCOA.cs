using System.Data;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>The relations between secondary accounts and accounts (GL_SECCOADTL).</summary>
    public class RelationCOA : IDBRelationCOA
    {
        /// <summary>The relations of the company (SCD_CO_CODE) that the envelope carries.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_SECCOADTL", _envelope, "SCD_CO_CODE");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_SECCOADTL", _envelope);
        }

        /// <summary>
        /// The secondary accounts that the envelope carries (SCD_CO_CODE, SCD_SCOA_CODE) take dt's rows as
        /// their relations, in place of those they had. Returns the relations written.
        /// </summary>
        public int SaveRelation(IEnvelope _envelope, DataTable dt)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Delete("GL_SECCOADTL", _envelope, "SCD_CO_CODE", "SCD_SCOA_CODE");
                return SqlHelper.Insert("GL_SECCOADTL", dt);
            });
        }
    }
}
