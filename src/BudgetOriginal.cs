/*
 * Passes budget requests from callers straight to the budget data layer without adding logic.
 * Every method builds a new GLDataLayer.BudgetOriginal, holds it only as IDBBudgetOriginal, makes
 * one call with its arguments in the same order and returns that result unchanged. No fields are
 * kept, so nothing is shared between calls and no call order is enforced here. Nothing is checked
 * or caught on the way: null or empty arguments reach the data layer as given, and its exceptions
 * reach the caller.
 */
using iSherp_Core.GL;
using GLDataLayer;
using iSherp_Core;
using System.Data;
namespace GLSetup
{
    /// <summary>
    /// The methods named Edit, Insert and GetAll call the data layer's Update, Create and
    /// GetallRecords; every other method calls the data-layer method of its own name.
    /// </summary>
    public class BudgetOriginal :IBLBudgetOriginal, IBLOperations
    {
        /// <summary>
        /// Edit writes the budget lines over the stored ones with the same key.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            // The data-layer type carries its namespace because inside GLSetup the bare name
            // BudgetOriginal binds to this class, not to GLDataLayer.BudgetOriginal.
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.Update(_envelope);
        }

        /// <summary>
        /// The parameterless overload reads budget records, as the envelope overload below does.
        /// </summary>
        public IEnvelope GetAll()
        {
            IDBBudgetOriginal objCD = new GLDataLayer.BudgetOriginal();
            return objCD.GetallRecords();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GetallRecords();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.Create(_envelope);
        }

        /// <summary>
        /// Looks the code up in the budget table.
        /// </summary>
        public IEnvelope GetDataByCode(string Code)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GetDataByCode(Code);
        }

        #region IBLBudgetOriginal Members


        /// <summary>
        /// The next code comes from the budget sequence numbers, as those further down do.
        /// </summary>
        public string GetNextCode(string AccCode)
        {
           IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
           return objDL.GetNextCode(AccCode);
        }

        #endregion


        /// <summary>
        /// Five of the six arguments are strings passed by position, so a swap still compiles;
        /// sitecode comes second here but last in GetSequenceNumber, so an argument list cannot be
        /// copied between the two.
        /// </summary>
        public int DeleteByCode(string company, string sitecode, string code, int period, string year, string seq_no)
        {
           IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
           return objDL.DeleteByCode(company,sitecode, code, period,year,seq_no);
      }


        /// <summary>
        /// Period arrives as a string with month as a separate int, whereas DeleteByCode takes
        /// period as an int; neither is converted or range-checked here.
        /// </summary>
        public IEnvelope GetDataPeriodWise(string period, int month, string company,  string year, string site, string bgttype)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GetDataPeriodWise(period, month, company,  year, site, bgttype);

        }

         public IEnvelope GetFullYear(string company, string year, string site, string bgttype)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GetFullYear(company , year , site , bgttype);

        }
         /// <summary>
         /// The four AccWise and CCWise retrieval methods share one parameter list and differ only
         /// in the data-layer method called. The DataSet is a reference, so any rows the data layer
         /// adds or changes appear in the caller's object; preyear is an int while every other year
         /// argument in this class is a string.
         /// </summary>
         public IEnvelope LastBudgetRetrivalAccWiseO(DataSet _dsDet, string period, int month, int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalAccWiseO(_dsDet, period, month, preyear);
         }

         public IEnvelope LastBudgetRetrivalAccWiseR(DataSet _dsDet, string period, int month, int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalAccWiseR(_dsDet, period, month, preyear);
         }

         public IEnvelope LastBudgetRetrivalCCWiseO(DataSet _dsDet, string period, int month, int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalCCWiseO(_dsDet, period, month, preyear);
         }

         public IEnvelope LastBudgetRetrivalCCWiseR(DataSet _dsDet, string period, int month, int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalCCWiseR(_dsDet, period, month, preyear);
         }


         public IEnvelope GetAccCostBothWiseBudgetO(DataSet _dsDet,string period, int month,int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.GetAccCostBothWiseBudgetO(_dsDet, period, month,preyear);
         }

         /// <summary>
         /// acccode and costcentrecode are both strings given by position, so a swapped pair
         /// reaches the data layer unnoticed; GetAccCostBothWiseBudgetO and R take the same list
         /// without these two.
         /// </summary>
         public IEnvelope LastBudgetRetrivalBothO(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalBothO(_dsDet, period, month, preyear, acccode, costcentrecode);
         }

         public IEnvelope GetAccCostBothWiseBudgetR(DataSet _dsDet, string period, int month, int preyear)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.GetAccCostBothWiseBudgetR(_dsDet, period, month, preyear);
         }

         public IEnvelope LastBudgetRetrivalBothR(DataSet _dsDet, string period, int month, int preyear, string acccode, string costcentrecode)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.LastBudgetRetrivalBothR(_dsDet, period, month, preyear, acccode, costcentrecode);
         }

        /// <summary>
        /// Unlike the AutoPopulate methods below, this one also passes company, year and bgttype
        /// alongside the DataSet, period, ccode and ccdesc.
        /// </summary>
        public IEnvelope CopyBudgetFromTo(DataSet _dsDet, string period, string ccode, string ccdesc, string company, string year, string bgttype)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.CopyBudgetFromTo(_dsDet, period, ccode, ccdesc, company, year, bgttype);
        }

        /// <summary>
        /// Eight AutoPopulate methods share the leading DataSet, period, ccode and ccdesc; the
        /// Range ones add AccountCodeFr/To, CCFr/To or both pairs, and the All ones add nothing.
        /// Bounds go on as strings, so whether they are inclusive, and how they compare, is decided
        /// by the data layer.
        /// </summary>
        public IEnvelope AutoPopulateBudgetAccRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetAccRangeW(_dsDetails, period, ccode, ccdesc, AccountCodeFr, AccountCodeTo);


        }

        public IEnvelope AutoPopulateBudgetAccAllW(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetAccAllW(_dsDetails, period, ccode, ccdesc);


        }

        public IEnvelope AutoPopulateBudgetCCRangeW(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetCCRangeW(_dsDetails, period, ccode, ccdesc,CCFr,CCTo);

        }

        public IEnvelope AutoPopulateBudgetCCAllW(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetCCAllW(_dsDetails, period, ccode, ccdesc);

        }

        /// <summary>
        /// The only call with both pairs; all four bounds are strings, so their order must match
        /// the data layer's exactly.
        /// </summary>
        public IEnvelope AutoPopulateBudgetBothRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo, string CCFr, string CCTo)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetBothRange(_dsDetails, period, ccode, ccdesc, AccountCodeFr, AccountCodeTo, CCFr, CCTo);

        }

        public IEnvelope AutoPopulateBudgetBothAccRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string AccountCodeFr, string AccountCodeTo)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetBothAccRange(_dsDetails, period, ccode, ccdesc, AccountCodeFr, AccountCodeTo);

        }

        public IEnvelope AutoPopulateBudgetBothCCRange(DataSet _dsDetails, string period, string ccode, string ccdesc, string CCFr, string CCTo)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetBothCCRange(_dsDetails, period, ccode, ccdesc, CCFr, CCTo);

        }

        public IEnvelope AutoPopulateBudgetBothAll(DataSet _dsDetails, string period, string ccode, string ccdesc)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.AutoPopulateBudgetBothAll(_dsDetails, period, ccode, ccdesc);
        }

        /// <summary>
        /// Paging values are forwarded unchecked, so a zero or negative PageIndex or PageSizeCount
        /// reaches the data layer; null filters do too.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GridPopulationResult(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        /// <summary>
        /// The sequence comes back as a string, the same type that CheckRecordExists, DeleteByCode
        /// and UpdateBudgetEntry take for theirs, so it needs no conversion between them.
        /// </summary>
        public string GetSequenceNumber(string company, string accode, int period, string year, string sitecode)
        {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
             return objDL.GetSequenceNumber(company, accode, period, year, sitecode);
        }


        /// <summary>
        /// The result is an envelope, not a bool, so the caller reads the answer out of it; the key
        /// is GetSequenceNumber's arguments plus type and seqno.
        /// </summary>
        public IEnvelope CheckRecordExists(string company, string accode, int period, string year, string type, string sitecode, string seqno)
         {
             IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.CheckRecordExists(company, accode, period, year, type, sitecode, seqno);
         }


        /// <summary>
        /// The Yr methods mirror GetSequenceNumber, CheckRecordExists and DeleteByCode with the int
        /// period dropped and the remaining arguments kept in the same order.
        /// </summary>
        public string GetSequenceNumberYr(string company, string accode, string year, string sitecode)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.GetSequenceNumberYr(company, accode, year, sitecode);
        }

        public IEnvelope CheckRecordExistsYr(string company, string accode, string year, string type, string sitecode, string seqno)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.CheckRecordExistsYr(company, accode, year, type, sitecode, seqno);
        }


        public int DeleteByCodeYr(string company, string sitecode, string code, string year, string seq_no)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.DeleteByCodeYr(company, sitecode, code, year, seq_no);
        }

        /// <summary>
        /// Eight new values, seven strings then the decimal amount, come before seven old ones;
        /// thirteen of the fifteen are strings, so a swap still compiles. oldper is a decimal while
        /// DeleteByCode takes an int, so period 3 goes in as 3m.
        /// </summary>
        public int UpdateBudgetEntry(string newacc_code, string newcc_code, string newana_code, string newana_code2, string newana_code3, string newana_code4,
            string newana_code5, decimal newalloc_amt, string oldacc_code, string oldcomp, decimal oldper, string oldyr, string oldtype, string oldseq, string oldsite)
        {
            IDBBudgetOriginal objDL = new GLDataLayer.BudgetOriginal();
            return objDL.UpdateBudgetEntry(newacc_code, newcc_code, newana_code, newana_code2, newana_code3, newana_code4,
            newana_code5, newalloc_amt, oldacc_code, oldcomp, oldper, oldyr, oldtype, oldseq, oldsite);

        }



    }
}
