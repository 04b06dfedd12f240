/*
 * Voucher-type protection settings: checks, lookups, deletes and inserts of protected accounts and
 * user authorities. Each working method builds a new VchProtecacc through IDBProtecacc and returns
 * its result unchanged. The class keeps no fields, so any sequence of these calls, such as a
 * delete followed by a create, runs on separate data-layer objects, and this class adds no
 * grouping between them.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;
using System;


namespace GLSetup
{
    public class ProtectAcc : IBLProtecacc
    {
        
        public bool CheckVoucher(string Code)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the data layer's bool directly, and the meaning of true or false is set there.
        /// </summary>
        public bool IfVchrtypUserExist(string vchrCode)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.IfVchrtypUserExist(vchrCode);
        }

        public bool CheckIfVoucherExist(string vchrCode)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.CheckIfVoucherExist(vchrCode);
        }

        /// <summary>
        /// DeleteByCode and DeleteByVTUCode both take one code string, so a call to the wrong one
        /// still compiles; pick by which key you hold.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.DeleteByCode(Code);
        }

        public int DeleteByVTUCode(string Code)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.DeleteByVTUCode(Code);
        }

        public int Edit(IEnvelope _envelope)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Needs no arguments and returns the data layer's envelope as-is.
        /// </summary>
        public IEnvelope GetAllProtecAccUser()
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.GetAllProtecAccUser();
        }

        /// <summary>
        /// Forwards to GetAllProtecAccUserById; the names differ only on this side.
        /// </summary>
        public IEnvelope GetAllProtecAccUserUserById(string Code)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.GetAllProtecAccUserById(Code);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int UpdateByCode(string Code)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAllAuthorityUser()
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.GetAllAuthorityUser();
        }

        
        /// <summary>
        /// vchrtype and cocode go through in that order; both are plain strings, so swapping them
        /// would still compile.
        /// </summary>
        public IEnvelope GetProtecAccountsByVchrTyp(string vchrtype, string cocode)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.GetProtecAccountsByVchrTyp(vchrtype, cocode);
        }
        public int CreatePotectAccount(IEnvelope _envelope)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.CreatePotectAccount(_envelope);
        }
        /// <summary>
        /// Any deleting and inserting happens in the data layer; this method only forwards the two
        /// keys and returns the int.
        /// </summary>
        public int DeleteThenInsert(string vchrtype, string cocode)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.DeleteThenInsert(vchrtype, cocode);
        }
        public int DltThnInsrtAuthorities(string vchrtype, string cocode)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.DltThnInsrtAuthorities(vchrtype, cocode);
        }
        /// <summary>
        /// The envelope passes unchanged to CreateUserAuthorities.
        /// </summary>
        public int CreateUserAuthorities(IEnvelope _envelope)
        {
            IDBProtecacc _dal = new VchProtecacc();
            return _dal.CreateUserAuthorities(_envelope);
        }
    }
}
