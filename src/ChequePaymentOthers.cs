/*
 * Passes cheque-payment requests from the business layer to the data layer and returns each result
 * unchanged. Each member creates a new GLDataLayer.ChequePaymentOthers behind
 * IDBChequePaymentOthers and makes one call with its arguments in the same order. There are three
 * exceptions: GetNextCode goes through GLDataLayer.Calendar, and GetByID and Remove throw
 * NotSupportedException. The class has no fields, so calls share no state, and a caller that
 * writes a cheque in several steps (cheque, details, voucher master, voucher detail rows) must
 * order those calls itself. No member catches exceptions, so data-layer failures reach the caller
 * as they are.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace GLSetup
{
    /// <summary>
    /// Has no fields and no constructor of its own. Each method builds the data-layer object it
    /// needs, so an instance can be created per request or kept and reused with no difference in
    /// behaviour.
    /// </summary>
    public class ChequePaymentOthers: IBLChequePaymentOthers, IBLOperations
    {
        /// <summary>
        /// Forwards to the data layer's Update, so the names differ (Edit here, Update there). The
        /// int that Update returns is handed back without any check.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.Update(_envelope);
        }

        /// <summary>
        /// Looks up by the whtType string alone; a null or empty value goes to the data layer
        /// unchecked, and whatever envelope comes back is returned as is.
        /// </summary>
        public IEnvelope GetSupplierWhtRate(string whtType)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierWhtRate(whtType);
        }

        /// <summary>
        /// Calls GetallRecords on the data layer, spelled with a lowercase a; search for that
        /// spelling when tracing this call downward.
        /// </summary>
        public IEnvelope GetAll()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetallRecords();
        }

        /// <summary>
        /// Makes the same GetallRecords call as the parameterless overload above.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetallRecords();
        }

        /// <summary>
        /// Throws NotSupportedException on every call and never reaches the data layer.
        /// GetDataByCode is the member in this class that performs a read by a single code.
        /// </summary>
        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps Insert here to Create in the data layer and returns Create's int result unchanged.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.Create(_envelope);
        }

        /// <summary>
        /// Throws NotSupportedException on every call. DeleteByCode is the delete in this class
        /// that reaches the data layer.
        /// </summary>
        public int Remove(IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }
        #region IBLChequePaymentOthers Members
        /// <summary>
        /// Returns the envelope from the data layer's GetDataByCode for the given Code, with no
        /// null or empty check here.
        /// </summary>
        public IEnvelope GetDataByCode(string Code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetDataByCode(Code);
        }

        /// <summary>
        /// The only member that uses IDBCalendar and GLDataLayer.Calendar instead of the cheque
        /// data layer. The next code comes back as a string, so any numeric handling is left to the
        /// caller.
        /// </summary>
        public string GetNextCode(string AccCode)
        {
            IDBCalendar _objCalendar = new GLDataLayer.Calendar();
            return _objCalendar.GetNextCode(AccCode);
        }
        /// <summary>
        /// Returns the data layer's int result for the delete; callers that need to know whether a
        /// row went must read that value, because nothing is thrown here.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteByCode(Code);
        }

        /// <summary>
        /// Takes no arguments, so any filtering by user or company is not applied here;
        /// GetVoucherTypeUserWise is the variant that passes user and company.
        /// </summary>
        public IEnvelope GetVoucherType()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVoucherType();
        }

        public IEnvelope GetSupplierWhtType()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierWhtType();
        }
        /// <summary>
        /// Passes voucher type first and company second, the reverse of most members in this class,
        /// which put company first.
        /// </summary>
        public IEnvelope GetBankAccVchTypeWise(string vchrtype, string company)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetBankAccVchTypeWise(vchrtype, company);
        }

        /// <summary>
        /// Returns the highest cheque as a string. CreateMaxChq and GetMaxChequeByNumber return
        /// decimal, so results from these members are not interchangeable without a conversion.
        /// </summary>
        public string GetMaximumCheque(string cocode, string bank_code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumCheque(cocode, bank_code);
        }

        /// <summary>
        /// The period is an int while the year is a string, matching the other year and period
        /// pairs in this class.
        /// </summary>
        public string GetMaximumVoucherDate(string co_code, string chq_vchr_type, string chq_year, int chq_per)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumVoucherDate(co_code, chq_vchr_type, chq_year, chq_per);
        }

        public IEnvelope GetSupplierbyCode(string Code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierbyCode(Code);
        }

        /// <summary>
        /// Takes one type string, like GetSupplierWhtRate, and returns the data layer's envelope
        /// unchanged.
        /// </summary>
        public IEnvelope GetSupplierWhtRateLimit(string type)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierWhtRateLimit(type);
        }

        /// <summary>
        /// Despite the Create prefix this returns a decimal value from the data layer rather than
        /// an int like the Insert members do.
        /// </summary>
        public decimal CreateMaxChq(string company, string year)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateMaxChq(company, year);
        }

        public IEnvelope GetMarkedWhtRate(string supplier)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMarkedWhtRate(supplier);
        }

        /// <summary>
        /// Uses the same three keys (appcode, prdgcode, propcode) as GetPrefNoOfDays below. The
        /// result is a string, so any parsing is up to the caller.
        /// </summary>
        public string GetPrefPerm(string appcode, string prdgcode, string propcode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetPrefPerm(appcode,prdgcode,propcode);
        }
        /// <summary>
        /// Returns the number of days as a string, not a number. A caller that does arithmetic must
        /// parse it and deal with a null or non-numeric result itself.
        /// </summary>
        public string GetPrefNoOfDays(string appcode, string prdgcode, string propcode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetPrefNoOfDays(appcode, prdgcode, propcode);
        }

        /// <summary>
        /// Argument order is bankcode and then company, while GetTotalDebitAmtPayee takes company
        /// first. Both are strings, so a swap still compiles. A null dtDate is passed on as null.
        /// </summary>
        public decimal GetTotalDebitAmt(string bankcode, string company, DateTime? dtDate, string currency)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetTotalDebitAmt( bankcode,  company,  dtDate ,  currency);
        }

        /// <summary>
        /// Seven positional arguments, six of them strings. Reordering any of them still compiles
        /// but sends the wrong value to the data layer.
        /// </summary>
        public decimal GetTotalDebitAmtPayee(string company, string bankcode, int period, string year, string vchrtype, string vchr_no, string currency)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetTotalDebitAmtPayee( company,  bankcode,  period,  year,  vchrtype,  vchr_no, currency);
        }

        /// <summary>
        /// Insert methods in this region map to Create methods in the data layer (InsertCheque to
        /// CreateCheque, and so on), except InsertDelVchMaster and InsertDelVchDetail, which keep
        /// their names.
        /// </summary>
        public int InsertCheque(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateCheque(_envelope);
        }

        /// <summary>
        /// Forwards the envelope to CreateChequeWhtDetail; UpdateChequeWhtDetail is the matching
        /// update.
        /// </summary>
        public int InsertChequeWhtDetail(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateChequeWhtDetail(_envelope);
        }

        /// <summary>
        /// The last cheque number is passed as a string, while other cheque numbers in this class
        /// are decimals, so the caller must format it before calling.
        /// </summary>
        public int UpdateBankAccount(string company, string bank, string lastchq)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateBankAccount(company, bank, lastchq);
        }

        /// <summary>
        /// Creates the advice row through CreateChequeAdvice; UpdateChequeAdvice further down is
        /// the matching update.
        /// </summary>
        public int InsertChequeAdvice(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateChequeAdvice(_envelope);
        }

        /// <summary>
        /// Forwards to CreateChequeSTSP; UpdateChequeSTSP is the matching update.
        /// </summary>
        public int InsertChequeSTSP(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateChequeSTSP(_envelope);
        }

        /// <summary>
        /// Voucher master rows are written here, and the detail rows go through the separate
        /// Insert...VchrDetail members below. Nothing in this class links the two calls.
        /// </summary>
        public int InsertVchrMaster(IEnvelope _envelope)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateVchrMaster(_envelope);
        }

        /// <summary>
        /// Returns an envelope rather than a bool despite the Is prefix, so the caller must read
        /// the answer out of the envelope. IsAllowNegative works the same way.
        /// </summary>
        public IEnvelope IsSTSP(string company, string supplier)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.IsSTSP(company,supplier);
        }
        /// <summary>
        /// Looks up one voucher type by code; GetVoucherType returns them without a code filter.
        /// </summary>
        public IEnvelope GetVoucherTypeByCode(string vouchercode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVoucherTypeByCode(vouchercode);
        }

        /// <summary>
        /// One of four voucher-number lookups: by period here, then by year, by date and with
        /// company and type only. Each returns a string from its own data-layer method.
        /// </summary>
        public string GetMaximumVoucherNoByPeriod(string company, string vchrtype, string year, int period)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumVoucherNoByPeriod(company, vchrtype, year, period);
        }

        /// <summary>
        /// Same as the period lookup but without a period argument.
        /// </summary>
        public string GetMaximumVoucherNoByYear(string company, string vchrtype, string year)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumVoucherNoByYear(company, vchrtype, year);
        }

        /// <summary>
        /// The nullable date is passed on as is, including null, together with year and period.
        /// </summary>
        public string GetMaximumVoucherNoByDate(string company, string vchrtype, string year, int period, DateTime? date)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumVoucherNoByDate(company, vchrtype, year, period, date);
        }

        /// <summary>
        /// Narrowest key of the four voucher-number lookups: company and voucher type only.
        /// </summary>
        public string GetMaximumVoucherNoAnyway(string company, string vchrtype)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaximumVoucherNoAnyway(company, vchrtype);
        }

        /// <summary>
        /// Unlike the GetMaximumVoucherNo members, this check also takes a site argument, placed
        /// second after company.
        /// </summary>
        public bool CheckIfVoucherExist(string company, string site, string year, int period, string vchrtype, string vchrno)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CheckIfVoucherExist(company, site, year, period, vchrtype, vchrno);
        }

        /// <summary>
        /// The bank, payee, WHT and STSP voucher detail inserts below all take an envelope named
        /// setVchrDetail and each calls its own Create method.
        /// </summary>
        public int InsertBankVchrDetail(IEnvelope setVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateBankVchrDetail(setVchrDetail);
        }

        /// <summary>
        /// Forwards to CreatePayeeVchrDetail.
        /// </summary>
        public int InsertPayeeVchrDetail(IEnvelope setVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreatePayeeVchrDetail(setVchrDetail);
        }

        /// <summary>
        /// Forwards to CreateWHTVchrDetail.
        /// </summary>
        public int InsertWHTVchrDetail(IEnvelope setVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateWHTVchrDetail(setVchrDetail);
        }

        /// <summary>
        /// Forwards to CreateSTSPVchrDetail.
        /// </summary>
        public int InsertSTSPVchrDetail(IEnvelope setVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateSTSPVchrDetail(setVchrDetail);
        }

        /// <summary>
        /// The parameter is named setVchrDetail but is handed to CreateSupplierWht.
        /// </summary>
        public int InsertSupplierWht(IEnvelope setVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateSupplierWht(setVchrDetail);
        }

        /// <summary>
        /// Writes the cheque detail envelope through CreateChequeDet; UpdateChequeDet is the
        /// matching update.
        /// </summary>
        public int InsertChequeDet(IEnvelope setChequeDet)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateChequeDet(setChequeDet);
        }

        /// <summary>
        /// Forwards to CreateVchrTrack and returns its int result.
        /// </summary>
        public int InsertVchrTrack(IEnvelope setVchrTrack)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateVchrTrack(setVchrTrack);
        }

        /// <summary>
        /// Returns the exchange rate type as a string from the data layer, with no arguments.
        /// </summary>
        public string GetExchangeRateType()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetExchangeRateType();
        }

        /// <summary>
        /// The four keys go in the order company, supplier, year, WHT type. UpdateSuppWHT and
        /// RemoveSuppWHT use other orders.
        /// </summary>
        public IEnvelope GetPreviousWhtAmount(string CompanyCode, string SupplierCode, string Year, string WhtType)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetPreviousWhtAmount(CompanyCode,SupplierCode,Year , WhtType);
        }

        /// <summary>
        /// Takes a decimal amount plus a status string. A previous amount read through
        /// GetPreviousWhtAmount would have to be extracted from its envelope by the caller before
        /// it is passed here.
        /// </summary>
        public IEnvelope GetWHTRange(decimal ld_WHTPreviousAmount, string ls_status)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetWHTRange(ld_WHTPreviousAmount,ls_status);
        }

        /// <summary>
        /// Order is amount, company, supplier code, year and then WHT type. RemoveSuppWHT puts the
        /// type before the supplier and the year last, so the two calls cannot share an argument
        /// list.
        /// </summary>
        public int UpdateSuppWHT(decimal ld_TaxableAmt, string company, string code, string ls_Year , string ls_WhtType)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateSuppWHT( ld_TaxableAmt,  company,  code,  ls_Year,  ls_WhtType);
        }

        /// <summary>
        /// Returns an envelope, so the caller reads the decimal setting out of it.
        /// </summary>
        public IEnvelope GetNoOfDecimals()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetNoOfDecimals();
        }

        /// <summary>
        /// Returns the data layer's bool unchanged, with no arguments.
        /// </summary>
        public bool pf_GetAllowTrans()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.pf_GetAllowTrans();
        }

        /// <summary>
        /// A bool check on company and credit account. ValidateInactiveAccCode on the same pair
        /// returns a string instead.
        /// </summary>
        public bool ChkDetailCode(string company, string creditAcc)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.ChkDetailCode(company,creditAcc);
        }

        /// <summary>
        /// Returns a string rather than a bool, so the caller decides what counts as inactive from
        /// the value it gets back.
        /// </summary>
        public string ValidateInactiveAccCode(string company, string creditAcc)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.ValidateInactiveAccCode(company,creditAcc);
        }

        /// <summary>
        /// Returns the cheque preferences envelope with no filter arguments.
        /// </summary>
        public IEnvelope GetChequePreferences()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetChequePreferences();
        }

        /// <summary>
        /// The method name keeps the spelling Duplcate, which must match the interface. The result
        /// is the data layer's bool for company, bank and cheque number.
        /// </summary>
        public bool CheckifDuplcateCheque(string company, string bankcode, string chequeno)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CheckifDuplcateCheque( company,  bankcode,  chequeno);
        }

        /// <summary>
        /// The current date comes from the data layer as a string, not from the local clock in this
        /// class.
        /// </summary>
        public string f_ls_CurrentDate()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.f_ls_CurrentDate();
        }

        /// <summary>
        /// GetChequeLastDate, GetMaxChequeByNumber and GetChequeDate share the key company, year,
        /// period but return string, decimal and DateTime? in turn.
        /// </summary>
        public string GetChequeLastDate(string company, string year, int period)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetChequeLastDate(company,year,period);
        }

        /// <summary>
        /// Returns a decimal for the same key as GetChequeLastDate.
        /// </summary>
        public decimal GetMaxChequeByNumber(string company, string year, int period)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaxChequeByNumber(company,year,period);
        }

        /// <summary>
        /// The nullable result is returned as is, so the caller must deal with a null date.
        /// </summary>
        public DateTime? GetChequeDate(string company, string year, int period)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetChequeDate(company,year,period);
        }

        /// <summary>
        /// Takes no arguments and returns the data layer's string.
        /// </summary>
        public string GetWhtTaxCheck()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetWhtTaxCheck();
        }

        /// <summary>
        /// Returns the party heading string from the data layer.
        /// </summary>
        public string GetPartyHeading()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetPartyHeading();
        }

        /// <summary>
        /// Supplier comes before company here, the reverse of IsSTSP.
        /// </summary>
        public IEnvelope GetCreditAccountWHT(string Supplier, string company)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCreditAccountWHT(Supplier,company);
        }

        /// <summary>
        /// Returns a single account as a string for one code.
        /// </summary>
        public string GetSpecificAccount(string Code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSpecificAccount(Code);
        }

        /// <summary>
        /// Credit and debit knock-off lookups take the same five strings in the same order; the
        /// currency and site range follow supplier and company.
        /// </summary>
        public IEnvelope GetKnockOffCreditRecords(string Supplier, string company, string currcode, string sitefrom, string siteto)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetKnockOffCreditRecords(Supplier, company, currcode, sitefrom, siteto);
        }

        /// <summary>
        /// Mirror of the credit lookup above with identical arguments.
        /// </summary>
        public IEnvelope GetKnockOffDebitRecords(string Supplier, string company, string currcode, string sitefrom, string siteto)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetKnockOffDebitRecords(Supplier, company, currcode, sitefrom, siteto);
        }

        /// <summary>
        /// The result is a nullable decimal and a null is passed through unchanged.
        /// </summary>
        public decimal? GetIsMultiSite(string User)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetIsMultiSite(User);
        }

        /// <summary>
        /// GetMinSite and GetMaxSite take no arguments and could supply the sitefrom and siteto
        /// values that other members expect.
        /// </summary>
        public string GetMinSite()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMinSite();
        }

        /// <summary>
        /// Returns the upper site bound as a string.
        /// </summary>
        public string GetMaxSite()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaxSite();
        }

        /// <summary>
        /// Ten positional arguments. knockoffamt and amtsetoff are both decimals next to each
        /// other, so swapping them compiles and silently changes which amount the data layer
        /// receives.
        /// </summary>
        public int UpdateCreditSetOff(string year, int period, string company, string sitefr, string vchtype, string vmno, decimal tranno, string curr, decimal knockoffamt,  decimal amtsetoff)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateCreditSetOff(year, period, company, sitefr, vchtype, vmno, tranno, curr, knockoffamt,amtsetoff);
        }

        /// <summary>
        /// Eleven arguments: a source key (company, year, period, type, voucher, transno) and then
        /// a target key prefixed tgt. transno is an int while tgttransno is a decimal.
        /// </summary>
        public decimal GetMaxSerialNo(string company, string year, int period, string VchType, string chqvoucherno, int transno, string tgtyr, int tgtper, string tgtvchtype, string tgtvchnum, decimal tgttransno)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaxSerialNo(company, year, period, VchType, chqvoucherno, transno, tgtyr, tgtper, tgtvchtype, tgtvchnum, tgttransno);
        }

        /// <summary>
        /// Forwards the envelope to CreateTrackKnockOff; DeleteTrackKnockoffEdit is the matching
        /// delete.
        /// </summary>
        public int InsertTrackKnockOff(IEnvelope SetTrackKnockOff)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CreateTrackKnockOff(SetTrackKnockOff);
        }
        /// <summary>
        /// Twenty-one positional arguments, starting with PageIndex and PageSizeCount, followed by
        /// a long run of strings. Any reordering still compiles but sends values to the wrong
        /// filters.
        /// </summary>
        public IEnvelope GetReviseDetails(int PageIndex, int PageSizeCount, string dated, string ChqNum, string VchrType, string VchrNum, string BankChqNo, string CATitle1, string ChqSiteCode, string ChqStatus, string CATitle, string ChqPaidTo, string ChqTotalCost, string ChqVchrPer, string company, string year, int period, string User, string sitefrom, string siteto, string shpf_bb)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetReviseDetails(PageIndex, PageSizeCount,  dated, ChqNum,  VchrType,  VchrNum, BankChqNo,CATitle1, ChqSiteCode, ChqStatus, CATitle, ChqPaidTo,  ChqTotalCost,  ChqVchrPer,  company,  year,  period,  User,  sitefrom,  siteto,  shpf_bb);

        }
        /// <summary>
        /// The GetEdit cheque, WHT, STSP and reference lookups share the key company, year, bank
        /// code, decimal cheque number and voucher type, in that order.
        /// </summary>
        public IEnvelope GetEditChequeDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditChequeDetails(cmp, yrr, bnkcd, chkno, vcty);
        }

        /// <summary>
        /// Same five-part key as GetEditChequeDetails.
        /// </summary>
        public IEnvelope GetEditWHTDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditWHTDetails(cmp, yrr, bnkcd, chkno, vcty);
        }

        /// <summary>
        /// Same five-part key as GetEditChequeDetails.
        /// </summary>
        public IEnvelope GetEditSTSPDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditSTSPDetails(cmp, yrr, bnkcd, chkno, vcty);
        }

        /// <summary>
        /// Same five-part key as GetEditChequeDetails.
        /// </summary>
        public IEnvelope GetEditReferenceDetails(string cmp, string yrr, string bnkcd, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditReferenceDetails(cmp, yrr, bnkcd, chkno, vcty);
        }

        /// <summary>
        /// The COA_CC_SUB_ANA lookups use a decimal period in the third position instead of a bank
        /// code, while other members pass period as an int.
        /// </summary>
        public IEnvelope GetEditPayeeCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditPayeeCOA_CC_SUB_ANADetails(cmp, yrr, per, chkno, vcty);
        }

        /// <summary>
        /// Same key layout as the payee variant above.
        /// </summary>
        public IEnvelope GetEditBankCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditBankCOA_CC_SUB_ANADetails(cmp, yrr, per, chkno, vcty);
        }

        /// <summary>
        /// Same key layout as the payee variant.
        /// </summary>
        public IEnvelope GetEditWHTCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditWHTCOA_CC_SUB_ANADetails(cmp, yrr, per, chkno, vcty);
        }

        /// <summary>
        /// Same key layout as the payee variant; the method name uses Stsp in mixed case.
        /// </summary>
        public IEnvelope GetEditStspCOA_CC_SUB_ANADetails(string cmp, string yrr, decimal per, decimal chkno, string vcty)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditStspCOA_CC_SUB_ANADetails(cmp, yrr, per, chkno, vcty);
        }
        /// <summary>
        /// Cheque update, paired with InsertCheque.
        /// </summary>
        public int UpdateCheque(IEnvelope setCheque)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateCheque(setCheque);
        }

        /// <summary>
        /// Voucher master update, paired with InsertVchrMaster.
        /// </summary>
        public int UpdateVchrMaster(IEnvelope setVchrMaster)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateVchrMaster(setVchrMaster);
        }

        /// <summary>
        /// Order is amount, company, WHT type, supplier and year. This differs from UpdateSuppWHT,
        /// so each call needs its own argument list.
        /// </summary>
        public int RemoveSuppWHT(decimal whtamt, string company, string whttype, string supplier, string year)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.RemoveSuppWHT(whtamt, company, whttype, supplier, year);
        }
        /// <summary>
        /// Forwards to UpdateChequeWhtDetail and returns the int unchanged.
        /// </summary>
        public int UpdateChequeWhtDetail(IEnvelope setChqWhtDet)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateChequeWhtDetail(setChqWhtDet);
        }

        /// <summary>
        /// Deletes by company, year, int period, voucher type and voucher number in that order.
        /// </summary>
        public int DeleteAllVoucherDetails(string comp, string yer, int pre, string type, string vcr)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteAllVoucherDetails(comp, yer, pre, type, vcr);
        }
        /// <summary>
        /// Forwards to UpdateChequeDet.
        /// </summary>
        public int UpdateChequeDet(IEnvelope setChequeDet)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateChequeDet(setChequeDet);
        }
        /// <summary>
        /// Forwards to UpdateChequeSTSP.
        /// </summary>
        public int UpdateChequeSTSP(IEnvelope setChqSTSP)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateChequeSTSP(setChqSTSP);
        }

        /// <summary>
        /// Forwards to UpdateChequeAdvice.
        /// </summary>
        public int UpdateChequeAdvice(IEnvelope setChequeAdvice)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateChequeAdvice(setChequeAdvice);
        }

        /// <summary>
        /// Company comes first and year second here, while DeleteTrackKnockoffEdit takes year
        /// before company; both are strings, so a swap compiles.
        /// </summary>
        public IEnvelope GetEditTrackKnockoff(string company, string chequeyr, string bankcode, string vchrtype, decimal chqno, string knocktype)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetEditTrackKnockoff(company, chequeyr, bankcode,  vchrtype,  chqno, knocktype);
        }

         /// <summary>
         /// Same signature as UpdateDebitSetOffEdit. Unlike UpdateCreditSetOff it has no site
         /// argument, and only one set-off amount.
         /// </summary>
         public int UpdateCreditSetOffEdit(string year, int period, string company, string vchtype, string vmno, decimal tranno, string code, decimal setoffamt)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateCreditSetOffEdit(year, period, company, vchtype, vmno, tranno, code, setoffamt);
        }

         /// <summary>
         /// Debit counterpart with the same eight arguments as the credit version.
         /// </summary>
         public int UpdateDebitSetOffEdit(string year, int period, string company, string vchtype,string vmno, decimal tranno, string code, decimal setoffamt)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateDebitSetOffEdit(year, period, company, vchtype, vmno, tranno, code, setoffamt);
        }

        /// <summary>
        /// Year is first and company second, the reverse of GetEditTrackKnockoff.
        /// </summary>
        public int DeleteTrackKnockoffEdit(string year, string company, string bank, string vchtype, decimal chqno, string tktyp)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteTrackKnockoffEdit(year, company, bank, vchtype, chqno, tktyp);
        }
      
        /// <summary>
        /// Returns a string rather than a bool, so the caller interprets the value that comes back.
        /// </summary>
        public string CheckifUserEditAuthorize(string ls_ChqVchrType, string user)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CheckifUserEditAuthorize(ls_ChqVchrType,user);
        }

        /// <summary>
        /// Returns an int count for company, voucher type, year, period and voucher number.
        /// </summary>
        public int GetReconciledEntriesCount(string gs_CompanyCode, string ls_ChqVchrType, string gs_CurrentYear, int gi_CurrentPeriod, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetReconciledEntriesCount(gs_CompanyCode, ls_ChqVchrType, gs_CurrentYear, gi_CurrentPeriod, ls_VchrNo);
        }

        /// <summary>
        /// Same five-part key and order as GetReconciledEntriesCount, returning a decimal.
        /// </summary>
        public decimal GetSetOffAmountonEdit(string gs_CompanyCode, string ls_ChqVchrType, string gs_CurrentYear, int gs_CurrentPeriod, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSetOffAmountonEdit(gs_CompanyCode, ls_ChqVchrType, gs_CurrentYear, gs_CurrentPeriod, ls_VchrNo);
        }

        /// <summary>
        /// Two key groups: tk_ arguments for the cheque (company, year, bank, type, serial, knock
        /// type), then sr_ arguments for the voucher. Company is shared across both groups.
        /// </summary>
        public decimal GetKnockoffAmountonEdit(string gs_CompanyCode, string tk_CurrentYear, string tk_BankCode, string tk_ChqVchrType, decimal tk_ChqSrNo, string tk_type, string sr_CurrentYear, int sr_CurrentPeriod, string sr_ChqVchrType, string sr_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetKnockoffAmountonEdit(gs_CompanyCode, tk_CurrentYear, tk_BankCode, tk_ChqVchrType, tk_ChqSrNo, tk_type, sr_CurrentYear, sr_CurrentPeriod, sr_ChqVchrType, sr_VchrNo);
        }

        /// <summary>
        /// Takes a non-nullable DateTime, so a caller holding a DateTime? must resolve null before
        /// calling.
        /// </summary>
        public int CheckClosedDate(DateTime ldt_Date, string appcode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.CheckClosedDate( ldt_Date,  appcode);
        }

        /// <summary>
        /// The ForCancel deletes and the status update share the key company, year, bank code,
        /// voucher type and decimal serial number, in that order.
        /// </summary>
        public int DeleteReferenceForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteReferenceForCancel(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType,  ld_ChqSrNo);
        }

        /// <summary>
        /// Same key as DeleteReferenceForCancel.
        /// </summary>
        public int DeleteWhtDetailForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteWhtDetailForCancel(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        /// <summary>
        /// Same key as DeleteReferenceForCancel.
        /// </summary>
        public int DeleteSTSPForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteSTSPForCancel(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        /// <summary>
        /// Same key as DeleteReferenceForCancel.
        /// </summary>
        public int DeleteChequeDetailForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteChequeDetailForCancel(gs_CompanyCode,  gs_CurrentYear,  ls_BankCode,  ls_ChqVchrType,  ld_ChqSrNo);
        }

        /// <summary>
        /// Same key as the ForCancel deletes above, returning the data layer's int.
        /// </summary>
        public int UpdateChequeStatusForCancel(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateChequeStatusForCancel(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        /// <summary>
        /// The cancel lookups use the order company, type, voucher, year, period, while
        /// UpdateVchrMasterForCancel and its neighbours put year and period before type.
        /// </summary>
        public IEnvelope GetAccSumForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetAccSumForCancel(gs_CompanyCode, ls_ChqVchrType, ls_VchrNo, gs_CurrentYear, gs_CurrentPeriod);
        }

        /// <summary>
        /// Takes company and one account code and returns an envelope.
        /// </summary>
        public IEnvelope GetCreDebForCancel(string gs_CompanyCode, string ls_AccountCode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCreDebForCancel(gs_CompanyCode, ls_AccountCode);
        }

        /// <summary>
        /// Returns a string for one voucher type.
        /// </summary>
        public string GetVchFinInforCancel(string ls_ChqVchrType)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVchFinInforCancel(ls_ChqVchrType);
        }

        /// <summary>
        /// Same key order as GetAccSumForCancel, returning a decimal.
        /// </summary>
        public decimal GetMaxSerialNoForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetMaxSerialNoForCancel(gs_CompanyCode, ls_ChqVchrType, ls_VchrNo, gs_CurrentYear, gs_CurrentPeriod);
        }

        /// <summary>
        /// Same key order as GetAccSumForCancel.
        /// </summary>
        public IEnvelope GetVoucherMasterForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVoucherMasterForCancel(gs_CompanyCode, ls_ChqVchrType, ls_VchrNo, gs_CurrentYear, gs_CurrentPeriod);
        }

        /// <summary>
        /// Same key order as GetAccSumForCancel.
        /// </summary>
        public IEnvelope GetVoucherDetailForCancel(string gs_CompanyCode, string ls_ChqVchrType, string ls_VchrNo, string gs_CurrentYear, int gs_CurrentPeriod)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVoucherDetailForCancel(gs_CompanyCode, ls_ChqVchrType, ls_VchrNo, gs_CurrentYear, gs_CurrentPeriod);
        }

        /// <summary>
        /// Forwards to a data-layer method with the same name, InsertDelVchMaster, not to a Create
        /// method.
        /// </summary>
        public int InsertDelVchMaster(IEnvelope setDelVchrMaster)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.InsertDelVchMaster(setDelVchrMaster);
        }

        /// <summary>
        /// Forwards to InsertDelVchDetail by the same name.
        /// </summary>
        public int InsertDelVchDetail(IEnvelope setDelVchrDetail)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.InsertDelVchDetail(setDelVchrDetail);
        }
        /// <summary>
        /// Order is company, year, period, type, voucher, unlike the cancel lookups above.
        /// </summary>
        public int UpdateVchrMasterForCancel(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateVchrMasterForCancel(gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>
        /// Same key order as UpdateVchrMasterForCancel.
        /// </summary>
        public int DeleteVoucherMaster(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteVoucherMaster(gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>
        /// Same key order as UpdateVchrMasterForCancel.
        /// </summary>
        public int UpdateVchrMasterForDelete(string gs_CompanyCode, string gs_CurrentYear, int gs_CurrentPeriod, string ls_ChqVchrType, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.UpdateVchrMasterForDelete(gs_CompanyCode, gs_CurrentYear, gs_CurrentPeriod, ls_ChqVchrType, ls_VchrNo);
        }

        /// <summary>
        /// Same five-part key as the ForCancel deletes.
        /// </summary>
        public int DeleteCheque(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, decimal ld_ChqSrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteCheque(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, ld_ChqSrNo);
        }

        /// <summary>
        /// Six arguments: the cheque key (company, year, bank, type), then an int period and the
        /// voucher number. The result is a decimal.
        /// </summary>
        public decimal ValidateLastCheque(string gs_CompanyCode, string gs_CurrentYear, string ls_BankCode, string ls_ChqVchrType, int gs_CurrentPeriod, string ls_VchrNo)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.ValidateLastCheque(gs_CompanyCode, gs_CurrentYear, ls_BankCode, ls_ChqVchrType, gs_CurrentPeriod, ls_VchrNo);
        }

        /// <summary>
        /// Returns an envelope for one supplier code.
        /// </summary>
        public IEnvelope GetSupplierRent(string code)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierRent(code);
        }
        /// <summary>
        /// Voucher type comes before the cheque number here, while the GetEdit lookups put the
        /// cheque number first; whtcode is last.
        /// </summary>
        public int DeleteWhtDetail(string cmp, string yrr, string bnkcd, string vcty, decimal chkno, string whtcode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.DeleteWhtDetail(cmp, yrr, bnkcd, vcty, chkno, whtcode);
        }

        /// <summary>
        /// GetCCVisParam returns an envelope while GetCCVisParam1 and GetCCVisParam2 return
        /// strings.
        /// </summary>
        public IEnvelope GetCCVisParam()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCCVisParam();
        }
        /// <summary>
        /// Returns a string with no arguments.
        /// </summary>
        public string GetCCVisParam1()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCCVisParam1();
        }

        /// <summary>
        /// Returns a string with no arguments.
        /// </summary>
        public string GetCCVisParam2()
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCCVisParam2();
        }

        /// <summary>
        /// User is first and company second.
        /// </summary>
        public IEnvelope GetVoucherTypeUserWise(string user, string company)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetVoucherTypeUserWise(user,company);
        }

        /// <summary>
        /// Returns an envelope for company and account rather than a bool.
        /// </summary>
        public IEnvelope IsAllowNegative(string company, string acc)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.IsAllowNegative(company,acc);
        }

        /// <summary>
        /// Company is last here, after year and int period, unlike most members in this class.
        /// </summary>
        public string GetTemporaryClosed(string year, int period,string company)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetTemporaryClosed(year,period,company);
        }

        /// <summary>
        /// Both date inputs are strings passed on unparsed, and the result is a non-nullable
        /// DateTime from the data layer.
        /// </summary>
        public DateTime GetCurrentDateonLoad(string is_Refreshdate, string ls_CurrentDate, string company, string year, int period)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetCurrentDateonLoad(is_Refreshdate,ls_CurrentDate,company,year,period);
        }

        /// <summary>
        /// Company code is the last of the four strings, after type, year and supplier.
        /// </summary>
        public IEnvelope GetSupplierWithHolding(string type, string year, string supcode, string cocode)
        {
            IDBChequePaymentOthers _objIDBChequeOthers = new GLDataLayer.ChequePaymentOthers();
            return _objIDBChequeOthers.GetSupplierWithHolding(type,year,supcode,cocode);
        }
        #endregion
    }
}
