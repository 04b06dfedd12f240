/*
 * Payment sections support lookup, grid paging, create, read, update, delete and next-code
 * retrieval. Each method forwards to a new GLDataLayer.PaymentSection behind IDBPaymentSection and
 * returns its result unchanged. The qualified name is needed because this class shares the simple
 * name PaymentSection.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLSetup
{
    public class PaymentSection : IBLPaymentSection
    {
        /// <summary>
        /// Looks up by a plain code string, unlike GetByID, which takes an envelope.
        /// </summary>
        public IEnvelope SearchbyCode(string Code)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.SearchbyCode(Code);
        }

        #region IBLPaymentSection Members

        public int Edit(IEnvelope _envelope)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.SelectAll(_envelope);
        }

        /// <summary>
        /// The parameter names differ from the data-layer call, but the order is kept: page index,
        /// page size, code filter, section filter.
        /// </summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterSection)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();

            return _dal.GridPopulation(_Pageindex, _pagesize, FilterCode, FilterSection);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.Delete(_envelope);
        }
        /// <summary>
        /// Forwards to GetNextCode; the value is only read at call time, and this class does not
        /// keep or reserve it.
        /// </summary>
        public string GetNextCodeForPaySection()
        {
            IDBPaymentSection _dal = new GLDataLayer.PaymentSection();
            return _dal.GetNextCode();
        }
        #endregion
    }
}
