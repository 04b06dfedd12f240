/*
 * Bill and receipt storage: bill and receipt masters, details, other-transaction rows and voucher
 * tracks are inserted, updated and deleted, with readers for edit screens, pick lists and voucher
 * checks. Keys are company, site, year and a period that is decimal in most calls and int in
 * getbillinfo and the verify-tag writers. Document numbers come from GetMaximumDoc and
 * GetMaximumDocNoPrefix, each overloaded with and without a period.
 */
namespace iSherp_Core.GL
{
    public interface IBLBills { }

    public interface IDBBills
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        /// <summary>
        /// Returns a decimal directly. Because the period is an int, a decimal period from
        /// elsewhere must be cast, and the cast drops the fraction, so 3.7m becomes 3.
        /// </summary>
        decimal getbillinfo(string co_code, string site_code, string year, int period, string bill_no);
        IEnvelope GetSelectRecord(string ls_FrVerified, string ls_ToVerified, string ls_FrPosted, string ls_ToPosted, string DateTo, string DateFrom);
        IEnvelope GetallBills(string year, decimal period, string company, string rectype);
        IEnvelope GetPickListData(string SuppCode);
        IEnvelope GetBankPickListData(string bnkCode);
        IEnvelope GetVchrDetailQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo);
        IEnvelope GetVchrMstrQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo);
        IEnvelope GetInvoiceGrid1(string CustCode, string type, string company, string curr, string year, decimal period);
        IEnvelope GetInvoiceGrid2(string IdNo, string site, string company, string year, decimal period);
        IEnvelope GetReceiptDetailsQuery1(string no, string type, string company, string site, string year, decimal period);
        IEnvelope GetReceiptDetailsQuery(string no, string type, string company, string site, string year, decimal period);
        IEnvelope GetReceiptDetails(string company, string site, string year, decimal period, string rmNo);
        int InsertReceiptMstr(IEnvelope SetData);
        /// <summary>
        /// The three AR deletes share one signature (company, site, year, decimal per, no, type),
        /// so one set of keys serves all three calls.
        /// </summary>
        int DeleteAR_RECEIPTDTL(string company, string site, string year, decimal per, string no, string type);
        int DeleteAR_RECPOTHERTR(string company, string site, string year, decimal per, string no, string type);
        int DeleteAR_RECEIPTMST(string company, string site, string year, decimal per, string no, string type);
        int InsertVchrTrack(IEnvelope SetData);
        IEnvelope GetTransaction(decimal per, string sitecode, string company, string year, string no, string type);
        int InsertReceiptDtl(IEnvelope SetData);
        int InsertAR_RECPOTHERTR(IEnvelope SetData);
        int UpdateReceiptMstr(IEnvelope _envelope);
        int UpdateReceiptDtl(IEnvelope _envelope);
        int UpdateAR_RECPOTHERTR(IEnvelope _envelope);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string filterCode, string filterDecription);
        /// <summary>
        /// Returns a string rather than a bool, unlike the duplicate checks below, so callers
        /// inspect the returned text.
        /// </summary>
        string CheckIfVoucherExist(string company, string site, string year, decimal period, string vouchertype, string voucherno, string rectype);
        IEnvelope GetDetails(string bm_no, string company, string site, string year, decimal period);
        IEnvelope GetRevenueType();
        string ValidateInactiveAccCode(string company, string supplier);
        bool CheckifDuplcateInvoiceByNumber(string ls_SuppInvNo);
        bool CheckifDuplcateInvoiceBySupplier(string ls_SuppInvNo, string ls_SupplierCode);
        IEnvelope GetBillAutoGen(string doc, string comp);
        bool CountMasterBillPeriod(string company, string site, string year, decimal period, string billno);
        bool CountMasterBillYear(string company, string site, string year, string billno);
        /// <summary>
        /// Six arguments with a decimal period bind here, and five strings bind to the year-only
        /// overload. For example, GetMaximumDoc(c, s, y, 3, t, p) passes the int 3, which converts
        /// implicitly to decimal and binds here.
        /// </summary>
        string GetMaximumDoc(string company, string site, string year, decimal period, string DocType, string prefix);
        /// <summary>
        /// Five arguments bind here and four bind to the year-only GetMaximumDocNoPrefix, so arity
        /// alone picks the overload.
        /// </summary>
        string GetMaximumDocNoPrefix(string company, string site, string year, decimal period, string docType);
        string GetMaximumDoc(string company, string site, string year, string docType, string prefix);
        string GetMaximumDocNoPrefix(string company, string site, string year, string docType);
        int InsertBillMaster(IEnvelope setBillMaster);
        int InsertBillDetail(IEnvelope setBillDetail);
        IEnvelope GetEditBillDetails(string cmp, string site, string yrr, decimal per, string docno);
        IEnvelope GetEditVchrDetails(string cmp, string site, string yrr, decimal per, string vchrno, string vchtype);
        bool CheckifKnockoff(string cmp, string site, string yrr, decimal per, string docno);
        bool CheckifPurchase(string cmp, string site, string yrr, decimal per, string docno);
        /// <summary>
        /// docno is a string and doctype a decimal here, while DeleteVchrTrack takes docid as a
        /// string and docno as a decimal, so the same names hold different types.
        /// </summary>
        IEnvelope GetVchrTrack(string cmp, string site, string year, decimal period, string docno, decimal doctype);
        bool TrackKnockOff(string company, string year, decimal period, string ls_VchrNo, string as_Vchr_Type);
        /// <summary>
        /// Returns an envelope, not a bool as TrackKnockOff does.
        /// </summary>
        IEnvelope isVoucherPosted(string cmp, string site, string year, decimal period, string vchrno, string vchtype);
        IEnvelope GetDataByCode(string depcode);
        IEnvelope GetDataByCodeSL(string depcode);
        int UpdateBillMaster(IEnvelope setBillMaster);
        int UpdateBillDetails(IEnvelope setBillDetail);
        /// <summary>
        /// docid is a decimal here but an int in GetBillLvl, and GetGLInteg's doc is also an int,
        /// so passing a decimal to those needs an explicit cast.
        /// </summary>
        IEnvelope GetDocType(decimal docid, string category, string company);
        IEnvelope GetBillLvl(int docid);
        IEnvelope GetVoucherDocWise(string doctype, string company);
        IEnvelope GetDetailsDocWise(string bm_no, string company, string site, string year, decimal period, string doctype);
        string GetCategoryWiseDocument(decimal v, string category, string company);
        bool GetTagCount(string company, string year, decimal period, string site, string billno);
        int DeleteVchrTrack(string company, string site, string year, decimal period, string docid, decimal docno);
        int DeleteBillDetails(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No);
        int DeleteBillMaster(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No);
        string GetGLInteg(int doc);
        string GetVerificationLvl(int v, string user);
        /// <summary>
        /// Both verify-tag writers take an int period and a trailing User string. The master one
        /// takes the history strings ls_VerLvlHist and ls_VerUsrHist where the detail one takes
        /// ls_VerifyTag.
        /// </summary>
        int UpdateMasterVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerLvlHist, string ls_VerUsrHist, string User);
        int UpdateDetailVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerifyTag, string User);
        IEnvelope GetDataBySupplier(string Code);
    }
}
