/*
 * Business-layer class that forwards every user-setup, security lookup and record-creation request
 * to GLDataLayer.UserSetup through the IDBUserSetup interface, returning the data layer's result
 * unchanged. Each method builds a fresh data-layer object, makes exactly one call with its own
 * arguments in the same order, and drops the object, so no state is shared between calls or held
 * on this class. Nothing here validates, catches or transforms anything: nulls, empty strings,
 * zero or negative paging values and exceptions all pass straight through. No call order is
 * required at this level, and any sequencing rules belong to the data layer.
 */
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.GL;

namespace GLSetup
{
    /// <summary>
    /// Has no fields, so instances are cheap and interchangeable, and it meets both IBLUserSetup
    /// and IBLOperations purely by delegation.
    /// </summary>
    public class UserSetup : IBLUserSetup, IBLOperations
    {
        #region interface implimentation
        /// <summary>
        /// The caller's own _envelope reference is handed down rather than a copy, so whatever the
        /// data layer reads from or writes into it is what the caller sees afterwards.
        /// </summary>
        public IEnvelope UserSelectAll(IEnvelope _envelope)
        {
            // The concrete type is fully qualified because this class is also named UserSetup; an
            // unqualified name here would resolve to GLSetup.UserSetup itself, which would repeat
            // the call instead of reaching the database layer.
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.UserSelectAll(_envelope);
        }

        /// <summary>
        /// Takes no input, so the result depends only on what the data layer reads at call time;
        /// two calls may return different envelopes if the data changed in between.
        /// </summary>
        public IEnvelope GET_SEC_MASTER()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GET_SEC_MASTER();
        }

        public IEnvelope GET_SEC_DETAILS()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GET_SEC_DETAILS();
        }

        /// <summary>
        /// Paging values and filters are forwarded verbatim with no range check, so for example
        /// PageIndex 0 with PageSize 20 arrives below exactly as given. Whether the index counts
        /// from zero or one is settled there, not here.
        /// </summary>
        public IEnvelope GIGroupGetGridPopulationResult( int PageIndex, int PageSize, string Code, string Title)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GIGroupGetGridPopulationResult(PageIndex, PageSize, Code, Title);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.SelectAll(_envelope);
        }

        /// <summary>
        /// The int is the data layer's return passed back untouched. This method gives it no
        /// meaning of its own, so callers must follow the data layer's convention for it.
        /// </summary>
        public int UserDelete(string code)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.UserDelete(code);
        }

        /// <summary>
        /// Same envelope pass-through as Update and the Create_ methods. The name alone does not
        /// define the behaviour, which lives in the data-layer call.
        /// </summary>
        public int ReInsert(IEnvelope _envelope)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.ReInsert(_envelope);
        }

        /// <summary>
        /// Arguments keep their positions on the way down: user, then year as a string, then period
        /// as an int. Swapping user and year would still compile, because both are strings.
        /// </summary>
        public int UpdateUser(string user, string year, int period)
        { 
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.UpdateUser(user , year , period);
        }

        public IEnvelope UserSetupSelectAll(string Code)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.UserSetupSelectAll(Code);
        }

        public IEnvelope GetGLReportUsert()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetGLReportUsert();
        }
        public IEnvelope UserSetupSelect()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.UserSetupSelect();
        }
        public int Update(IEnvelope _envelope)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Update(_envelope);
        }

        public IEnvelope GetDepartment(string Code)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetDepartment(Code);
        }

        public IEnvelope GetUserGroup()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetUserGroup();
        }
        public IEnvelope GetDesignation(string Code)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetDesignation(Code);
        }
        public IEnvelope GetEmployee(string Code)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetEmployee(Code);
        }

        /// <summary>
        /// GetYear and GetPeriod below both take the selected user. Nothing here links them, so a
        /// caller wanting the periods of a chosen year must pass that year to GetPeriod itself.
        /// </summary>
        public IEnvelope GetYear(string GridSelectedUser)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetYear(GridSelectedUser);
        }

        public IEnvelope GetPeriod(string GridSelectedUser , string year)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetPeriod(GridSelectedUser,year);
        }
        public IEnvelope GLPeriod()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GLPeriod();
        }

        /// <summary>
        /// Shares its exact signature with GIGroupGetGridPopulationResult and
        /// GIUserGetGridPopulationResult. The three differ only in which data-layer method they
        /// reach, so a wrong forwarded call would compile silently.
        /// </summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetGridPopulationResult(PageIndex, PageSize, Code, Title);
        }



        public IEnvelope GetAllwedUser()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetAllwedUser();
        }

        public IEnvelope GetFilterGLPer(string User_ID)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetFilterGLPer(User_ID);
        }

        public IEnvelope GIUserGetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GIUserGetGridPopulationResult(PageIndex, PageSize, Code, Title);
        }

        /// <summary>
        /// CountWindow returns a plain int while GetWindowId returns an envelope for the same
        /// windowText. The text is forwarded as given, so case or spacing differences are resolved,
        /// if at all, by the data layer.
        /// </summary>
        public int CountWindow(string windowText)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.CountWindow(windowText);
        }

        public IEnvelope GetWindowId(string windowText)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetWindowId(windowText);
        }

        /// <summary>
        /// From here to GetBANK_Code every lookup is parameterless and identical in shape. Adding
        /// another means copying one and changing only the forwarded method name.
        /// </summary>
        public IEnvelope GetSECCOA_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetSECCOA_Code();
        }

      

        public IEnvelope GetCOA_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetCOA_Code();
        }


        public IEnvelope GetCC_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetCC_Code();
        }

        public IEnvelope GetANA1_CODE()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetANA1_CODE();
        }

        public IEnvelope GetANA2_CODE()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetANA2_CODE();
        }


        public IEnvelope GetANA3_CODE()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetANA3_CODE();
        }


       public IEnvelope GetANA4_CODE()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetANA4_CODE();
        }

        public IEnvelope GetANA5_CODE()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetANA5_CODE();
        }


        public IEnvelope GetSUPPLIER_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetSUPPLIER_Code();
        }

        public IEnvelope GetPRODUCT_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetPRODUCT_Code();
        }

        public IEnvelope GetBANK_Code()
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.GetBANK_Code();
        }






        //===================================record sec_coa=======================================//


        public IEnvelope Record_GetSECCOA_Code(string UG_CODE)
        {
            // Each Record_ lookup takes a UG_CODE and forwards it unchanged, so a null or empty
            // code is not rejected on this side.
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetSECCOA_Code(UG_CODE);
        }

        #endregion

        /// <summary>
        /// This and the following Record_ methods follow the same one-call pattern as
        /// Record_GetSECCOA_Code.
        /// </summary>
        public IEnvelope Record_GetCOA_Code(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetCOA_Code(UG_CODE);
        }

         /// <summary>
         /// As with the other Record_ methods, the UG_CODE value is passed through without trimming
         /// or case change.
         /// </summary>
         public IEnvelope Record_GetCC_Code(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetCC_Code(UG_CODE);
        }


         public IEnvelope Record_GetANA1_CODE(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetANA1_CODE(UG_CODE);
        }

         public IEnvelope Record_GetANA2_CODE(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetANA2_CODE(UG_CODE);
        }

         public IEnvelope Record_GetANA3_CODE(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetANA3_CODE(UG_CODE);
        }

         public IEnvelope Record_GetANA4_CODE(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetANA4_CODE(UG_CODE);
        }

         public IEnvelope Record_GetANA5_CODE(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetANA5_CODE(UG_CODE);
        }

         public IEnvelope Record_GetSUPPLIER_Code(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetSUPPLIER_Code(UG_CODE);
        }

         public IEnvelope Record_GetPRODUCT_Code(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetPRODUCT_Code(UG_CODE);
        }

         /// <summary>
         /// The last Record_ lookup. Its parameterless counterpart is GetBANK_Code above, and both
         /// go to the data layer independently.
         /// </summary>
         public IEnvelope Record_GetBANK_Code(string UG_CODE)
        {
            IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
            return _uerSetup.Record_GetBANK_Code(UG_CODE);
        }





         /// <summary>
         /// The Create_ methods hand the whole envelope down and return the data layer's int. There
         /// is no try/catch, retry or transaction here, so any exception from the database call
         /// reaches the caller directly.
         /// </summary>
         public int Create_SecCOA(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_SecCOA(_envelope);
         }

         public int Create_COA(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_COA(_envelope);
         }



         public int Create_CC(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_CC(_envelope);
         }



        
         /// <summary>
         /// Create_Ana1 through Create_Ana5 are five separate calls. Callers that need several of
         /// them run them one by one, and nothing here undoes earlier ones if a later one fails.
         /// </summary>
         public int Create_Ana1(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Ana1(_envelope);
         }

         public int Create_Ana2(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Ana2(_envelope);
         }

         public int Create_Ana3(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Ana3(_envelope);
         }

         public int Create_Ana4(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Ana4(_envelope);
         }

         public int Create_Ana5(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Ana5(_envelope);
         }

         public int Create_Supplier(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Supplier(_envelope);
         }

         /// <summary>
         /// Like the other Create_ methods, it returns whatever count or code the data layer
         /// produces, without interpreting it.
         /// </summary>
         public int Create_Bank(IEnvelope _envelope)
         {
             IDBUserSetup _uerSetup = new GLDataLayer.UserSetup();
             return _uerSetup.Create_Bank(_envelope);
         }
    }
}
