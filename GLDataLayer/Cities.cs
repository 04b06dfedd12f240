/*
 * Serves city setup through the inherited setup-list helpers and queries the segment and
 * freight-zone tables directly. Each method returns its own query or base-helper result and needs
 * no particular call order.
 */
using System;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Cities of a company (GL_CITY), each in a segment (GL_SEGMENT) and a freight zone (GL_FREIGHTZONE).</summary>
    public class Cities : SetupList, IDBCities
    {
        public Cities() : base("GL_CITY", "CT_", "CT_NAME", true) { }

        public int CountSegment()
        {
            // Counts every segment in the table, with no company or site filter, turning the
            // scalar COUNT into an int.
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_SEGMENT"));
        }

        public IEnvelope CheckSegment(string SegmentCode)
        {
            // An empty envelope means no segment row has this code.
            return SqlHelper.Query("GL_SEGMENT", "SELECT * FROM GL_SEGMENT WHERE SG_CODE = @0", SegmentCode);
        }

        public IEnvelope SelectFreightzone()
        {
            // Lists freight zones from all companies, ordered by code.
            return SqlHelper.Query("GL_FREIGHTZONE", "SELECT * FROM GL_FREIGHTZONE ORDER BY FZ_CODE");
        }

        public string SelectNextCodeForCity()
        {
            return GetMaxCode();
        }

        public int DeleteByCode(string Code)
        {
            return DeleteCode(Code);
        }
    }

    /// <summary>
    /// Adds no members; exposes the same city queries under the report interface.
    /// </summary>
    public class RptCities : Cities, RptIDBCities { }
}
