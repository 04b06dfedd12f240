/*
 * Declares an empty marker and a single query that takes two search-expression and object-array
 * pairs plus two filter strings.
 */
namespace iSherp_Core.GL
{
    public interface IBLFundUtilization { }

    public interface IDBFundUtilization
    {
        IEnvelope GetFundUtilization(string SearchExpres, object[] objList, string SearchExpres2, object[] objList2, string vfilters, string ctitle);
    }
}
