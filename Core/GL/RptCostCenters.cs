/*
 * Declares an empty marker and a cost centre report interface with one filtered listing and
 * lookups by status, type or sort; GetdataByStatus also has a status-and-type overload.
 */
namespace iSherp_Core.GL
{
    public interface RptIBLCostOfCenters { }

    public interface RptIDBCostOfCenters
    {
        IEnvelope rptListOfCC(string SerachExpression, object[] objList);
        IEnvelope GetdataByStatus(string rbStatuscc);
        IEnvelope GetdataByType(string rbTypecc);
        IEnvelope GetdataBySorting(string rbSortBycc);
        IEnvelope GetdataByStatus(string rbStatuscc, string rbTypecc);
    }
}
