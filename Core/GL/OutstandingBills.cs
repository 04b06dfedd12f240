/*
 * Declares an empty IBLOutstandingBills and IDBOutstandingBills, whose members list, insert,
 * update, delete and page bills.
 */
namespace iSherp_Core.GL
{
    public interface IBLOutstandingBills { }

    public interface IDBOutstandingBills
    {
        IEnvelope SelectAll(IEnvelope _envelope);
        IEnvelope GetallBills(string year, int period, string company, string rectype);
        int InsertVchrMaster(IEnvelope setBills);
        int UpdateBills(IEnvelope setBills);
        /// <summary>
        /// The delete key is record type, company, voucher type, year, period as a decimal, and
        /// voucher number.
        /// </summary>
        int DeleteBills(string rectype, string cmp, string vouchertype, string yr, decimal pr, string vchno);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string filterCode, string filterDecription);
        /// <summary>
        /// Takes the same key parts as the delete plus a site, with period as an int here, and
        /// returns a string.
        /// </summary>
        string CheckIfVoucherExist(string company, string site, string year, int period, string vouchertype, string voucherno, string rectype);
    }
}
