/*
 * Front for bill, receipt, voucher and bank account data: each method except Edit and GetByID
 * builds a new data-layer object, calls the matching method with the same arguments and returns
 * its result untouched. Most calls go to GLDataLayer's Bills. GetSpecificBank, Insert, Remove and
 * UpdateBankAccount go to BankAccounts_DL, and InsertVchrMaster and DeleteBills go to
 * OutstandingBills. There are no fields, so no state is shared between calls, and this class
 * imposes no call order or transaction across its inserts, updates and deletes. The only
 * conversion made here is in CountMasterBillPeriod, which widens an int period to decimal.
 */
using iSherp_Core.GL;
using iSherp_Core;
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using GLDataLayer;

namespace GLSetup
{
    public class Bills_BL : IBLBills
    {

        /// <summary>
        /// Unlike the analysis classes, GetAll is supported here and hands the envelope to
        /// Bills.SelectAll.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBBills b = new Bills();
            return b.SelectAll(_envelope);
        }

        /// <summary>
        /// Takes period as an int while most methods here take decimal; the int is passed through,
        /// and the decimal result comes from the data layer.
        /// </summary>
        public decimal getbillinfo(string co_code, string site_code, string year, int period, string bill_no)
        {
            IDBBills b = new Bills();
            return b.getbillinfo(co_code, site_code, year, period, bill_no);
        }

        /// <summary>
        /// DateTo comes before DateFrom in this signature and is forwarded in that same order, so
        /// callers must keep to that order.
        /// </summary>
        public IEnvelope GetSelectRecord(string ls_FrVerified, string ls_ToVerified, string ls_FrPosted,
            string ls_ToPosted, string DateTo, string DateFrom)
        {
            IDBBills b = new Bills();
            return b.GetSelectRecord(ls_FrVerified,ls_ToVerified,ls_FrPosted,ls_ToPosted,DateTo,DateFrom);
        }

        /// <summary>
        /// rectype is forwarded with year, period and company, and this class does not check which
        /// record types are valid.
        /// </summary>
        public IEnvelope GetallBills(string year, decimal period, string company, string rectype)
        {
            IDBBills b = new Bills();
            return b.GetallBills(year,period,company,rectype);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }



        public int Edit(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both the supplier and bank pick lists come from Bills, not from a supplier or bank data
        /// layer.
        /// </summary>
        public IEnvelope GetPickListData(string SuppCode)
        {
            IDBBills b = new Bills();
            return b.GetPickListData(SuppCode);
        }
        public IEnvelope GetBankPickListData(string bnkCode)
        {
            IDBBills b = new Bills();
            return b.GetBankPickListData(bnkCode);

        }

        /// <summary>
        /// The detail and master voucher queries take the same six key arguments, so the same
        /// values fetch both halves.
        /// </summary>
        public IEnvelope GetVchrDetailQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo)
        {
            IDBBills b = new Bills();
            return b.GetVchrDetailQuery(per,sitecode,company,year,dsDocNo,docNo);
        }

        public IEnvelope GetVchrMstrQuery(decimal per, string sitecode, string company, string year, decimal dsDocNo, string docNo)
        {
            IDBBills b = new Bills();
            return b.GetVchrMstrQuery(per,sitecode,company,year,dsDocNo,docNo);
        }

        public IEnvelope GetInvoiceGrid1(string CustCode, string type, string company, string curr, String year, decimal period)
        {
            IDBBills b = new Bills();
            return b.GetInvoiceGrid1(CustCode,type,company,curr,year,period);

        }

        public IEnvelope GetInvoiceGrid2(string IdNo, string site,string company, string year,decimal period)
        {
            IDBBills b = new Bills();
            return b.GetInvoiceGrid2(IdNo,site,company,year,period);
        }


        /// <summary>
        /// GetReceiptDetailsQuery1 and GetReceiptDetailsQuery take identical parameters and differ
        /// only in which Bills method they reach.
        /// </summary>
        public IEnvelope GetReceiptDetailsQuery1(string no, string type,string company, string site, string year,decimal period)
        {
            IDBBills b = new Bills();
            return b.GetReceiptDetailsQuery1(no, type, company,site, year,period);

        }
        public IEnvelope GetReceiptDetailsQuery(string no, string type ,string company, string site, string year, decimal period)
        {
            IDBBills b = new Bills();
            return b.GetReceiptDetailsQuery(no, type, company, site, year, period);

        }
        public IEnvelope GetReceiptDetails(string company, string site, string year, decimal period, string rmNo)
        {
            IDBBills b = new Bills();
            return b.GetReceiptDetails(company,site,year,period,rmNo);
        }

        /// <summary>
        /// Receipts are written in pieces. Master, detail and other-transaction records each have
        /// their own insert, update and delete call, and each call uses its own Bills object.
        /// </summary>
        public int InsertReceiptMstr(IEnvelope SetData)
        {
            IDBBills dbrecp = new Bills();
            return dbrecp.InsertReceiptMstr(SetData);

        }

        /// <summary>
        /// The three receipt deletes share one key (company, site, year, per, no, type), and none
        /// triggers the others here. Removing a whole receipt means calling each one, in whatever
        /// order the data layer requires.
        /// </summary>
        public int DeleteAR_RECEIPTDTL(string company, string site, string year, decimal per, string no, string type)
        {
            IDBBills b = new Bills();
            return b.DeleteAR_RECEIPTDTL(company,site,year,per,no,type);
        }

        public int DeleteAR_RECPOTHERTR(string company, string site, string year, decimal per, string no, string type)
        {
            IDBBills b = new Bills();
            return b.DeleteAR_RECPOTHERTR(company, site, year, per, no, type);
        }

        public int DeleteAR_RECEIPTMST(string company, string site, string year, decimal per, string no, string type)
        {
            IDBBills b = new Bills();
            return b.DeleteAR_RECEIPTMST(company, site, year, per, no, type);
        }

        /// <summary>
        /// Voucher tracking entries are added here and removed through DeleteVchrTrack, and both go
        /// to Bills.
        /// </summary>
        public int InsertVchrTrack(IEnvelope SetData)
        {
            IDBBills b = new Bills();
            return b.InsertVchrTrack(SetData);
        }

        public IEnvelope GetTransaction(decimal per, string sitecode, string company, string year, string no, string type)
        {
            IDBBills b = new Bills();
            return b.GetTransaction(per,sitecode,company,year,no,type);
        }

        public int InsertReceiptDtl(IEnvelope SetData)
        {
            IDBBills dbrecp = new Bills();
            return dbrecp.InsertReceiptDtl(SetData);

        }

        public int InsertAR_RECPOTHERTR(IEnvelope SetData)
        {
            IDBBills dbrecp = new Bills();
            return dbrecp.InsertAR_RECPOTHERTR(SetData);
        }

       /// <summary>
       /// Returns the int from Bills.UpdateReceiptMstr unchanged; the meaning of a zero or negative
       /// value is set by the data layer.
       /// </summary>
       public int UpdateReceiptMstr(IEnvelope _envelope)
        {
            IDBBills dbrecp = new Bills();
            return dbrecp.UpdateReceiptMstr(_envelope);
        }
       public int UpdateReceiptDtl(IEnvelope _envelope)
       {
           IDBBills dbrecp = new Bills();
           return dbrecp.UpdateReceiptDtl(_envelope);
       }
       public int UpdateAR_RECPOTHERTR(IEnvelope _envelope)
       {
           IDBBills dbrecp = new Bills();
           return dbrecp.UpdateAR_RECPOTHERTR(_envelope);

       }

       /// <summary>
       /// Paging and filter values are forwarded exactly as given, with no range check here.
       /// </summary>
       public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string filterCode, string filterDecription)
       {
            IDBBills dbGrid = new Bills();
            return dbGrid.GridPopulationResult(_Pageindex,_pagesize,filterCode,filterDecription);
       }


        /// <summary>
        /// From here through UpdateBankAccount the calls go to BankAccounts_DL, so these four
        /// methods act on bank accounts even though they sit in the bills class.
        /// </summary>
        public IEnvelope GetSpecificBank(string cocode, string bank_code)
       {
           IDBBankAccounts dblib = new BankAccounts_DL();
           return dblib.GetSpecificBank(cocode, bank_code);
       }

       /// <summary>
       /// The interface's Insert creates a bank account through BankAccounts_DL.Create. Bills
       /// themselves are inserted through InsertBillMaster and InsertBillDetail.
       /// </summary>
       public int Insert(IEnvelope _envelope)
       {
           IDBBankAccounts dblib = new BankAccounts_DL();
           return dblib.Create(_envelope);
       }

       /// <summary>
       /// Remove likewise maps to BankAccounts_DL.Delete and returns its int unchanged.
       /// </summary>
       public int Remove(IEnvelope _envelope)
       {
           IDBBankAccounts dblib = new BankAccounts_DL();
           return dblib.Delete(_envelope);
       }

       public int UpdateBankAccount(IEnvelope _envelope)
       {
           IDBBankAccounts dblib = new BankAccounts_DL();
           return dblib.UpdateBankAccount(_envelope);
       }



        /// <summary>
        /// This method and DeleteBills are the only two that use OutstandingBills.
        /// </summary>
        public int InsertVchrMaster(IEnvelope setBills)
        {

            IDBOutstandingBills dbBills = new GLDataLayer.OutstandingBills();
            return dbBills.InsertVchrMaster(setBills);
        }

        /// <summary>
        /// The key order here is rectype, company, voucher type, year, period, voucher number. This
        /// differs from the company-then-site order used by most Bills calls, so keep it when
        /// calling.
        /// </summary>
        public int DeleteBills(string rectype, string cmp, string vouchertype, string yr, decimal pr, string vchno)
        {

            IDBOutstandingBills dbBills = new GLDataLayer.OutstandingBills();
            return dbBills.DeleteBills(rectype, cmp, vouchertype, yr, pr, vchno);
        }
        /// <summary>
        /// Returns a string rather than a bool, and the meaning of its value is set by Bills.
        /// </summary>
        public string CheckIfVoucherExist(string company, string site, string year, decimal period, string vouchertype, string voucherno, string rectype)
        {
            IDBBills db = new Bills();
            return db.CheckIfVoucherExist(company,site,year,period,vouchertype,voucherno,rectype);
        }

        public IEnvelope GetDetails(string bm_no, string company,string site, string year, decimal period)
        {
            IDBBills b = new Bills();
            return b.GetDetails(bm_no,company,site,year,period);
        }

        public IEnvelope GetRevenueType()
        {
            IDBBills b = new Bills();
            return b.GetRevenueType();
        }

        public string ValidateInactiveAccCode(string company, string supplier)
        {
            IDBBills b = new Bills();
            return b.ValidateInactiveAccCode(company, supplier);
        }

        /// <summary>
        /// There are two duplicate checks: one by invoice number alone and one by number plus
        /// supplier code. The second is narrower, so a number can pass it and still fail the first.
        /// </summary>
        public bool CheckifDuplcateInvoiceByNumber(string ls_SuppInvNo)
        {
            IDBBills b = new Bills();
            return b.CheckifDuplcateInvoiceByNumber(ls_SuppInvNo);
        }
        public bool CheckifDuplcateInvoiceBySupplier(string ls_SuppInvNo, string ls_SupplierCode)
        {
            IDBBills b = new Bills();
            return b.CheckifDuplcateInvoiceBySupplier(ls_SuppInvNo,ls_SupplierCode);
        }

        public IEnvelope GetBillAutoGen(string doc, string comp)
        {
            IDBBills b = new Bills();
            return b.GetBillAutoGen(doc,comp);
        }

        /// <summary>
        /// period arrives as an int and Convert.ToDecimal widens it before the call. Every int fits
        /// exactly in a decimal, so 12 becomes 12m with no rounding or overflow.
        /// </summary>
        public bool CountMasterBillPeriod(string company, string site, string year, int period, string billno)
        {
            IDBBills b = new Bills();
            return b.CountMasterBillPeriod(company,site,year,Convert.ToDecimal(period),billno);
        }

        /// <summary>
        /// Year-level counterpart of CountMasterBillPeriod; it takes no period at all.
        /// </summary>
        public bool CountMasterBillYear(string company, string site, string year, string billno)
        {
            IDBBills b = new Bills();
            return b.CountMasterBillYear(company, site, year,billno);
        }

        /// <summary>
        /// There are four document-number lookups. The overloads with a decimal period scope to a
        /// period and those without scope to the year, while the NoPrefix variants drop the prefix
        /// argument. Which overload runs depends on whether a period is passed.
        /// </summary>
        public string GetMaximumDoc(string company, string site, string year, decimal period, string DocType, string prefix)
        {
            IDBBills b = new Bills();
            return b.GetMaximumDoc(company,site,year,period,DocType,prefix);
        }

        public string GetMaximumDocNoPrefix(string company, string site, string year, decimal period, string docType)
        {
            IDBBills b = new Bills();
            return b.GetMaximumDocNoPrefix(company, site, year, period, docType);
        }

        public string GetMaximumDoc(string company, string site, string year, string docType, string prefix)
        {
            IDBBills b = new Bills();
            return b.GetMaximumDoc(company,site,year,docType,prefix);
        }

        public string GetMaximumDocNoPrefix(string company, string site, string year, string docType)
        {
            IDBBills b = new Bills();
            return b.GetMaximumDocNoPrefix(company,site,year,docType);
        }

        /// <summary>
        /// Bill master and detail are inserted through separate calls, each with its own Bills
        /// object, and this class does not tie them into one unit.
        /// </summary>
        public int InsertBillMaster(IEnvelope setBillMaster)
        {
            IDBBills b = new Bills();
            return b.InsertBillMaster(setBillMaster);
        }

        public int InsertBillDetail(IEnvelope setBillDetail)
        {
            IDBBills b = new Bills();
            return b.InsertBillDetail(setBillDetail);
        }

        public IEnvelope GetEditBillDetails(string cmp, string site, string yrr, decimal per, string docno)
        {
            IDBBills b = new Bills();
            return b.GetEditBillDetails(cmp, site, yrr, per, docno);
        }

        /// <summary>
        /// The voucher type is an extra key here that GetEditBillDetails does not take.
        /// </summary>
        public IEnvelope GetEditVchrDetails(string cmp, string site, string yrr, decimal per, string vchrno, string vchtype)
        {
            IDBBills b = new Bills();
            return b.GetEditVchrDetails(cmp, site, yrr, per, vchrno, vchtype);
        }

        /// <summary>
        /// CheckifKnockoff and CheckifPurchase take the same key as GetEditBillDetails, so both can
        /// be asked about the same bill.
        /// </summary>
        public bool CheckifKnockoff(string cmp, string site, string yrr, decimal per, string docno)
        {
            IDBBills b = new Bills();
            return b.CheckifKnockoff(cmp, site, yrr, per, docno);
        }

        public bool CheckifPurchase(string cmp, string site, string yrr, decimal per, string docno)
        {
            IDBBills b = new Bills();
            return b.CheckifPurchase(cmp, site, yrr, per, docno);
        }

        /// <summary>
        /// doctype is a decimal here, while DeleteVchrTrack takes docid as a string and docno as a
        /// decimal. Names and types differ between the two, so match each signature rather than the
        /// parameter names.
        /// </summary>
        public IEnvelope GetVchrTrack(string cmp, string site, string year, decimal period, string docno, decimal doctype)
        {
            IDBBills b = new Bills();
            return b.GetVchrTrack(cmp, site, year, period, docno, doctype);
        }

        /// <summary>
        /// Takes no site argument, unlike most lookups here.
        /// </summary>
        public bool TrackKnockOff(string company, string year, decimal period, string ls_VchrNo, string as_Vchr_Type)
        {
            IDBBills b = new Bills();
            return b.TrackKnockOff(company, year, period, ls_VchrNo, as_Vchr_Type);
        }

        /// <summary>
        /// Returns an envelope rather than a bool, so the answer must be read from what Bills puts
        /// in it.
        /// </summary>
        public IEnvelope isVoucherPosted(string cmp, string site, string year, decimal period, string vchrno, string vchtype)
        {
            IDBBills b = new Bills();
            return b.isVoucherPosted(cmp, site, year, period, vchrno, vchtype);
        }

        /// <summary>
        /// GetDataByCode and GetDataByCodeSL take the same single code and differ only in the Bills
        /// method they call.
        /// </summary>
        public IEnvelope GetDataByCode(string depcode)
        {
            IDBBills b = new Bills();
            return b.GetDataByCode(depcode);
        }

        public IEnvelope GetDataByCodeSL(string depcode)
        {
            IDBBills b = new Bills();
            return b.GetDataByCodeSL(depcode);
        }

        public int UpdateBillMaster(IEnvelope setBillMaster)
        {
            IDBBills b = new Bills();
            return b.UpdateBillMaster(setBillMaster);
        }

        public int UpdateBillDetails(IEnvelope setBillDetail)
        {
            IDBBills b = new Bills();
            return b.UpdateBillDetails(setBillDetail);
        }

        /// <summary>
        /// docid is a decimal here but an int in GetBillLvl, GetGLInteg and GetVerificationLvl, so
        /// a caller holding one type must convert it for the others.
        /// </summary>
        public IEnvelope GetDocType(decimal docid, string category, string company)
        {
            IDBBills b = new Bills();
            return b.GetDocType(docid,category,company);
        }

        public IEnvelope GetBillLvl(int docid)
        {
            IDBBills b = new Bills();
            return b.GetBillLvl(docid);
        }


        public IEnvelope GetVoucherDocWise(string doctype, string company)
        {
            IDBBills b = new Bills();
            return b.GetVoucherDocWise(doctype,company);
        }

        public IEnvelope GetDetailsDocWise(string bm_no, string company, string site, string year, decimal period, string doctype)
        {
            IDBBills b = new Bills();
            return b.GetDetailsDocWise(bm_no,company,site,year,period,doctype);
        }

        /// <summary>
        /// Takes the same arguments as GetDocType but returns a string instead of an envelope.
        /// </summary>
        public string GetCategoryWiseDocument(decimal v, string category, string company)
        {
            IDBBills b = new Bills();
            return b.GetCategoryWiseDocument(v,category,company);
        }

        /// <summary>
        /// Returns a bool from Bills. The argument order puts year and period before site, unlike
        /// most methods here.
        /// </summary>
        public bool GetTagCount(string company, string year, decimal period, string site, string billno)
        {
            IDBBills b = new Bills();
            return b.GetTagCount(company, year, period, site, billno);
        }

        public int DeleteVchrTrack(string company, string site, string year, decimal period, string docid, decimal docno)
        {
            IDBBills b = new Bills();
            return b.DeleteVchrTrack(company, site, year, period, docid, docno);
        }

        /// <summary>
        /// The bill detail and master deletes share one key. As with the inserts, each must be
        /// called separately, and this class adds no transaction around them.
        /// </summary>
        public int DeleteBillDetails(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No)
        {
            IDBBills b = new Bills();
            return b.DeleteBillDetails(as_CoCode, as_SiteCode, as_Year, ai_Period, as_No);
        }

        public int DeleteBillMaster(string as_CoCode, string as_SiteCode, string as_Year, decimal ai_Period, string as_No)
        {
            IDBBills b = new Bills();
            return b.DeleteBillMaster(as_CoCode, as_SiteCode, as_Year, ai_Period, as_No);
        }

        public string GetGLInteg(int doc)
        {
            IDBBills b = new Bills();
            return b.GetGLInteg(doc);
        }

        /// <summary>
        /// Passes the int and the user name on; the returned string comes from Bills.
        /// </summary>
        public string GetVerificationLvl(int v, string user)
        {
            IDBBills b = new Bills();
            return b.GetVerificationLvl(v,user);
        }

        /// <summary>
        /// The master verify update takes level and user history strings plus the acting User.
        /// UpdateDetailVerifyTag takes a single verify tag instead, so master and detail are
        /// updated through separate calls.
        /// </summary>
        public int UpdateMasterVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerLvlHist, string ls_VerUsrHist, string User)
        {
            IDBBills b = new Bills();
            return b.UpdateMasterVerifyTag(ls_CoCode, ls_SiteCode, ls_Year, li_Period, ls_VchrType, ls_VchrNo, ls_VerLvlHist, ls_VerUsrHist, User);
        }

        public int UpdateDetailVerifyTag(string ls_CoCode, string ls_SiteCode, string ls_Year, int li_Period, string ls_VchrType, string ls_VchrNo, string ls_VerifyTag, string User)
        {
            IDBBills b = new Bills();
            return b.UpdateDetailVerifyTag(ls_CoCode,ls_SiteCode,ls_Year,li_Period,ls_VchrType,ls_VchrNo, ls_VerifyTag,User);
        }

        /// <summary>
        /// Looks up supplier data by code through Bills and returns the envelope unchanged.
        /// </summary>
        public IEnvelope GetDataBySupplier(string Code)
        {
            IDBBills b = new Bills();
            return b.GetDataBySupplier(Code);
        }
    }
}
