/*
 * Passes each receipt request straight to the receipt data layer. Every method builds a new
 * GLDataLayer.ReviseReceipt, holds it as IDBReviseReceipt, forwards its arguments in the same
 * order and returns the result unchanged, so nothing is cached or shared between calls. No
 * argument is checked and no exception is caught: null strings, empty envelopes and a null date
 * reach the data layer as given.
 */
using iSherp_Core.GL;
using GLDataLayer;
using iSherp_Core;
using System;
namespace GLSetup
{
    public class ReviseReceipt : IBLReviseReceipt, IBLOperations
    {
        public IEnvelope GetAll()
        {
            // The data-layer type carries its namespace because inside GLSetup the bare name
            // ReviseReceipt binds to this class.
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetallRecords();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetallRecords();
        }

        public IEnvelope GetDataByCode(string Code)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetDataByCode(Code);
        }

        public int DeleteByCode(string Code)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.DeleteByCode(Code);
        }


        /// <summary>
        /// Eighteen arguments are forwarded by position and seventeen of them are strings, so only
        /// period, an int, is type-checked against its slot; RecDate and RecAmt arrive as strings,
        /// so any date or number parsing happens before the call or below this layer.
        /// </summary>
        public IEnvelope GetReviseDetails(string DebTitle, string RecNum, string RecDate, string RevFrom, string RecAmt, string RecVchrTyp,
            string REcVchrPer, string VchrNum, string siteCode, string recStatus, string WhtType, string company, string year, int period,
            string user, string sitefrom, string siteto, string shpf_bb)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetReviseDetails(DebTitle, RecNum, RecDate, RevFrom, RecAmt, RecVchrTyp, REcVchrPer, VchrNum, siteCode, recStatus, WhtType, 
                company, year, period, user, sitefrom, siteto, shpf_bb);

        }
        public IEnvelope GetReceiptPreferences()
        {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetReceiptPreferences();
        }

        #region Receipt Posting
        public string GetReceiptLastDate(string company, string year, int period)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetReceiptLastDate(company, year, period);
        }


        /// <summary>
        /// The maximum comes back as a string, while GetReceiptDate below takes maxreceipt as a
        /// decimal, so a caller chaining the two must convert, for example "105" to 105m.
        /// </summary>
        public string GetMaximumReceipt(string company, string year, int period, string text, string aCode)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetMaximumReceipt(company, year, period, text, aCode);
        }

        /// <summary>
        /// The nullable result is passed on as is, so callers must handle a null date as well as a
        /// value.
        /// </summary>
        public DateTime? GetReceiptDate(string company, string year, int period, decimal maxreceipt)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetReceiptDate(company, year, period, maxreceipt);
        }

        public decimal GetTotalCreditAmt(string v, string company, DateTime? chqDate, string selectedValue)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetTotalCreditAmt(v, company, chqDate, selectedValue);
        }

        /// <summary>
        /// Unlike GetTotalCreditAmt it takes no date and adds period, year, vchrtype and vchr_no;
        /// company comes first here but second there.
        /// </summary>
        public decimal GetTotalCreditAmtPayee(string company, string v, int period, string year, string vchrtype, string vchr_no, string selectedValue)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetTotalCreditAmtPayee(company, v, period, year, vchrtype, vchr_no, selectedValue);
        }

        /// <summary>
        /// Retrieve Previous Max Voucher  Date
        /// </summary>
        public string GetMaximumVoucherDate(string company, string vouchertype, string year, int period)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetMaximumVoucherDate(company, vouchertype, year, period);
        }

        /// <summary>
        /// Retrieve Currency for Base Currency
        /// </summary>
        public string GetBaseCurrncy()
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetBaseCurrncy();
        }

        public string f_ValidateParty(string party, string comp)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.f_ValidateParty(party, comp);
        }
        
        /// <summary>
        /// Check if Currency is Multicurrency allow
        /// </summary>
        public string IsMultiCurrAllow()
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            // The answer is a string, not a bool; its possible values are whatever the data layer
            // returns.
            return objDL.IsMultiCurrAllow();
        }

        public string f_ValidateCostCentre(string company, string ls_CrCostCentre, string typefrom, string typeto)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.f_ValidateCostCentre(company, ls_CrCostCentre, typefrom, typeto);
        }

        /// <summary>
        /// Returns a decimal, the type DeleteReceipt and UpdateReceiptStatusForCancel take for
        /// their serial argument, so the value passes between them without conversion.
        /// </summary>
        public decimal GetMaximumSerial(string year, string company)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetMaximumSerial(year, company);
        }

         /// <summary>
         /// ByPeriod drops aCode from GetMaximumReceipt's arguments, and ByYear below drops period
         /// as well.
         /// </summary>
         public string GetMaximumReceiptByPeriod(string company, string year, int period, string text)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetMaximumReceiptByPeriod(company, year, period, text);
        }

         public string GetMaximumReceiptByYear(string company, string year, string text)
        {
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetMaximumReceiptByYear(company, year, text);
        }


        /// <summary>
        /// For Posting
        /// Checks if the Receipt Exists
        /// </summary>
         public bool CheckIfReceiptExist(string company, string site, string year, int period, string rcptno)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.CheckIfReceiptExist(company, site, year, period, rcptno);
         }

        /// <summary>
        /// Insert Receipt
        /// </summary>
         public int InsertReceipt(IEnvelope setReceipt)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.InsertReceipt(setReceipt);
         }

        /// <summary>
        /// Get the Data of Receipt in Edit Mode
        /// </summary>
         public IEnvelope GetEditReceiptDetails(string cmp, string yrr, decimal per, string bnkcd, string ser, string vcty)
        {
            // per is a decimal here while the posting lookups above take an int period, so callers
            // convert, for example period 4 as 4m.
            IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
            return objDL.GetEditReceiptDetails(cmp, yrr, per, bnkcd, ser, vcty);
        }



         /// <summary>
         /// These three edit lookups share one parameter list and differ only in the data-layer
         /// method called; vchno takes the place of bnkcd and ser from GetEditReceiptDetails.
         /// </summary>
         public IEnvelope GetEditPayeeCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.GetEditPayeeCOA_CC_SUB_ANADetails(cmp, yrr, per, vchno, vcty);
         }

         public IEnvelope GetEditBankCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.GetEditBankCOA_CC_SUB_ANADetails(cmp, yrr, per, vchno, vcty);
         }


         public IEnvelope GetEditWHTCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.GetEditWHTCOA_CC_SUB_ANADetails(cmp, yrr, per, vchno, vcty);
         }

         public int DeleteReceipt(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.DeleteReceipt(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
         }

         /// <summary>
         /// Answers as a string rather than a bool, and takes period first, then year and company,
         /// the reverse of GetReceiptLastDate's company, year, period order.
         /// </summary>
         public string CheckClosedPeriod(int period,string year, string company)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.CheckClosedPeriod(period,year,company);
         }

         /// <summary>
         /// Shares DeleteReceipt's argument shape with ls_DebitCode in place of ls_BankCode; the
         /// int result is returned unchanged.
         /// </summary>
         public int UpdateReceiptStatusForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_DebitCode, string ls_ChqVchrType, decimal ld_ReceiptSrNo)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.UpdateReceiptStatusForCancel(gs_CompanyCode, gs_CurrentYear, ls_DebitCode, ls_ChqVchrType, ld_ReceiptSrNo);
         } 
         #endregion

         public IEnvelope GetVoucherType()
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.GetVoucherType();
         }

        /// <summary>
        /// GetVoucherTypeUserWise passes user and company on, whereas GetVoucherType above passes
        /// nothing, so its result cannot vary with either here.
        /// </summary>
        public IEnvelope GetVoucherTypeUserWise(string user, string company)
         {
             IDBReviseReceipt objDL = new GLDataLayer.ReviseReceipt();
             return objDL.GetVoucherTypeUserWise(user, company);
         }
    }
}
