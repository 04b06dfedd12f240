using System.Data;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>
    /// Protected accounts (GL_PROTECACC: in voucher type PA_VT_CODE, account PA_ACC_CODE kept for user
    /// PA_USR_ID) and the users that a voucher type authorises (GL_VCHRTYPEUSER), in the current company unless
    /// one is named.
    /// </summary>
    public class VchProtecacc : IDBProtecacc
    {
        const string Users = "SELECT GL_PROTECACC.*, USR_NAME FROM GL_PROTECACC LEFT JOIN GL_USER ON USR_ID = PA_USR_ID WHERE PA_CO_CODE = @0";

        static string Co
        {
            get { return ChartOfAccount.Co; }
        }

        public bool IfVchrtypUserExist(string vchrCode)
        {
            return ChartOfAccount.Any("GL_VCHRTYPEUSER", "VTU_CO_CODE = @0 AND VTU_VCHRTYPE = @1", Co, vchrCode);
        }

        /// <summary>True when vouchers of the type exist.</summary>
        public bool CheckIfVoucherExist(string vchrCode)
        {
            return ChartOfAccount.Any("GL_VCHRDETAIL", "VD_CO_CODE = @0 AND VD_VCHR_TYPE = @1", Co, vchrCode);
        }

        /// <summary>Deletes the protected accounts of voucher type Code.</summary>
        public int DeleteByCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_PROTECACC WHERE PA_CO_CODE = @0 AND PA_VT_CODE = @1", Co, Code);
        }

        /// <summary>Deletes the users that voucher type Code authorises.</summary>
        public int DeleteByVTUCode(string Code)
        {
            return SqlHelper.Execute("DELETE FROM GL_VCHRTYPEUSER WHERE VTU_CO_CODE = @0 AND VTU_VCHRTYPE = @1", Co, Code);
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_PROTECACC", _envelope, "PA_CO_CODE", "PA_VT_CODE", "PA_ACC_CODE");
        }

        public IEnvelope GetAllProtecAccUser()
        {
            return SqlHelper.Query("GL_PROTECACC", Users + " ORDER BY PA_VT_CODE, PA_ACC_CODE", Co);
        }

        /// <summary>The accounts protected for user Code.</summary>
        public IEnvelope GetAllProtecAccUserById(string Code)
        {
            return SqlHelper.Query("GL_PROTECACC", Users + " AND PA_USR_ID = @1 ORDER BY PA_VT_CODE, PA_ACC_CODE", Co, Code);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_PROTECACC", _envelope);
        }

        public IEnvelope GetAllAuthorityUser()
        {
            return SqlHelper.Query("GL_VCHRTYPEUSER", "SELECT GL_VCHRTYPEUSER.*, USR_NAME FROM GL_VCHRTYPEUSER LEFT JOIN GL_USER ON USR_ID = VTU_USR_ID "
                + "WHERE VTU_CO_CODE = @0 ORDER BY VTU_VCHRTYPE, VTU_USR_ID", Co);
        }

        public IEnvelope GetProtecAccountsByVchrTyp(string vchrtype, string cocode)
        {
            return SqlHelper.Query("GL_PROTECACC", "SELECT GL_PROTECACC.*, COA_TITLE FROM GL_PROTECACC LEFT JOIN GL_COA ON COA_CO_CODE = PA_CO_CODE "
                + "AND COA_CODE = PA_ACC_CODE WHERE PA_CO_CODE = @0 AND PA_VT_CODE = @1 ORDER BY PA_ACC_CODE", cocode, vchrtype);
        }

        /// <summary>The same as Create.</summary>
        public int CreatePotectAccount(IEnvelope _envelope)
        {
            return Create(_envelope);
        }

        /// <summary>Company cocode takes the current company's protected accounts of the voucher type in place of its own.</summary>
        public int DeleteThenInsert(string vchrtype, string cocode)
        {
            return Replace("GL_PROTECACC", "PA_", "PA_VT_CODE", vchrtype, cocode);
        }

        /// <summary>Company cocode takes the users that the current company's voucher type authorises in place of its own.</summary>
        public int DltThnInsrtAuthorities(string vchrtype, string cocode)
        {
            return Replace("GL_VCHRTYPEUSER", "VTU_", "VTU_VCHRTYPE", vchrtype, cocode);
        }

        public int CreateUserAuthorities(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTYPEUSER", _envelope);
        }

        /// <summary>In one transaction, deletes cocode's rows of the voucher type and writes the current company's there. Returns the rows written.</summary>
        static int Replace(string table, string p, string typeColumn, string vchrtype, string cocode)
        {
            string where = " WHERE " + typeColumn + " = @0 AND " + p + "CO_CODE = @1";
            DataTable rows = SqlHelper.Rows(SqlHelper.Query(table, "SELECT * FROM " + table + where, vchrtype, Co));
            foreach (DataRow r in rows.Rows)
                r[p + "CO_CODE"] = cocode;
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE FROM " + table + where, vchrtype, cocode);
                return SqlHelper.Insert(table, rows);
            });
        }
    }
}
