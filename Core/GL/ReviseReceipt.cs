/*
 * Declares an empty marker and the receipt data interface. Lookups return envelopes, validators
 * and preference reads return strings, sums and serials come back as decimals, and writes return
 * ints. InsertReceipt takes a whole envelope, while the delete and cancel methods take the key
 * parts separately.
 */
using System;

namespace iSherp_Core.GL
{
    public interface IBLReviseReceipt { }

    public interface IDBReviseReceipt
    {
        IEnvelope GetallRecords();
        IEnvelope GetDataByCode(string Code);
        int DeleteByCode(string Code);
        /// <summary>
        /// GetReviseDetails takes every field as a string except period, so callers pass dates and
        /// amounts such as RecDate and RecAmt already formatted as text.
        /// </summary>
        IEnvelope GetReviseDetails(string DebTitle, string RecNum, string RecDate, string RevFrom, string RecAmt, string RecVchrTyp,
            string REcVchrPer, string VchrNum, string siteCode, string recStatus, string WhtType, string company, string year, int period,
            string user, string sitefrom, string siteto, string shpf_bb);
        IEnvelope GetReceiptPreferences();
        string GetReceiptLastDate(string company, string year, int period);
        string GetMaximumReceipt(string company, string year, int period, string text, string aCode);
        /// <summary>
        /// GetReceiptDate's DateTime? result and GetTotalCreditAmt's DateTime? chqDate allow a
        /// missing date, unlike the string dates used elsewhere here.
        /// </summary>
        DateTime? GetReceiptDate(string company, string year, int period, decimal maxreceipt);
        decimal GetTotalCreditAmt(string v, string company, DateTime? chqDate, string selectedValue);
        decimal GetTotalCreditAmtPayee(string company, string v, int period, string year, string vchrtype, string vchr_no, string selectedValue);
        string GetMaximumVoucherDate(string company, string vouchertype, string year, int period);
        string GetBaseCurrncy();
        string f_ValidateParty(string party, string comp);
        string IsMultiCurrAllow();
        string f_ValidateCostCentre(string company, string ls_CrCostCentre, string typefrom, string typeto);
        decimal GetMaximumSerial(string year, string company);
        string GetMaximumReceiptByPeriod(string company, string year, int period, string text);
        string GetMaximumReceiptByYear(string company, string year, string text);
        /// <summary>
        /// CheckIfReceiptExist gives a yes-or-no answer for a receipt number within a company,
        /// site, year and period, which can be tested before InsertReceipt.
        /// </summary>
        bool CheckIfReceiptExist(string company, string site, string year, int period, string rcptno);
        int InsertReceipt(IEnvelope setReceipt);
        /// <summary>
        /// The edit lookups take the period as decimal while most other members use int, so callers
        /// holding an int period must convert it.
        /// </summary>
        IEnvelope GetEditReceiptDetails(string cmp, string yrr, decimal per, string bnkcd, string ser, string vcty);
        IEnvelope GetEditPayeeCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty);
        IEnvelope GetEditBankCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty);
        IEnvelope GetEditWHTCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty);
        /// <summary>
        /// DeleteReceipt and UpdateReceiptStatusForCancel take a decimal serial number, the same
        /// type that GetMaximumSerial returns.
        /// </summary>
        int DeleteReceipt(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo);
        string CheckClosedPeriod(int period, string year, string company);
        int UpdateReceiptStatusForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_DebitCode, string ls_ChqVchrType, decimal ld_ReceiptSrNo);
        IEnvelope GetVoucherType();
        IEnvelope GetVoucherTypeUserWise(string user, string company);
    }
}
