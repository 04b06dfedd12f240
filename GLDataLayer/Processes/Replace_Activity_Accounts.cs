using System;
using System.Collections.Generic;
using System.Linq;
using syveVia_Core;
using syveVia_Core.GL.Processes;
using syveVia_01;

namespace GLDataLayer.Processes
{
    /// <summary>
    /// Replacing an account (activity) on the ledger's lines, chosen by a search expression or by old account,
    /// voucher dates and types. Receipts post their vouchers to the same ledger, so the receipt-voucher
    /// counterparts replace in the same way on the lines or types the caller names.
    /// </summary>
    public class Replace_Activity_Accounts : IDBReplace_Activity_Accounts
    {
        public string GetReplacePreferences(string prdgcode, string propcode)
        {
            return new Company_DL().GetPref(propcode, prdgcode, null, null);
        }

        /// <summary>The current company's voucher types that its site's preferences name (PD_VALUE), with the property.</summary>
        public IEnvelope GetPreferenceWiseVoucherType()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT DISTINCT GL_VCHRTYPE.*, PD_PROPERTY_CODE FROM GL_VCHRTYPE JOIN GL_PREFDETAIL ON PD_CO_CODE = VT_CO_CODE "
                + "AND PD_VALUE = VT_CODE WHERE VT_CO_CODE = @0 AND PD_SITE_CODE = @1 ORDER BY VT_CODE", UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        public IEnvelope GetVoucherType()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 ORDER BY VT_CODE", UXUtilities.CompanyCode);
        }

        public int GetVoucherTypeWise(string searchExpression, List<object> ledObjList)
        {
            return Replace_CostCentre.Replace(null, null, UXUtilities.CompanyCode, searchExpression, ledObjList);
        }

        public int GetAllVoucherType(string oldaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            return All(null, oldaccount, null, fromdt, todt, str, company);
        }

        public int EditVoucherTypeWise(string searchExpression, List<object> ledObjList, string text)
        {
            return Replace_CostCentre.Replace("VD_ACC_CODE", text, UXUtilities.CompanyCode, searchExpression, ledObjList);
        }

        public int EditAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            return All("VD_ACC_CODE", oldaccount, newaccount, fromdt, todt, str, company);
        }

        public int EditReceiptVoucherTypeWise(string searchExpressionN, List<object> ledObjListT, string newaccount)
        {
            return EditVoucherTypeWise(searchExpressionN, ledObjListT, newaccount);
        }

        public int EditReceiptAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company)
        {
            return EditAllVoucherType(oldaccount, newaccount, fromdt, todt, str, company);
        }

        /// <summary>Replaces (or, with no column, counts) oldaccount on company's lines of vouchers dated fromdt to todt, of the voucher types in types.</summary>
        static int All(string column, string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> types, string company)
        {
            return Replace_CostCentre.Replace(column, newaccount, company, "VD_ACC_CODE = @0 AND date(VM_DT) BETWEEN date(@1) AND date(@2) AND VM_VCHR_TYPE IN ("
                + string.Join(", ", types.Select((s, i) => "@" + (i + 3))) + ")", new object[] { oldaccount, fromdt, todt }.Concat(types));
        }
    }
}
