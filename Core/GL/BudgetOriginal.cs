/*
 * Declares two budget contracts: IBLBudgetOriginal, which is empty, and IDBBudgetOriginal, whose
 * members pass data as IEnvelope values, DataSets and key strings. Single-entry keys combine
 * company, site, code, year, sequence number and an int period; each method ending in Yr takes the
 * same keys without the period. Every retrieval, copy and auto-populate method takes a DataSet as
 * its first argument, so the caller must build that DataSet before the call. The System.Data
 * import is here for the DataSet type in those signatures.
 */
using System.Data;

namespace iSherp_Core.GL
{
    /// <summary>
    /// Declares no members, so a class can implement it without writing any code; it only adds a
    /// type identity.
    /// </summary>
    public interface IBLBudgetOriginal { }

    public interface IDBBudgetOriginal
    {
        IEnvelope GetallRecords();
        int Create(IEnvelope _envelope);
        int Update(IEnvelope _envelope);
        IEnvelope GetDataByCode(string Code);
        string GetNextCode(string AccCode);
        /// <summary>
        /// The delete key has six parts in this order: company, site, code, period as an int, year
        /// as a string, and sequence number.
        /// </summary>
        int DeleteByCode(string company, string sitecode, string code, int period, string year, string seq_no);
        /// <summary>
        /// Period and month are both passed here, period as a string and month as an int. bgttype
        /// is a filter alongside company, year and site.
        /// </summary>
        IEnvelope GetDataPeriodWise(string period, int month, string company, string year, string site, string bgttype);
        IEnvelope GetFullYear(string company, string year, string site, string bgttype);
        /// <summary>
        /// All four LastBudgetRetrival methods share one signature: a DataSet, a period string, a
        /// month and an int preyear. The caller picks the variant by name (Acc or CC, then O or R),
        /// not by argument.
        /// </summary>
        IEnvelope LastBudgetRetrivalAccWiseO(DataSet _dsDet, string period, int month, int preyear);
        IEnvelope LastBudgetRetrivalAccWiseR(DataSet _dsDet, string period, int month, int preyear);
        IEnvelope LastBudgetRetrivalCCWiseO(DataSet _dsDet, string period, int month, int preyear);
        IEnvelope LastBudgetRetrivalCCWiseR(DataSet _dsDet, string period, int month, int preyear);
        IEnvelope GetAccCostBothWiseBudgetO(DataSet _dsDet, string period, int month, int preyear);
        /// <summary>
        /// Takes the same arguments as the other retrieval methods, plus an account code and a
        /// cost-centre code.
        /// </summary>
        IEnvelope LastBudgetRetrivalBothO(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode);
        IEnvelope GetAccCostBothWiseBudgetR(DataSet _dsDet, string period, int month, int preyear);
        IEnvelope LastBudgetRetrivalBothR(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode);
        IEnvelope CopyBudgetFromTo(DataSet _dsDet, string period, string ccode, string ccdesc, string company, string year, string bgttype);
        /// <summary>
        /// All eight AutoPopulate methods start with a DataSet, period, ccode and ccdesc. Range
        /// variants add from/to pairs for accounts, cost centres or both, and All variants add no
        /// bounds.
        /// </summary>
        IEnvelope AutoPopulateBudgetAccRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo);
        IEnvelope AutoPopulateBudgetAccAllW(DataSet _dsDetails, string period, string ccode, string ccdesc);
        IEnvelope AutoPopulateBudgetCCRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo);
        IEnvelope AutoPopulateBudgetCCAllW(DataSet _dsDetails, string period, string ccode, string ccdesc);
        IEnvelope AutoPopulateBudgetBothRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo, string CCFr, string CCTo);
        IEnvelope AutoPopulateBudgetBothAccRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo);
        IEnvelope AutoPopulateBudgetBothCCRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo);
        IEnvelope AutoPopulateBudgetBothAll(DataSet _dsDetails, string period, string ccode, string ccdesc);
        IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc);
        /// <summary>
        /// Returns the sequence number as a string, which matches the string type of the seq_no and
        /// seqno parameters in the delete and existence checks.
        /// </summary>
        string GetSequenceNumber(string company, string accode, int period, string year, string sitecode);
        IEnvelope CheckRecordExists(string company, string accode, int period, string year, string type, string sitecode, string seqno);
        /// <summary>
        /// These are the year-wide forms of GetSequenceNumber and CheckRecordExists: they take the
        /// same keys minus the period.
        /// </summary>
        string GetSequenceNumberYr(string company, string accode, string year, string sitecode);
        IEnvelope CheckRecordExistsYr(string company, string accode, string year, string type, string sitecode, string seqno);
        int DeleteByCodeYr(string company, string sitecode, string code, string year, string seq_no);
        /// <summary>
        /// The new- parameters carry the account, cost centre, five analysis codes and the
        /// allocation amount. The old- parameters carry account, company, period (here a decimal),
        /// year, type, sequence and site.
        /// </summary>
        int UpdateBudgetEntry(string newacc_code, string newcc_code, string newana_code, string newana_code2, string newana_code3, string newana_code4,
            string newana_code5, decimal newalloc_amt, string oldacc_code, string oldcomp, decimal oldper, string oldyr, string oldtype, string oldseq, string oldsite);
    }
}
