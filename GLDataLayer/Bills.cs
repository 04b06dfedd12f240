using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Bills with their lines (AP_BILLDTL), the vouchers they post (GL_VCHRTRACK), and receipts (AR_RECEIPTMST) with
    /// the bills they pay (AR_RECEIPTDTL) and their other transactions (AR_RECPOTHERTR). Bill and receipt numbers run
    /// in a document type (AP_DOCTYPE), per period or per year, with or without a prefix.
    /// </summary>
    public class Bills : OutstandingBills, IDBBills
    {
        /// <summary>What is left of a bill: its amount less the lines of receipts, not cancelled, that pay it.</summary>
        const string Balance = "BM_AMOUNT - IFNULL((SELECT SUM(RD_AMOUNT) FROM AR_RECEIPTDTL JOIN AR_RECEIPTMST ON RM_CO_CODE = RD_CO_CODE "
            + "AND RM_SITE_CODE = RD_SITE_CODE AND RM_YEAR = RD_YEAR AND RM_PER = RD_PER AND RM_NO = RD_NO AND RM_TYPE = RD_TYPE "
            + "WHERE IFNULL(RM_STATUS, '') <> 'C' AND RD_CO_CODE = BM_CO_CODE AND RD_SITE_CODE = BM_SITE_CODE AND RD_BM_YEAR = BM_YEAR "
            + "AND RD_BM_PER = BM_PER AND RD_BM_NO = BM_NO), 0)";

        /// <summary>The bill's balance (0 when there is no such bill).</summary>
        public decimal getbillinfo(string co_code, string site_code, string year, int period, string bill_no)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT " + Balance + " FROM AP_BILLMST" + Docs.Key("BM_"), co_code, site_code, year, period, bill_no));
        }

        /// <summary>The current company's bills dated in the range whose vouchers' verified and posted flags are in theirs.</summary>
        public IEnvelope GetSelectRecord(string ls_FrVerified, string ls_ToVerified, string ls_FrPosted, string ls_ToPosted, string DateTo, string DateFrom)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT AP_BILLMST.*, VM_VCHR_TYPE, VM_NO, VM_VERIFIED, VM_PST_TAG FROM " + Posted + " WHERE BM_CO_CODE = @0 "
                + "AND VM_VERIFIED BETWEEN @1 AND @2 AND VM_PST_TAG BETWEEN @3 AND @4 AND date(BM_DT) BETWEEN date(@6) AND date(@5) ORDER BY BM_DT, BM_NO",
                UXUtilities.CompanyCode, ls_FrVerified, ls_ToVerified, ls_FrPosted, ls_ToPosted, DateTo, DateFrom);
        }

        /// <summary>The current company's suppliers whose code starts with SuppCode.</summary>
        public IEnvelope GetPickListData(string SuppCode)
        {
            return SqlHelper.Query("GL_CUSTSUPP", "SELECT * FROM GL_CUSTSUPP WHERE CS_CO_CODE = @0 AND CS_TYPE = 'S' AND substr(CS_CODE, 1, length(@1)) = @1 ORDER BY CS_CODE",
                UXUtilities.CompanyCode, SuppCode ?? "");
        }

        /// <summary>The current company's banks whose code starts with bnkCode.</summary>
        public IEnvelope GetBankPickListData(string bnkCode)
        {
            return SqlHelper.Query("GL_BANK", "SELECT * FROM GL_BANK WHERE BK_CO_CODE = @0 AND substr(BK_CODE, 1, length(@1)) = @1 ORDER BY BK_CODE",
                UXUtilities.CompanyCode, bnkCode ?? "");
        }

        /// <summary>The lines of the voucher that document docNo of type dsDocNo posted.</summary>
        public IEnvelope GetVchrDetailQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.* FROM GL_VCHRTRACK JOIN GL_VCHRDETAIL ON " + Docs.Posted("TR_", "VD_")
                + Docs.Key("TR_", "DOC_TYPE") + " ORDER BY VD_SEQ", company, sitecode, year, per, docNo, dsDocNo);
        }

        /// <summary>The voucher that document docNo of type dsDocNo posted.</summary>
        public IEnvelope GetVchrMstrQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT GL_VCHRMASTER.* FROM GL_VCHRTRACK JOIN GL_VCHRMASTER ON " + Docs.Posted("TR_", "VM_")
                + Docs.Key("TR_", "DOC_TYPE"), company, sitecode, year, per, docNo, dsDocNo);
        }

        /// <summary>The customer's open bills of kind type in the currency, up to the year and period, with their balance.</summary>
        public IEnvelope GetInvoiceGrid1(string CustCode, string type, string company, string curr, string year, decimal period)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT * FROM (SELECT AP_BILLMST.*, CAST(" + Balance + " AS REAL) AS BM_BALANCE FROM AP_BILLMST) WHERE BM_CS_CODE = @0 "
                + "AND BM_TYPE = @1 AND BM_CO_CODE = @2 AND BM_CURR = @3 AND (BM_YEAR < @4 OR BM_YEAR = @4 AND BM_PER <= @5) AND BM_BALANCE > 0 ORDER BY BM_DT, BM_NO",
                CustCode, type, company, curr, year, period);
        }

        /// <summary>The lines of bill IdNo.</summary>
        public IEnvelope GetInvoiceGrid2(string IdNo, string site, string company, string year, decimal period)
        {
            return Docs.Select("AP_BILLDTL", "BD_", null, company, site, year, period, IdNo);
        }

        /// <summary>The receipt's lines, each with its bill's date, invoice number and amount.</summary>
        public IEnvelope GetReceiptDetailsQuery1(string no, string type, string company, string site, string year, decimal period)
        {
            return SqlHelper.Query("AR_RECEIPTDTL", "SELECT AR_RECEIPTDTL.*, BM_DT, BM_INV_NO, BM_AMOUNT FROM AR_RECEIPTDTL LEFT JOIN AP_BILLMST ON BM_CO_CODE = RD_CO_CODE "
                + "AND BM_SITE_CODE = RD_SITE_CODE AND BM_YEAR = RD_BM_YEAR AND BM_PER = RD_BM_PER AND BM_NO = RD_BM_NO" + Docs.Key("RD_", "TYPE") + " ORDER BY RD_SEQ",
                company, site, year, period, no, type);
        }

        public IEnvelope GetReceiptDetailsQuery(string no, string type, string company, string site, string year, decimal period)
        {
            return Docs.Select("AR_RECEIPTDTL", "RD_", "TYPE", company, site, year, period, no, type);
        }

        /// <summary>The receipt's master rows (one a document type).</summary>
        public IEnvelope GetReceiptDetails(string company, string site, string year, decimal period, string rmNo)
        {
            return Docs.Select("AR_RECEIPTMST", "RM_", null, company, site, year, period, rmNo);
        }

        public int InsertReceiptMstr(IEnvelope SetData)
        {
            return SqlHelper.Insert("AR_RECEIPTMST", SetData);
        }

        public int DeleteAR_RECEIPTDTL(string company, string site, string year, decimal per, string no, string type)
        {
            return Docs.Delete("AR_RECEIPTDTL", "RD_", "TYPE", company, site, year, per, no, type);
        }

        public int DeleteAR_RECPOTHERTR(string company, string site, string year, decimal per, string no, string type)
        {
            return Docs.Delete("AR_RECPOTHERTR", "RO_", "TYPE", company, site, year, per, no, type);
        }

        public int DeleteAR_RECEIPTMST(string company, string site, string year, decimal per, string no, string type)
        {
            return Docs.Delete("AR_RECEIPTMST", "RM_", "TYPE", company, site, year, per, no, type);
        }

        public int InsertVchrTrack(IEnvelope SetData)
        {
            return SqlHelper.Insert("GL_VCHRTRACK", SetData);
        }

        /// <summary>The receipt's other transactions.</summary>
        public IEnvelope GetTransaction(decimal per, string sitecode, string company, string year, string no, string type)
        {
            return Docs.Select("AR_RECPOTHERTR", "RO_", "TYPE", company, sitecode, year, per, no, type);
        }

        public int InsertReceiptDtl(IEnvelope SetData)
        {
            return SqlHelper.Insert("AR_RECEIPTDTL", SetData);
        }

        public int InsertAR_RECPOTHERTR(IEnvelope SetData)
        {
            return SqlHelper.Insert("AR_RECPOTHERTR", SetData);
        }

        public int UpdateReceiptMstr(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_RECEIPTMST", _envelope, Docs.Keys("RM_", "TYPE"));
        }

        public int UpdateReceiptDtl(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_RECEIPTDTL", _envelope, Docs.Keys("RD_", "TYPE", "SEQ"));
        }

        public int UpdateAR_RECPOTHERTR(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_RECPOTHERTR", _envelope, Docs.Keys("RO_", "TYPE", "SEQ"));
        }

        /// <summary>The bill's lines.</summary>
        public IEnvelope GetDetails(string bm_no, string company, string site, string year, decimal period)
        {
            return Docs.Select("AP_BILLDTL", "BD_", null, company, site, year, period, bm_no);
        }

        public IEnvelope GetRevenueType()
        {
            return SqlHelper.Query("AR_REVTYPE", "SELECT * FROM AR_REVTYPE ORDER BY RT_CODE");
        }

        /// <summary>The status of the supplier's account in the chart: 'I' when inactive.</summary>
        public string ValidateInactiveAccCode(string company, string supplier)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COA_STATUS FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1", company, supplier));
        }

        /// <summary>True when a bill of the current company carries the invoice number.</summary>
        public bool CheckifDuplcateInvoiceByNumber(string ls_SuppInvNo)
        {
            return Docs.Any("AP_BILLMST WHERE BM_CO_CODE = @0 AND BM_INV_NO = @1", UXUtilities.CompanyCode, ls_SuppInvNo);
        }

        public bool CheckifDuplcateInvoiceBySupplier(string ls_SuppInvNo, string ls_SupplierCode)
        {
            return Docs.Any("AP_BILLMST WHERE BM_CO_CODE = @0 AND BM_INV_NO = @1 AND BM_CS_CODE = @2", UXUtilities.CompanyCode, ls_SuppInvNo, ls_SupplierCode);
        }

        /// <summary>Whether the current site's document doc numbers its bills itself (DS_AUTOGEN).</summary>
        public IEnvelope GetBillAutoGen(string doc, string comp)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT DS_DOC_NO, DS_AUTOGEN FROM AP_DOCTYPE WHERE DS_DOC_NO = @0 AND DS_CO_CODE = @1 AND DS_SITE_CODE = @2",
                doc, comp, UXUtilities.SiteCode);
        }

        public bool CountMasterBillPeriod(string company, string site, string year, decimal period, string billno)
        {
            return Docs.Any("AP_BILLMST" + Docs.Key("BM_"), company, site, year, period, billno);
        }

        public bool CountMasterBillYear(string company, string site, string year, string billno)
        {
            return Docs.Any("AP_BILLMST WHERE BM_CO_CODE = @0 AND BM_SITE_CODE = @1 AND BM_YEAR = @2 AND BM_NO = @3", company, site, year, billno);
        }

        /// <summary>The next free bill number of the document type in the period, after the prefix.</summary>
        public string GetMaximumDoc(string company, string site, string year, decimal period, string DocType, string prefix)
        {
            return Docs.Next("AP_BILLMST", "BM_", "DOC_TYPE", prefix, company, site, year, period, DocType);
        }

        /// <summary>The next free bill number of the document type in the period, among numbers of digits only.</summary>
        public string GetMaximumDocNoPrefix(string company, string site, string year, decimal period, string docType)
        {
            return Docs.Next("AP_BILLMST", "BM_", "DOC_TYPE", "", company, site, year, period, docType);
        }

        public string GetMaximumDoc(string company, string site, string year, string docType, string prefix)
        {
            return Docs.Next("AP_BILLMST", "BM_", "DOC_TYPE", prefix, company, site, year, null, docType);
        }

        public string GetMaximumDocNoPrefix(string company, string site, string year, string docType)
        {
            return Docs.Next("AP_BILLMST", "BM_", "DOC_TYPE", "", company, site, year, null, docType);
        }

        public int InsertBillMaster(IEnvelope setBillMaster)
        {
            return SqlHelper.Insert("AP_BILLMST", setBillMaster);
        }

        public int InsertBillDetail(IEnvelope setBillDetail)
        {
            return SqlHelper.Insert("AP_BILLDTL", setBillDetail);
        }

        public IEnvelope GetEditBillDetails(string cmp, string site, string yrr, decimal per, string docno)
        {
            return Docs.Select("AP_BILLMST", "BM_", null, cmp, site, yrr, per, docno);
        }

        public IEnvelope GetEditVchrDetails(string cmp, string site, string yrr, decimal per, string vchrno, string vchtype)
        {
            return Docs.Select("GL_VCHRDETAIL", "VD_", "VCHR_TYPE", cmp, site, yrr, per, vchrno, vchtype);
        }

        /// <summary>True when a line of the voucher that the bill posted is knocked off, in part or whole.</summary>
        public bool CheckifKnockoff(string cmp, string site, string yrr, decimal per, string docno)
        {
            return Docs.Any("GL_VCHRTRACK JOIN GL_VCHRDETAIL ON " + Docs.Posted("TR_", "VD_") + Docs.Key("TR_") + " AND VD_SETOFF_AMT > 0", cmp, site, yrr, per, docno);
        }

        /// <summary>True when a purchase made the bill.</summary>
        public bool CheckifPurchase(string cmp, string site, string yrr, decimal per, string docno)
        {
            return Docs.Any("AP_BILLMST" + Docs.Key("BM_") + " AND BM_PURCHASE = '1'", cmp, site, yrr, per, docno);
        }

        public IEnvelope GetVchrTrack(string cmp, string site, string year, decimal period, string docno, decimal doctype)
        {
            return Docs.Select("GL_VCHRTRACK", "TR_", "DOC_TYPE", cmp, site, year, period, docno, doctype);
        }

        /// <summary>True when a line of the voucher is knocked off, in part or whole.</summary>
        public bool TrackKnockOff(string company, string year, decimal period, string ls_VchrNo, string as_Vchr_Type)
        {
            return Docs.Any("GL_VCHRDETAIL WHERE VD_CO_CODE = @0 AND VD_YEAR = @1 AND VD_PER = @2 AND VD_NO = @3 AND VD_VCHR_TYPE = @4 AND VD_SETOFF_AMT > 0",
                company, year, period, ls_VchrNo, as_Vchr_Type);
        }

        /// <summary>The voucher when it is posted; no row when it is not.</summary>
        public IEnvelope isVoucherPosted(string cmp, string site, string year, decimal period, string vchrno, string vchtype)
        {
            return SqlHelper.Query("GL_VCHRMASTER", "SELECT * FROM GL_VCHRMASTER" + Docs.Key("VM_", "VCHR_TYPE") + " AND VM_PST_TAG = '1'",
                cmp, site, year, period, vchrno, vchtype);
        }

        /// <summary>The current company's account.</summary>
        public IEnvelope GetDataByCode(string depcode)
        {
            return SqlHelper.Query("GL_COA", "SELECT * FROM GL_COA WHERE COA_CO_CODE = @0 AND COA_CODE = @1", UXUtilities.CompanyCode, depcode);
        }

        /// <summary>The current company's customer or supplier (its subsidiary-ledger account).</summary>
        public IEnvelope GetDataByCodeSL(string depcode)
        {
            return SqlHelper.Query("GL_CUSTSUPP", "SELECT * FROM GL_CUSTSUPP WHERE CS_CO_CODE = @0 AND CS_CODE = @1", UXUtilities.CompanyCode, depcode);
        }

        public int UpdateBillMaster(IEnvelope setBillMaster)
        {
            return UpdateBills(setBillMaster);
        }

        public int UpdateBillDetails(IEnvelope setBillDetail)
        {
            return SqlHelper.Update("AP_BILLDTL", setBillDetail, Docs.Keys("BD_", "SEQ"));
        }

        /// <summary>The company's document docid when it is of the category (DS_TYPE).</summary>
        public IEnvelope GetDocType(decimal docid, string category, string company)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_DOC_NO = @0 AND DS_TYPE = @1 AND DS_CO_CODE = @2", docid, category, company);
        }

        /// <summary>The verifiers of the current company and site's document, by level.</summary>
        public IEnvelope GetBillLvl(int docid)
        {
            return SqlHelper.Query("AP_DOCVERIFY", "SELECT * FROM AP_DOCVERIFY WHERE DSV_CO_CODE = @0 AND DSV_SITE_CODE = @1 AND DSV_PRGID = @2 ORDER BY DSV_VERLVL",
                UXUtilities.CompanyCode, UXUtilities.SiteCode, docid);
        }

        /// <summary>The voucher type that the company's document posts to.</summary>
        public IEnvelope GetVoucherDocWise(string doctype, string company)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT GL_VCHRTYPE.* FROM AP_DOCTYPE JOIN GL_VCHRTYPE ON VT_CO_CODE = DS_CO_CODE AND VT_CODE = DS_VT_CODE "
                + "WHERE DS_DOC_NO = @0 AND DS_CO_CODE = @1", doctype, company);
        }

        /// <summary>The bill's lines when the bill is of the document type.</summary>
        public IEnvelope GetDetailsDocWise(string bm_no, string company, string site, string year, decimal period, string doctype)
        {
            return SqlHelper.Query("AP_BILLDTL", "SELECT * FROM AP_BILLDTL" + Docs.Key("BD_") + " AND EXISTS (SELECT 1 FROM AP_BILLMST" + Docs.Key("BM_")
                + " AND BM_DOC_TYPE = @5) ORDER BY BD_SEQ", company, site, year, period, bm_no, doctype);
        }

        /// <summary>The title of the company's document v when it is of the category.</summary>
        public string GetCategoryWiseDocument(decimal v, string category, string company)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT DS_TITLE FROM AP_DOCTYPE WHERE DS_DOC_NO = @0 AND DS_TYPE = @1 AND DS_CO_CODE = @2", v, category, company));
        }

        /// <summary>True when the voucher that the bill posted is posted.</summary>
        public bool GetTagCount(string company, string year, decimal period, string site, string billno)
        {
            return Docs.Any(Posted + " WHERE BM_CO_CODE = @0 AND BM_YEAR = @1 AND BM_PER = @2 AND BM_SITE_CODE = @3 AND BM_NO = @4 AND VM_PST_TAG = '1'",
                company, year, period, site, billno);
        }

        /// <summary>Deletes the track of document docid of type docno.</summary>
        public int DeleteVchrTrack(string company, string site, string year, decimal period, string docid, decimal docno)
        {
            return Docs.Delete("GL_VCHRTRACK", "TR_", "DOC_TYPE", company, site, year, period, docid, docno);
        }

        public int DeleteBillDetails(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No)
        {
            return Docs.Delete("AP_BILLDTL", "BD_", null, as_CoCode, as_SiteCode, as_Year, ai_Period, as_No);
        }

        public int DeleteBillMaster(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No)
        {
            return Docs.Delete("AP_BILLMST", "BM_", null, as_CoCode, as_SiteCode, as_Year, ai_Period, as_No);
        }

        /// <summary>Whether the current company and site's document posts to the ledger (DS_GL_INTEG).</summary>
        public string GetGLInteg(int doc)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT DS_GL_INTEG FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_SITE_CODE = @1 AND DS_DOC_NO = @2",
                UXUtilities.CompanyCode, UXUtilities.SiteCode, doc));
        }

        /// <summary>The user's verification level on the current company and site's document v.</summary>
        public string GetVerificationLvl(int v, string user)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT DSV_VERLVL FROM AP_DOCVERIFY WHERE DSV_CO_CODE = @0 AND DSV_SITE_CODE = @1 AND DSV_PRGID = @2 "
                + "AND DSV_USERID = @3", UXUtilities.CompanyCode, UXUtilities.SiteCode, v, user));
        }

        /// <summary>Records on the voucher the levels and users that have verified it.</summary>
        public int UpdateMasterVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerLvlHist, string ls_VerUsrHist, string User)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_VERLVL_HIST = @6, VM_VERUSR_HIST = @7, VM_MODIFIEDBY = @8" + Docs.Key("VM_", "VCHR_TYPE"),
                ls_CoCode, ls_SiteCode, ls_Year, li_Period, ls_VchrNo, ls_VchrType, ls_VerLvlHist, ls_VerUsrHist, User);
        }

        /// <summary>Sets the voucher's verified flag, which stands for its lines too.</summary>
        public int UpdateDetailVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerifyTag, string User)
        {
            return SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_VERIFIED = @6, VM_MODIFIEDBY = @7" + Docs.Key("VM_", "VCHR_TYPE"),
                ls_CoCode, ls_SiteCode, ls_Year, li_Period, ls_VchrNo, ls_VchrType, ls_VerifyTag, User);
        }

        /// <summary>The current company's payables supplier entries with the code.</summary>
        public IEnvelope GetDataBySupplier(string Code)
        {
            return SqlHelper.Query("AP_SUPPLIER", "SELECT * FROM AP_SUPPLIER WHERE SUP_CO_CODE = @0 AND SUP_CODE = @1", UXUtilities.CompanyCode, Code);
        }
    }
}
