using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Posting: the session period's vouchers that wait for it, and their posting (see Ledger.Post).</summary>
    public class Posting_DL : IDBPosting
    {
        /// <summary>The session period's live vouchers that are verified and not yet posted.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Ledger.Current(" AND VM_DELETED = '0' AND VM_VERIFIED = '1' AND VM_PST_TAG = '0'");
        }

        /// <summary>Those of type vchrid.</summary>
        public IEnvelope GetVoucherMaster(string vchrid)
        {
            return Ledger.Current(" AND VM_DELETED = '0' AND VM_VERIFIED = '1' AND VM_PST_TAG = '0' AND VM_VCHR_TYPE = @3", vchrid);
        }

        /// <summary>The voucher the envelope's first header row names.</summary>
        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return Ledger.Find("GL_VCHRMASTER", "VM", Ledger.Key(_envelope));
        }

        /// <summary>Posts the vouchers the envelope names; gives how many were posted.</summary>
        public int Create(IEnvelope _envelope)
        {
            return Ledger.Post(_envelope);
        }

        public IEnvelope GetAllVoucherType()
        {
            return new VoucherType().GetAllVoucherType();
        }
    }
}
