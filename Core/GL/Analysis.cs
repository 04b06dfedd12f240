/*
 * Five parallel analysis-code setups. Each data interface reads all codes or one by code, returns
 * a next code from the parameterless GetMaxCode, pages a grid, and creates, updates or deletes.
 * Only the first also reads parameters and report data, and its GetRptData is the only call here
 * that takes a company.
 */
namespace iSherp_Core.GL
{
    public interface IBLAnalysis1 { }

    public interface IDBAnalysis1
    {
        int DeleteAnalysis1(string Analysis1);
        int Update(IEnvelope _envelope);
        IEnvelope GetallAnalysis1();
        IEnvelope GetAnaly1ByCode(string analy1_code);
        string GetMaxCode();
        IEnvelope GetParameters();
        IEnvelope GetRptData(string CompanyCode);
        /// <summary>
        /// The page index and size come first, then the code and description filters, and the same
        /// order holds in all five interfaces.
        /// </summary>
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface IBLAnalysis2 { }

    /// <summary>
    /// Identical to IDBAnalysis1 without GetParameters and GetRptData, and the same holds for
    /// IDBAnalysis3 to IDBAnalysis5 below.
    /// </summary>
    public interface IDBAnalysis2
    {
        int DeleteAnalysis2(string Analysis2);
        int Update(IEnvelope _envelope);
        IEnvelope GetallAnalysis2();
        IEnvelope GetAnaly2ByCode(string analy2_code);
        string GetMaxCode();
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface IBLAnalysis3 { }

    public interface IDBAnalysis3
    {
        int DeleteAnalysis3(string Analysis3);
        int Update(IEnvelope _envelope);
        IEnvelope GetallAnalysis3();
        IEnvelope GetAnaly3ByCode(string analy3_code);
        string GetMaxCode();
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface IBLAnalysis4 { }

    public interface IDBAnalysis4
    {
        int DeleteAnalysis4(string Analysis4);
        int Update(IEnvelope _envelope);
        IEnvelope GetallAnalysis4();
        IEnvelope GetAnaly4ByCode(string analy4_code);
        string GetMaxCode();
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }

    public interface IBLAnalysis5 { }

    public interface IDBAnalysis5
    {
        int DeleteAnalysis5(string Analysis5);
        int Update(IEnvelope _envelope);
        IEnvelope GetallAnalysis5();
        IEnvelope GetAnaly5ByCode(string analy5_code);
        string GetMaxCode();
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDesc);
        int Create(IEnvelope _envelope);
    }
}
