using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// Bills (AP_BILLMST): a supplier's bill (BM_TYPE 'S', the rectype) or a customer's invoice ('C'), each posting a
    /// voucher that GL_VCHRTRACK names. The int-period members serve IDBOutstandingBills, the decimal ones IDBBills.
    /// </summary>
    public class OutstandingBills : IDBOutstandingBills
    {
        /// <summary>The bills, each with its voucher's track row.</summary>
        protected static readonly string Tracked = "AP_BILLMST JOIN GL_VCHRTRACK ON " + Docs.Same("TR_", "BM_", "CO_CODE", "SITE_CODE", "YEAR", "PER", "NO", "DOC_TYPE");

        /// <summary>The bills, each with the voucher it posted.</summary>
        protected static readonly string Posted = Tracked + " JOIN GL_VCHRMASTER ON " + Docs.Posted("TR_", "VM_");

        /// <summary>The current company's bills.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT * FROM AP_BILLMST WHERE BM_CO_CODE = @0 ORDER BY BM_YEAR, BM_PER, BM_NO", UXUtilities.CompanyCode);
        }

        public IEnvelope GetallBills(string year, int period, string company, string rectype)
        {
            return GetallBills(year, (decimal)period, company, rectype);
        }

        public IEnvelope GetallBills(string year, decimal period, string company, string rectype)
        {
            return SqlHelper.Query("AP_BILLMST", "SELECT * FROM AP_BILLMST WHERE BM_YEAR = @0 AND BM_PER = @1 AND BM_CO_CODE = @2 AND BM_TYPE = @3 ORDER BY BM_NO",
                year, period, company, rectype);
        }

        /// <summary>Writes the voucher headers that the master carries and the lines that the detail carries, together.</summary>
        public int InsertVchrMaster(IEnvelope setBills)
        {
            return SqlHelper.Transaction(() => SqlHelper.Insert("GL_VCHRMASTER", setBills)
                + (setBills.GetDetail() == null ? 0 : SqlHelper.Insert("GL_VCHRDETAIL", setBills.GetDetail())));
        }

        public int UpdateBills(IEnvelope setBills)
        {
            return SqlHelper.Update("AP_BILLMST", setBills, Docs.Keys("BM_"));
        }

        /// <summary>Moves the voucher, when a bill of kind rectype posted it, with its lines to the deleted-voucher data.</summary>
        public int DeleteBills(string rectype, string cmp, string vouchertype, string yr, decimal pr, string vchno)
        {
            return Ledger.Remove(" WHERE VM_CO_CODE = @1 AND VM_VCHR_TYPE = @2 AND VM_YEAR = @3 AND VM_PER = @4 AND VM_NO = @5 AND EXISTS (SELECT 1 FROM "
                + Tracked + " WHERE BM_TYPE = @0 AND " + Docs.Posted("TR_", "VM_") + ")", rectype, cmp, vouchertype, yr, pr, vchno);
        }

        /// <summary>A page of the current company's bills whose number and description hold the filters.</summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string filterCode, string filterDecription)
        {
            return SqlHelper.Page("AP_BILLMST", "SELECT * FROM AP_BILLMST WHERE BM_CO_CODE = @0 AND instr(lower(BM_NO), lower(@1)) > 0 "
                + "AND instr(lower(IFNULL(BM_DESC, '')), lower(@2)) > 0 ORDER BY BM_NO", _Pageindex, _pagesize, UXUtilities.CompanyCode, filterCode ?? "", filterDecription ?? "");
        }

        public string CheckIfVoucherExist(string company, string site, string year, int period, string vouchertype, string voucherno, string rectype)
        {
            return CheckIfVoucherExist(company, site, year, (decimal)period, vouchertype, voucherno, rectype);
        }

        /// <summary>The number of the bill of kind rectype that posted the voucher, else null.</summary>
        public string CheckIfVoucherExist(string company, string site, string year, decimal period, string vouchertype, string voucherno, string rectype)
        {
            return SqlHelper.Scalar("SELECT BM_NO FROM " + Tracked + " WHERE TR_CO_CODE = @0 AND TR_SITE_CODE = @1 AND TR_YEAR = @2 AND TR_PER = @3 "
                + "AND TR_VCHR_TYPE = @4 AND TR_VCHR_NO = @5 AND BM_TYPE = @6", company, site, year, period, vouchertype, voucherno, rectype) as string;
        }
    }
}
