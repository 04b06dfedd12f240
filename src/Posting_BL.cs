/*
 * Voucher posting lookups and inserts: each working method makes a new Posting_DL and returns its
 * answer unchanged. No state is shared between calls.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;

namespace GLSetup
{
    public class Posting_BL : IBLPosting
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBPosting _dal = new Posting_DL();
            return _dal.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBPosting _dal = new Posting_DL();
            return _dal.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBPosting _dal = new Posting_DL();
           return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Needs no envelope; the voucher type list comes straight from the data layer.
        /// </summary>
        public IEnvelope GetAllVoucherType()
        {
            IDBPosting _dal = new Posting_DL();
            return _dal.GetAllVoucherType();
        }
        /// <summary>
        /// vchrid is a string and is passed through as-is, with no parsing or null check.
        /// </summary>
        public IEnvelope GetVoucherMaster(string vchrid)
        {
            IDBPosting _dal = new Posting_DL();
            return _dal.GetVoucherMaster(vchrid);
        }
    }
}
