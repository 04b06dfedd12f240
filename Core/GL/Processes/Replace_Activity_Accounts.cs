/*
 * Declares, in syveVia_Core.GL.Processes, an empty marker and IDBReplace_Activity_Accounts. Its
 * members come in two forms. One takes a search expression with a List<object>, and the other
 * takes an old account, a date range, a List<string> and a company. Each form has Get, Edit and
 * EditReceipt variants, and the Edit methods also take the replacement account.
 */
using System;
using System.Collections.Generic;

namespace syveVia_Core.GL.Processes
{
    public interface IBLReplace_Activity_Accounts { }

    public interface IDBReplace_Activity_Accounts
    {
        string GetReplacePreferences(string prdgcode, string propcode);
        IEnvelope GetPreferenceWiseVoucherType();
        IEnvelope GetVoucherType();
        /// <summary>
        /// Expression form: a search expression paired with its object list, returning an int.
        /// </summary>
        int GetVoucherTypeWise(string searchExpression, List<object> ledObjList);
        /// <summary>
        /// Explicit form: old account, from and to dates, a string list and a company.
        /// </summary>
        int GetAllVoucherType(string oldaccount, DateTime fromdt, DateTime todt, List<string> str, string company);
        int EditVoucherTypeWise(string searchExpression, List<object> ledObjList, string text);
        int EditAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company);
        /// <summary>
        /// The receipt variant takes the new account last, while EditAllVoucherType takes it
        /// second.
        /// </summary>
        int EditReceiptVoucherTypeWise(string searchExpressionN, List<object> ledObjListT, string newaccount);
        int EditReceiptAllVoucherType(string oldaccount, string newaccount, DateTime fromdt, DateTime todt, List<string> str, string company);
    }
}
