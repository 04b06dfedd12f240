/*
 * Cash payment storage: master, detail, withholding and cheque-advice rows are written through
 * IEnvelope objects, and GetDetails and GetEditPayMst read by company, year and period.
 */
namespace iSherp_Core.AP
{
    public interface IBLCashPayment { }

    public interface IDBCashPayment
    {
        IEnvelope GetDetails(string bm_no, string company, string site, string year, int period);
        int InsertCashMaster(IEnvelope setCashMaster);
        int InsertCashDetail(IEnvelope setCashDetail);
        int InsertSuppWHT(IEnvelope setSuppWht);
        /// <summary>
        /// Takes two envelopes of the same type, the withholding one first and dtinsertion second,
        /// so the compiler cannot catch them swapped.
        /// </summary>
        int UpdateSuppWHT(IEnvelope setSuppWht, IEnvelope dtinsertion);
        IEnvelope GetBankType();
        int UpdateCashMaster(IEnvelope SetCashMaster);
        int UpdateCashDetail(IEnvelope SetCashMaster);
        int InsertChequeAdvice(IEnvelope _envelope);
        int UpdateChequeAdvice(IEnvelope setChequeAdvice);
        IEnvelope GetEditPayMst(string cmp, string yrr, decimal per, string payno, string vcty, string vcno);
    }
}
