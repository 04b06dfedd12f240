namespace iSherp_Core.GL
{
    public interface IBLCustomer { }

    public interface IDBCustomer
    {
        IEnvelope rptSupplier();
        IEnvelope rptCustomer();
        int Update(IEnvelope _envelope);
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Create(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string type);
        string GetLastVchrConfigure(string asPropertyCode, string asPrgCode);
        /// <summary>The kinds of party; declared here so that calls bind to it, not to object.GetType().</summary>
        IEnvelope GetType();
        IEnvelope CheckingForDuplication(IEnvelope _envelope);
    }
}
