/*
 * Lists the current company's cost centres in one of two ways: under a free search expression, or
 * through List, whose optional status, type and sort become SQL parameters.
 */
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Lists of the current company's cost centres. An empty status (CC_STATUS) or type (CC_TYPE)
    /// means any; the sort is CC_DESC for the description, else the code.
    /// </summary>
    public class RptCostCenters : RptIDBCostOfCenters
    {
        public IEnvelope rptListOfCC(string SerachExpression, object[] objList)
        {
            objList = objList ?? new object[0];
            // A null list counts as empty. The company is appended after the caller's values, so
            // its placeholder is @ followed by their count; with two values it is @2, and the
            // expression keeps @0 and @1. The inner select limits the rows to the company first,
            // so the search's WHERE applies only to them.
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM (SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @" + objList.Length + ")"
                + SqlHelper.Where(SerachExpression) + " ORDER BY CC_CODE", objList.Concat(new object[] { UXUtilities.CompanyCode }).ToArray());
        }

        public IEnvelope GetdataByStatus(string rbStatuscc)
        {
            return List(rbStatuscc, null, null);
        }

        public IEnvelope GetdataByType(string rbTypecc)
        {
            return List(null, rbTypecc, null);
        }

        public IEnvelope GetdataBySorting(string rbSortBycc)
        {
            return List(null, null, rbSortBycc);
        }

        public IEnvelope GetdataByStatus(string rbStatuscc, string rbTypecc)
        {
            return List(rbStatuscc, rbTypecc, null);
        }

        static IEnvelope List(string status, string type, string sort)
        {
            // A null or empty status or type makes its test true, so it filters nothing. A null
            // sort compares as unknown and falls to the code order, like any value other than
            // CC_DESC.
            return SqlHelper.Query("GL_COSTCENTER", "SELECT * FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND (IFNULL(@1, '') = '' OR CC_STATUS = @1) "
                + "AND (IFNULL(@2, '') = '' OR CC_TYPE = @2) ORDER BY CASE WHEN @3 = 'CC_DESC' THEN CC_DESC ELSE CC_CODE END, CC_CODE",
                UXUtilities.CompanyCode, status, type, sort);
        }
    }
}
