/*
 * Business layer for the secondary chart of accounts: each method creates a new data-layer object
 * per call, and most return its result unchanged, with no state kept between calls. Most calls go
 * to SecChartOfAccount_DL, while level widths, cost centers, currency rates and GetDataByCode read
 * through GLDataLayer.ChartOfAccount, the primary chart. GetCOALevelsWidth and GetMaskedString
 * together build the account-code input mask: the first collects per-level digit widths into a
 * one-based array, and the second turns that array into 9s split by dashes. Secondary codes and
 * their detail rows have separate create, edit, fetch and delete calls.
 */
using System.Linq;
using iSherp_Core.GL;
using GLDataLayer;

namespace GLSetup
{
    /// <summary>
    /// Business Logic For Sec Chart Of Account Form
    /// </summary>
    public class SecChartOfAccount_BL : IBLSecChartOfAccount
    {
        /// <summary>
        /// Function for getting record from the data layer
        /// that's not related
        /// </summary>
        public iSherp_Core.IEnvelope NoRelCOA(string SearchExpression, params object[] objList)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.NoRelCOA(SearchExpression, objList);
        }

        /// <summary>
        /// Unlike NoRelCOA, objList is not params here, so callers must build the array themselves;
        /// CompanyCode is passed along with it.
        /// </summary>
        public iSherp_Core.IEnvelope NoRelSecCOA(string SearchExpression, object[] objList, string CompanyCode)
        {
            IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.NoRelSecCOA(SearchExpression, objList, CompanyCode);
        }

        /// <summary>
        /// Paging here takes only a page size, as a string, with no page index;
        /// GridPopulationResult below takes an integer index and size instead.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResultSCOA(string PageSizeCount, string FilterCode, string FilterDesc)
        {
            IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GridPopulationResultSCOA(PageSizeCount, FilterCode,FilterDesc);
        }
        /// <summary>
        /// Updation of Secondary CofA
        /// </summary>
        /// <param name="_envelope"></param>
        /// <returns>effected varaible</returns>
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            // Edit maps to the data layer's Update and Insert maps to Create; the int each returns
            // is passed back as is.
            return _dal.Update(_envelope);

        }
        /// <summary>
        /// Getting All the record from the table
        /// </summary>
        /// <returns></returns>
        public iSherp_Core.IEnvelope GetAll()
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GetallRecords();
        }

        public iSherp_Core.IEnvelope GetallSiteCode()
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GetallSiteCode();
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.Create(_envelope);
        }

        /// <summary>
        /// Builds a one-based array of digit widths, one per account level, for GetMaskedString;
        /// slot 0 and slots past the level count stay 0. Example: 3 levels of 2, 3 and 4 digits
        /// give [0, 2, 3, 4, 0, ...].
        /// </summary>
        public int[] GetCOALevelsWidth()
        {
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            int MaxLevelWidth = _dal.GetMaxLevelWidth();
            // The array has fixed length 21, so the level count from the data layer must be at
            // most 20 or the loop throws IndexOutOfRangeException; a count of 0 or less leaves
            // every slot 0.
            int[] COAlevelWidthArray = new int[21];
            for (int i = 1; i <= MaxLevelWidth; i++)
            {
                // Each level calls GetCurrentLevelWidth, which creates its own ChartOfAccount
                // object, so a chart with n levels makes n further data-layer calls.
                COAlevelWidthArray[i] = GetCurrentLevelWidth(i); ;
            }
            return COAlevelWidthArray;
        }

        public int GetCurrentLevelWidth(int Level)
        {
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            return _dal.GetCurrentLevelWidthGroup(Level);
        }

        /// <summary>
        /// For each level from 1 to the level count, writes that many 9s and a dash between levels
        /// but not after the last. Example: widths [0, 2, 3, 4] with 3 levels give "99-999-9999"; a
        /// level count of 0 gives an empty string.
        /// </summary>
        public string GetMaskedString(int[] Levelwidth)
        {
            string returnResult = "";
            string SplitChar = "-";
            string Placeholder = "9";
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            // The level count is read again from the data layer rather than taken from the array,
            // so Levelwidth must hold at least that count plus one entries; index 0 is never read.
            int _len = _dal.GetMaxLevelWidth();
            for (int i = 1; i <= _len; i++)
            {
                for (int h = 1; h <= Levelwidth[i]; h++)
                {
                    returnResult = returnResult + Placeholder.ToString();
                }
                if (i < _len)
                {
                    returnResult = returnResult + SplitChar.ToString();
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Cost centers and currency rates come from the primary chart data layer, not the
        /// secondary one.
        /// </summary>
        public iSherp_Core.IEnvelope GetCostOfCntr()
        {
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            return _dal.GetCostOfCntr();
        }

        public iSherp_Core.IEnvelope GetCurrate()
        {
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            return _dal.GetCurrRate();
        }

        /// <summary>
        /// Looks up a code through the primary ChartOfAccount, whereas GetByCode below passes a
        /// code to SecChartOfAccount_DL, so the two are not interchangeable.
        /// </summary>
        public iSherp_Core.IEnvelope GetDataByCode(string Code)
        {
            iSherp_Core.GL.IDBChartOfAccount _dal = new GLDataLayer.ChartOfAccount();
            return _dal.GetDataByCode(Code);
        }

        /// <summary>
        /// Asks the data layer's GetNextCode for the next code, passing level, AccCode, COA and
        /// SCOA_Code in that order.
        /// </summary>
        public string GetNewCode(int level, string AccCode, string COA,string SCOA_Code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GetNextCode(level, AccCode, COA,SCOA_Code);
        }

        public iSherp_Core.IEnvelope GetByCode(string Code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.GetDataByCode(Code);
        }

        /// <summary>
        /// Deletion goes straight to the data layer; ChildExist, CheckVoucher and CheckParentExist
        /// are not consulted here, so callers that must block a delete call them first.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.DeleteByCode(Code);
        }

        public iSherp_Core.IEnvelope GetSecDtl(string Code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.GetSecDtl(Code);
        }

        /// <summary>
        /// Detail rows have their own calls (CreateSecCOA_dtl, EditDtl, DeleteDtlByCode,
        /// DeleteDtlSecCOA), separate from Insert, Edit and DeleteByCode.
        /// </summary>
        public int CreateSecCOA_dtl(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.CreateSecCOA_dtl(_envelope);

        }

        /// <summary>
        /// Function to check Parent Exists Against Given Code.
        /// </summary>
        public bool CheckParentExist(string code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GetParentExist(code);
        }

        /// <summary>
        /// Passes one code to the data layer's DeleteDtlByCode, whereas DeleteDtlSecCOA passes both
        /// a COA code and an account code.
        /// </summary>
        public int DeleteDtlByCode(string Code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.DeleteDtlByCode(Code);
        }

        public iSherp_Core.IEnvelope GetDtlByCode(string Code, string Acc_code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.GetDtlByCode(Code, Acc_code);
        }

        /// <summary>
        /// Detail edits map to the data layer's UpdateDtl, the detail counterpart of the Update
        /// used by Edit.
        /// </summary>
        public int EditDtl(iSherp_Core.IEnvelope _envelope)
        {
            IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();

            return _dal.UpdateDtl(_envelope);
        }

        public int DeleteDtlSecCOA(string COA_Code, string Acc_code)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.DeleteDtlSecCOA(COA_Code, Acc_code);
        }
    
        // To Check The Existance of Child Against Account Code
        public bool ChildExist(string Code,string coa_code)
        {
            IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.CheckIfChildExist(Code,coa_code);
        }

        // To Check The Existance of Voucher Detail Code Against Account Code
        public bool CheckVoucher(string Code)
        {
            IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
            return _dal.CheckIfVoucherExist(Code);
        }
        public iSherp_Core.IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();

            return _dal.GridPopulationResult(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        /// <summary>
        /// Get All CoA Accounts from detail table
        /// </summary>
        public iSherp_Core.IEnvelope GetAllSecDtlAccounts(string SecCode)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();
          
            return _dal.GetAllSecDtlAccounts(SecCode);
        }
        /// <summary>
        /// Get All CoA Accounts from detail table
        /// </summary>
        public iSherp_Core.IEnvelope GetAllSecDtlAccounts()
        {
            // The parameterless overload asks the data layer for detail accounts with no secondary
            // code to narrow them.
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new GLDataLayer.SecChartOfAccount_DL();

            return _dal.GetAllSecDtlAccounts();
        }

        /// <summary>
        /// Same paging and filters as GridPopulationResult, with Acc_Code added as a further
        /// argument for the detail grid.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResultDetail(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc, string Acc_Code)
        {

            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GridPopulationResultDetail(PageIndex, PageSizeCount, FilterCode, FilterDesc, Acc_Code);
        }

        public iSherp_Core.IEnvelope GetSecDetail(string SearchExpression, params object[] objList)
        {
            iSherp_Core.GL.IDBSecChartOfAccount _dal = new SecChartOfAccount_DL();
            return _dal.GetSecDetail(SearchExpression, objList);
        }
    }
}
