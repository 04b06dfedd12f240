/*
 * Supplier setup access: selection, next-code generation at a level, lookup lists for city,
 * nature, type and withholding tax, and delete by code, type and level.
 */
namespace syveVia_Core.AP
{
    public interface IBLSupplier_Setup { }

    public interface IDBSupplier_Setup
    {
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        /// <summary>
        /// There are two GetNextCode overloads: a three-argument call binds here, and a
        /// four-argument call binds to the version that takes an extra selected code before
        /// cst_type.
        /// </summary>
        string GetNextCode(int lvl, string Code, string cst_type);
        string GetNextCode(int level, string AccCode, string SelectedCode, string cst_type);
        IEnvelope Fetch_City();
        IEnvelope Fetch_Supplier_Nature();
        IEnvelope Fetch_Supplier_Type();
        IEnvelope Fetch_With_Holding_tax();
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string cst_type);
        int Create(IEnvelope _envelope);
        int DeleteByCode(string Code, string type, int level);
    }
}
