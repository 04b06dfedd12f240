using System;
using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>
    /// The current company's voucher types (GL_VCHRTYPE), their debit and credit accounts
    /// (GL_VCHRTYPEDRCR) and the users who may use them (GL_VCHRTYPEUSER).
    /// </summary>
    public class VoucherType : IDBVoucherType
    {
        /// <summary>The company @0's voucher types open to user @1.</summary>
        internal const string UserTypes = "SELECT GL_VCHRTYPE.* FROM GL_VCHRTYPE JOIN GL_VCHRTYPEUSER ON VTU_CO_CODE = VT_CO_CODE "
            + "AND VTU_VCHRTYPE = VT_CODE WHERE VT_CO_CODE = @0 AND VTU_USR_ID = @1";

        /// <summary>Code and title hold the filters @first and @first+1.</summary>
        static string Filter(int first)
        {
            return " AND instr(lower(VT_CODE), lower(@" + first + ")) > 0 AND instr(lower(IFNULL(VT_TITLE, '')), lower(@" + (first + 1) + ")) > 0 ORDER BY VT_CODE";
        }

        public bool CheckIfVoucherExist(string vchrCode)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1",
                UXUtilities.CompanyCode, vchrCode)) > 0;
        }

        /// <summary>True when the ledger holds vouchers of type Code.</summary>
        public bool CheckVoucher(string Code)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRMASTER WHERE VM_CO_CODE = @0 AND VM_VCHR_TYPE = @1",
                UXUtilities.CompanyCode, Code)) > 0;
        }

        /// <summary>Voucher types whose code starts with Code.</summary>
        public IEnvelope SearchbyCode(string Code)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND substr(VT_CODE, 1, length(@1)) = @1 ORDER BY VT_CODE",
                UXUtilities.CompanyCode, Code ?? "");
        }

        /// <summary>How many debit and credit accounts voucher type FilterCode has.</summary>
        public int GetGroupAccCount(string FilterCode)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_VCHRTYPEDRCR WHERE VTD_CO_CODE = @0 AND VTD_VCHRTYPE = @1",
                UXUtilities.CompanyCode, FilterCode));
        }

        public int CreateVoucher(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTYPE", _envelope);
        }

        public int CreateDRCR(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTYPEDRCR", _envelope);
        }

        /// <summary>Each voucher type with its debit and credit accounts.</summary>
        public IEnvelope rptGet()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE LEFT JOIN GL_VCHRTYPEDRCR ON VTD_CO_CODE = VT_CO_CODE "
                + "AND VTD_VCHRTYPE = VT_CODE WHERE VT_CO_CODE = @0 ORDER BY VT_CODE, VTD_ACC_CODE", UXUtilities.CompanyCode);
        }

        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_VCHRTYPE", _envelope, "VT_CO_CODE", "VT_CODE");
        }

        public IEnvelope GetAllVoucherType()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 ORDER BY VT_CODE", UXUtilities.CompanyCode);
        }

        public IEnvelope GetAllVoucherTypeById(string Code)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_CODE = @1", UXUtilities.CompanyCode, Code);
        }

        /// <summary>Voucher type vchrCode, when User may use it.</summary>
        public IEnvelope GetCancelVchrType(string vchrCode, string User)
        {
            return SqlHelper.Query("GL_VCHRTYPE", UserTypes + " AND VT_CODE = @2", UXUtilities.CompanyCode, User, vchrCode);
        }

        /// <summary>A page of the voucher types open to User.</summary>
        public IEnvelope GridPopulation(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string User)
        {
            return SqlHelper.Page("GL_VCHRTYPE", UserTypes + Filter(2), PageIndex, PageSizeCount,
                UXUtilities.CompanyCode, User, FilterCode ?? "", FilterDesc ?? "");
        }

        /// <summary>Voucher types whose code holds FilterCode (a look-up).</summary>
        public IEnvelope Vchrtype(string FilterCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0" + Filter(1), UXUtilities.CompanyCode, FilterCode ?? "", "");
        }

        public IEnvelope GridPopulationResultVoucherType(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return SqlHelper.Page("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0" + Filter(1), PageIndex, PageSizeCount,
                UXUtilities.CompanyCode, FilterCode ?? "", FilterDesc ?? "");
        }

        /// <summary>Changes the debit or credit side of the accounts the envelope carries.</summary>
        public int SaveDRCR(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_VCHRTYPEDRCR", _envelope, "VTD_CO_CODE", "VTD_VCHRTYPE", "VTD_ACC_CODE");
        }

        /// <summary>Voucher type Code's debit and credit accounts.</summary>
        public IEnvelope VTSelectAll(string Code)
        {
            return SqlHelper.Query("GL_VCHRTYPEDRCR", "SELECT * FROM GL_VCHRTYPEDRCR WHERE VTD_CO_CODE = @0 AND VTD_VCHRTYPE = @1 ORDER BY VTD_ACC_CODE",
                UXUtilities.CompanyCode, Code);
        }

        /// <summary>Deletes voucher type Code's debit and credit accounts.</summary>
        public int Deleterecord(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_VCHRTYPEDRCR WHERE VTD_CO_CODE = @0 AND VTD_VCHRTYPE = @1", UXUtilities.CompanyCode, Code);
        }
    }
}
