using System;
using System.Data;
using System.Linq;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Receipts (AR_RECEIPTMST) as revised and posted: each names its bank (RM_BK_CODE), a serial per company and year
    /// (RM_SERIAL) and the voucher it posts (RM_VCHR_TYPE, RM_VCHR_NO), whose lines are the bank's, the payer's and the
    /// withholding tax's (VD_LINE_TYPE 'B', 'P', 'W').
    /// </summary>
    public class ReviseReceipt : IDBReviseReceipt
    {
        /// <summary>The receipts of company @0, year @1, bank @2, voucher type @3 and serial @4.</summary>
        const string BySerial = " WHERE RM_CO_CODE = @0 AND RM_YEAR = @1 AND RM_BK_CODE = @2 AND RM_VCHR_TYPE = @3 AND RM_SERIAL = @4";

        /// <summary>The current company, site, year and period's receipt numbered @4.</summary>
        static readonly string Current = Docs.Key("RM_");

        /// <summary>The current company's receipts.</summary>
        public IEnvelope GetallRecords()
        {
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT * FROM AR_RECEIPTMST WHERE RM_CO_CODE = @0 ORDER BY RM_YEAR, RM_PER, RM_NO", UXUtilities.CompanyCode);
        }

        public IEnvelope GetDataByCode(string Code)
        {
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT * FROM AR_RECEIPTMST" + Current, Session(Code));
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM AR_RECEIPTMST" + Current, Session(Code));
        }

        static object[] Session(string code)
        {
            return new object[] { UXUtilities.CompanyCode, UXUtilities.SiteCode, UXUtilities.Curr_Year, UXUtilities.Curr_Per, code };
        }

        /// <summary>
        /// The company's receipts of the year up to the period, in the site range, with the payer's title (CS_TITLE); each
        /// criterion given (not empty) must match: title, number, date (yyyy-MM-dd), received from, amount, voucher type,
        /// period, voucher number, site, status, withholding tax, the user who made it and the bank (shpf_bb).
        /// </summary>
        public IEnvelope GetReviseDetails(string DebTitle, string RecNum, string RecDate, string RevFrom, string RecAmt, string RecVchrTyp,
            string REcVchrPer, string VchrNum, string siteCode, string recStatus, string WhtType, string company, string year, int period,
            string user, string sitefrom, string siteto, string shpf_bb)
        {
            string[] cols = { "CS_TITLE", "RM_NO", "date(RM_DT)", "RM_RECV_FROM", "RM_AMOUNT", "RM_VCHR_TYPE", "RM_PER", "RM_VCHR_NO", "RM_SITE_CODE",
                "RM_STATUS", "RM_WHT_CODE", "RM_CREATEDBY", "RM_BK_CODE" };
            object[] args = { company, year, period, sitefrom, siteto, DebTitle, RecNum, RecDate, RevFrom, RecAmt, RecVchrTyp, REcVchrPer, VchrNum, siteCode,
                recStatus, WhtType, user, shpf_bb };
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT AR_RECEIPTMST.*, CS_TITLE FROM AR_RECEIPTMST LEFT JOIN GL_CUSTSUPP ON CS_CO_CODE = RM_CO_CODE "
                + "AND CS_CODE = RM_CS_CODE WHERE RM_CO_CODE = @0 AND RM_YEAR = @1 AND RM_PER <= @2 AND RM_SITE_CODE BETWEEN @3 AND @4"
                + string.Concat(cols.Select((c, i) => string.IsNullOrEmpty((string)args[i + 5]) ? "" : " AND " + c + " = @" + (i + 5))) + " ORDER BY RM_DT, RM_NO", args);
        }

        /// <summary>The current company and site's receivables preferences (program AR).</summary>
        public IEnvelope GetReceiptPreferences()
        {
            return new Preferences().RptPreferenceReport("PM_PRG_CODE = @0", new object[] { "AR" });
        }

        /// <summary>The date of the company's latest receipt in the period.</summary>
        public string GetReceiptLastDate(string company, string year, int period)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MAX(RM_DT) FROM AR_RECEIPTMST WHERE RM_CO_CODE = @0 AND RM_YEAR = @1 AND RM_PER = @2", company, year, period));
        }

        public string GetMaximumReceipt(string company, string year, int period, string text, string aCode)
        {
            return Highest(" AND RM_PER = @3 AND RM_BK_CODE = @4", company, year, text, period, aCode);
        }

        public string GetMaximumReceiptByPeriod(string company, string year, int period, string text)
        {
            return Highest(" AND RM_PER = @3", company, year, text, period);
        }

        public string GetMaximumReceiptByYear(string company, string year, string text)
        {
            return Highest("", company, year, text);
        }

        /// <summary>The highest receipt number of company @0 and year @1 that starts with @2 and meets cond; null when none.</summary>
        static string Highest(string cond, params object[] args)
        {
            args[2] = args[2] ?? "";
            return SqlHelper.Scalar("SELECT RM_NO FROM AR_RECEIPTMST WHERE RM_CO_CODE = @0 AND RM_YEAR = @1 AND substr(RM_NO, 1, length(@2)) = @2" + cond
                + " ORDER BY length(RM_NO) DESC, RM_NO DESC LIMIT 1", args) as string;
        }

        /// <summary>The date of the period's receipt with serial maxreceipt, else null.</summary>
        public DateTime? GetReceiptDate(string company, string year, int period, decimal maxreceipt)
        {
            return SqlHelper.Rows(SqlHelper.Query("AR_RECEIPTMST", "SELECT RM_DT FROM AR_RECEIPTMST WHERE RM_CO_CODE = @0 AND RM_YEAR = @1 AND RM_PER = @2 AND RM_SERIAL = @3",
                company, year, period, maxreceipt)).Rows.Cast<DataRow>().Select(r => r[0] as DateTime?).FirstOrDefault();
        }

        /// <summary>The credits to account v of the company's live posted vouchers dated up to chqDate (any date when null), of cost centre selectedValue (any when empty).</summary>
        public decimal GetTotalCreditAmt(string v, string company, DateTime? chqDate, string selectedValue)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT IFNULL(SUM(VD_CREDIT), 0) FROM " + Ledger.Lines + " WHERE VD_ACC_CODE = @0 AND VD_CO_CODE = @1 "
                + "AND (@2 IS NULL OR date(VM_DT) <= date(@2)) AND IFNULL(@3, '') IN ('', VD_CC_CODE) AND VM_DELETED = '0' AND VM_PST_TAG = '1'", v, company, chqDate, selectedValue));
        }

        /// <summary>The credits to account v in the one voucher, of cost centre selectedValue (any when empty).</summary>
        public decimal GetTotalCreditAmtPayee(string company, string v, int period, string year, string vchrtype, string vchr_no, string selectedValue)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT IFNULL(SUM(VD_CREDIT), 0) FROM GL_VCHRDETAIL WHERE VD_CO_CODE = @0 AND VD_ACC_CODE = @1 AND VD_PER = @2 "
                + "AND VD_YEAR = @3 AND VD_VCHR_TYPE = @4 AND VD_NO = @5 AND IFNULL(@6, '') IN ('', VD_CC_CODE)", company, v, period, year, vchrtype, vchr_no, selectedValue));
        }

        /// <summary>The date of the latest live voucher of the type in the period.</summary>
        public string GetMaximumVoucherDate(string company, string vouchertype, string year, int period)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT MAX(VM_DT) FROM GL_VCHRMASTER WHERE VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1 AND VM_YEAR = @2 AND VM_PER = @3 "
                + "AND VM_DELETED = '0'", company, vouchertype, year, period));
        }

        /// <summary>The current company and site's base currency.</summary>
        public string GetBaseCurrncy()
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT PAR_BASE_CURR FROM GL_PARAMETER WHERE PAR_CO_CODE = @0 AND PAR_SITE_CODE = @1",
                UXUtilities.CompanyCode, UXUtilities.SiteCode));
        }

        /// <summary>The customer's title; empty when the company has no such customer.</summary>
        public string f_ValidateParty(string party, string comp)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT CS_TITLE FROM GL_CUSTSUPP WHERE CS_CODE = @0 AND CS_CO_CODE = @1 AND CS_TYPE = 'C'", party, comp));
        }

        /// <summary>The current company and site's preference MULTICURR of program AR ('1' when receipts may be in other currencies).</summary>
        public string IsMultiCurrAllow()
        {
            return new Company_DL().GetPref("MULTICURR", "AR", null, null);
        }

        /// <summary>The cost centre's description when its type is in the range; empty when not.</summary>
        public string f_ValidateCostCentre(string company, string ls_CrCostCentre, string typefrom, string typeto)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT CC_DESC FROM GL_COSTCENTER WHERE CC_CO_CODE = @0 AND CC_CODE = @1 AND CC_TYPE BETWEEN @2 AND @3",
                company, ls_CrCostCentre, typefrom, typeto));
        }

        /// <summary>The company's highest receipt serial of the year; 0 when none.</summary>
        public decimal GetMaximumSerial(string year, string company)
        {
            return Convert.ToDecimal(SqlHelper.Scalar("SELECT IFNULL(MAX(RM_SERIAL), 0) FROM AR_RECEIPTMST WHERE RM_YEAR = @0 AND RM_CO_CODE = @1", year, company));
        }

        public bool CheckIfReceiptExist(string company, string site, string year, int period, string rcptno)
        {
            return Docs.Any("AR_RECEIPTMST" + Docs.Key("RM_"), company, site, year, period, rcptno);
        }

        /// <summary>
        /// Posts receipts: writes the master's receipt rows, a posted voucher for each (dated, described and made by as the
        /// receipt, its payer the customer) and the detail's voucher lines, together.
        /// </summary>
        public int InsertReceipt(IEnvelope setReceipt)
        {
            return SqlHelper.Transaction(() => SqlHelper.Insert("AR_RECEIPTMST", setReceipt) + SqlHelper.Rows(setReceipt).Rows.Cast<DataRow>().Sum(r =>
                SqlHelper.Execute("INSERT INTO GL_VCHRMASTER (VM_CO_CODE, VM_SITE_CODE, VM_YEAR, VM_PER, VM_VCHR_TYPE, VM_NO, VM_DT, VM_DESC, VM_PAYEE, VM_CREATEDBY, "
                    + "VM_PST_TAG, VM_VERIFIED) SELECT RM_CO_CODE, RM_SITE_CODE, RM_YEAR, RM_PER, RM_VCHR_TYPE, RM_VCHR_NO, RM_DT, RM_DESC, RM_CS_CODE, RM_CREATEDBY, '1', '1' "
                    + "FROM AR_RECEIPTMST" + Docs.Key("RM_", "TYPE"), Docs.Keys("RM_", "TYPE").Select(c => r[c]).ToArray()))
                + SqlHelper.Insert("GL_VCHRDETAIL", setReceipt.GetDetail()));
        }

        /// <summary>The receipt of the bank, serial and voucher type in the period.</summary>
        public IEnvelope GetEditReceiptDetails(string cmp, string yrr, decimal per, string bnkcd, string ser, string vcty)
        {
            return SqlHelper.Query("AR_RECEIPTMST", "SELECT * FROM AR_RECEIPTMST" + BySerial + " AND RM_PER = @5", cmp, yrr, bnkcd, vcty, ser, per);
        }

        public IEnvelope GetEditPayeeCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
        {
            return Lines("P", cmp, yrr, per, vchno, vcty);
        }

        public IEnvelope GetEditBankCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
        {
            return Lines("B", cmp, yrr, per, vchno, vcty);
        }

        public IEnvelope GetEditWHTCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, string vchno, string vcty)
        {
            return Lines("W", cmp, yrr, per, vchno, vcty);
        }

        /// <summary>The voucher's lines of the kind (VD_LINE_TYPE), with their account's title and cost centre's description.</summary>
        static IEnvelope Lines(string kind, string cmp, string yrr, decimal per, string vchno, string vcty)
        {
            return SqlHelper.Query("GL_VCHRDETAIL", "SELECT GL_VCHRDETAIL.*, COA_TITLE, CC_DESC FROM GL_VCHRDETAIL LEFT JOIN GL_COA ON COA_CO_CODE = VD_CO_CODE "
                + "AND COA_CODE = VD_ACC_CODE LEFT JOIN GL_COSTCENTER ON CC_CO_CODE = VD_CO_CODE AND CC_CODE = VD_CC_CODE WHERE VD_CO_CODE = @0 AND VD_YEAR = @1 "
                + "AND VD_PER = @2 AND VD_NO = @3 AND VD_VCHR_TYPE = @4 AND VD_LINE_TYPE = @5 ORDER BY VD_SEQ", cmp, yrr, per, vchno, vcty, kind);
        }

        /// <summary>Deletes the receipt and moves the voucher it posted, with its lines, to the deleted-voucher data, together.</summary>
        public int DeleteReceipt(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            object[] args = { gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo };
            return SqlHelper.Transaction(() =>
            {
                Ledger.Remove(" WHERE " + OfReceipt, args);
                return SqlHelper.Execute("DELETE FROM AR_RECEIPTMST" + BySerial, args);
            });
        }

        /// <summary>The vouchers (VM_) that the receipts BySerial picks posted.</summary>
        static readonly string OfReceipt = "EXISTS (SELECT 1 FROM AR_RECEIPTMST" + BySerial + " AND " + Docs.Posted("RM_", "VM_") + ")";

        /// <summary>"1" when a receivables date of the company is locked within the period, else "0".</summary>
        public string CheckClosedPeriod(int period, string year, string company)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COUNT(*) > 0 FROM GL_CLOSEDDATE JOIN GL_CALPERIOD ON CD_DATE BETWEEN CP_START_DATE AND CP_END_DATE "
                + "WHERE CP_PER = @0 AND CP_YEAR = @1 AND CP_CO_CODE = @2 AND CD_CO_CODE = @2 AND CD_APP_CODE = 'AR'", period, year, company));
        }

        /// <summary>Cancels the receipt: its status becomes 'C' and the voucher it posted is marked deleted, together.</summary>
        public int UpdateReceiptStatusForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_DebitCode, string ls_ChqVchrType, decimal ld_ReceiptSrNo)
        {
            object[] args = { gs_CompanyCode, gs_CurrentYear, ls_DebitCode, ls_ChqVchrType, ld_ReceiptSrNo };
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("UPDATE GL_VCHRMASTER SET VM_DELETED = '1' WHERE " + OfReceipt, args);
                return SqlHelper.Execute("UPDATE AR_RECEIPTMST SET RM_STATUS = 'C'" + BySerial, args);
            });
        }

        /// <summary>The current company and site's voucher types.</summary>
        public IEnvelope GetVoucherType()
        {
            return new Company_DL().VoucherType(null, null);
        }

        public IEnvelope GetVoucherTypeUserWise(string user, string company)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT GL_VCHRTYPE.* FROM GL_VCHRTYPE JOIN GL_VCHRTYPEUSER ON VTU_CO_CODE = VT_CO_CODE AND VTU_VCHRTYPE = VT_CODE "
                + "WHERE VTU_USR_ID = @0 AND VT_CO_CODE = @1 ORDER BY VT_CODE", user, company);
        }
    }
}
