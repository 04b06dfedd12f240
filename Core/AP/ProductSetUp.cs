/*
 * Product setup access: paged selection, report listing, next-code generation, and create, update
 * and delete by code.
 */
namespace syveVia_Core.AP
{
    public interface IBLProductSetUp { }

    public interface IDBProductSetUp
    {
        /// <summary>
        /// The filters come before the page index and size here, the reverse of the
        /// GridPopulationResult calls elsewhere.
        /// </summary>
        IEnvelope SelectAll(string FilterCode, string FilterDesc, int _Pageindex, int _pagesize);
        IEnvelope RptGetAll();
        string GetNextCode(int lvl, string Code, string selectedCode);
        int Create(IEnvelope _envelope);
        int Update(IEnvelope _envelope);
        int DeleteByCode(string Code);
        IEnvelope getProductPickList();
    }
}
