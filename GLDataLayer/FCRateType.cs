/*
 * Reads and writes foreign-currency rate types in GL_FC_RATE_TYPE through SqlHelper, one statement
 * per call with values bound as @0, @1. FC_ChildRecord counts the GL_FCRATEDATE rows whose
 * FRD_FCT_CODE names a type; DeleteByCode does not consult that count itself.
 */
using System;
using iSherp_Core;
using iSherp_Core.Settings;

namespace GLDataLayer
{
    /// <summary>Foreign-currency rate types (GL_FC_RATE_TYPE).</summary>
    public class FCRateType : IDBFCRateType
    {
        /// <summary>Rate types whose code starts with FilterCode.</summary>
        public IEnvelope FC_Code(string FilterCode)
        {
            // Comparing the first length(@0) characters gives a prefix match with no LIKE
            // wildcards, so "AB" matches "ABC". A null filter becomes "", whose length 0 makes
            // every code match.
            return SqlHelper.Query("GL_FC_RATE_TYPE", "SELECT * FROM GL_FC_RATE_TYPE WHERE substr(FCT_CODE, 1, length(@0)) = @0 ORDER BY FCT_CODE", FilterCode ?? "");
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_FC_RATE_TYPE WHERE FCT_CODE = @0", Code);
        }

        public int Update(IEnvelope _envelope)
        {
            // Rows are matched on FCT_CODE alone.
            return SqlHelper.Update("GL_FC_RATE_TYPE", _envelope, "FCT_CODE");
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            // The envelope argument is not used; every rate type comes back, ordered by code.
            return GetAllFcRateType();
        }

        /// <summary>How many date-wise rates are of rate type FilterCode.</summary>
        public int FC_ChildRecord(string FilterCode)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_FCRATEDATE WHERE FRD_FCT_CODE = @0", FilterCode));
        }

        public IEnvelope GetAllFcRateType()
        {
            return SqlHelper.Query("GL_FC_RATE_TYPE", "SELECT * FROM GL_FC_RATE_TYPE ORDER BY FCT_CODE");
        }

        public IEnvelope GetFcRateTypeById(string Code)
        {
            return SqlHelper.Query("GL_FC_RATE_TYPE", "SELECT * FROM GL_FC_RATE_TYPE WHERE FCT_CODE = @0", Code);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_FC_RATE_TYPE", _envelope);
        }
    }
}
