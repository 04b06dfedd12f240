/*
 * Chart-of-account requests pass through this layer to GLDataLayer.ChartOfAccount, and it also
 * derives the account-code layout from the global GL Parameters. Almost every method builds a new
 * data-layer object through IDBChartOfAccount, calls one method on it and returns that result
 * unchanged. The work done here is turning the configured level count and level sizes, or the
 * dash-separated customer/supplier mask, into a per-level width array. A second step turns such an
 * array into an edit-mask string. Width arrays are indexed from 1, with slot 0 unused, and
 * GetMaskedString reads them the same way, so the output of GetCOALevelsWidth can be passed
 * straight to it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using GLDataLayer;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.GL;

namespace GLSetup
{
    /// <summary>
    /// The class has no fields. Each member makes its own data-layer instance, so no state carries
    /// from one call to the next and the calls can be made in any order. The only shared input is
    /// the static Parameters, which the width and mask methods read.
    /// </summary>
    public class ChartOfAccount : IBLChartOfAccount
    {

        /// <summary>
        /// Both codes go unchanged to the data layer's CopyDataChartOfAccount, and its integer
        /// result comes back as is. No check is made here on null or empty codes.
        /// </summary>
        public int CopyDataChartOfAccount(string coCode,string siteCode)
        {
            IDBChartOfAccount dbChartOfAccount = new GLDataLayer.ChartOfAccount();
            return dbChartOfAccount.CopyDataChartOfAccount(coCode, siteCode);
        }

        /// <summary>
        /// Edit maps onto the data layer's Update with the same envelope. The integer returned is
        /// whatever Update reports.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.Update(_envelope); 
        }

        /// <summary>
        /// Company code and site go unchanged to the data-layer method of the same name, and its
        /// count is returned directly.
        /// </summary>
        public int GetVouherCount(string co_code,string site)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetVouherCount(co_code,site);
        }

        /// <summary>
        /// The empty-string defaults are forwarded as they are. A caller that omits both codes
        /// therefore sends "" for each, and the data layer decides what "" selects.
        /// </summary>
        public IEnvelope GetallRecords_Expression(string coCode = "", string siteCode = "")
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
             return _DbObj.GetallRecords_Expression(coCode, siteCode);
        }

       /// <summary>
       /// The account code is passed through, and the boolean answer comes entirely from the data
       /// layer's checking_type.
       /// </summary>
       public bool checking_type(string coa_code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.checking_type(coa_code);
        }

        /// <summary>
        /// This overload calls GetallRecords, not GetallRecords_Expression. A call with no
        /// arguments resolves here, because the other GetAll overload needs an envelope.
        /// </summary>
        public IEnvelope GetAll(string coCode = "", string siteCode = "")
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetallRecords(coCode, siteCode);
        }

        /// <summary>
        /// Takes no company or site code, so any filtering of the bank records happens in the data
        /// layer.
        /// </summary>
        public IEnvelope GetallBankRecords()
        { 
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
             return _DbObj.GetallBankRecords();
        } 

        /// <summary>
        /// Paging arguments and the code and title filters are forwarded in the same order. Page
        /// numbering, whether zero- or one-based, is decided by the data layer's
        /// GetGridPopulationResult_Bank.
        /// </summary>
        public IEnvelope GetGridPopulationResult_Bank(int PageIndex, int PageSize, string Code, string Title)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetGridPopulationResult_Bank(PageIndex,PageSize , Code, Title);
        }

        /// <summary>
        /// Takes no arguments and returns the envelope built by the data layer's GetResultBank.
        /// </summary>
        public IEnvelope GetResultBank()
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetResultBank();  
        }

        /// <summary>
        /// The envelope overload of GetAll maps onto the data layer's SelectAll, so the envelope's
        /// contents decide the selection there.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.SelectAll(_envelope);  
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetAll();   
        }

        /// <summary>
        /// Insert maps onto the data layer's Create with the same envelope and returns its integer
        /// result.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.Create(_envelope); 
        }
   
        /// <summary>
        /// Builds a 31-slot width array from the configured level count and the per-level sizes.
        /// Slot i holds the size of level i for i from 1 to the level count, while slot 0 and every
        /// slot past the count stay 0. Each switch case fills levels 1 to N, where N is the case
        /// value.
        /// </summary>
        public int[] GetCOALevelsWidth() //LEVELS WIDTH
        {
            // Runs before any Parameters value is read in this method, so the level count and
            // sizes below are read only after this call returns.
            UXUtilities.GLParameters();
            // A level count outside 1..20 matches no case, and the method then returns an array of
            // all zeros.
            int Levels = (int)Parameters.PAR_NO_OF_LVL;
            // The length of 31 covers indexes up to 30, more than the 20 levels the switch can
            // fill. Callers index it from 1.
            int[] LevelWidth = new int[31]; 
            // Example: with PAR_NO_OF_LVL = 3 and level sizes 2, 3 and 4, case 3 runs, giving {0,
            // 2, 3, 4, 0, …}, and slots 4 to 30 keep the default 0.
            switch (Levels)
            {
                case 1:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE; 
                    break;
                case 2:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE; 
                    break;
                case 3:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    break;
                case 4:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    break;
                case 5:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    break;
                case 6:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    break;
                case 7:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    break;
                case 8:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    break;
                case 9:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    break;
                case 10:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    break;
                case 11:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    break;
                case 12:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    break;
                case 13: 
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    break;
                case 14:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    break;
                case 15:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    break;
                case 16:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    LevelWidth[16] = (int)Parameters.PAR_LVL16_SIZE; 
                    break;
                case 17:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    LevelWidth[16] = (int)Parameters.PAR_LVL16_SIZE; 
                    LevelWidth[17] = (int)Parameters.PAR_LVL17_SIZE; 
                    break;
                case 18:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    LevelWidth[16] = (int)Parameters.PAR_LVL16_SIZE; 
                    LevelWidth[17] = (int)Parameters.PAR_LVL17_SIZE; 
                    LevelWidth[18] = (int)Parameters.PAR_LVL18_SIZE; 
                    break;
                case 19:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    LevelWidth[16] = (int)Parameters.PAR_LVL16_SIZE; 
                    LevelWidth[17] = (int)Parameters.PAR_LVL17_SIZE; 
                    LevelWidth[18] = (int)Parameters.PAR_LVL18_SIZE; 
                    LevelWidth[19] = (int)Parameters.PAR_LVL19_SIZE; 
                    break;
                case 20:
                    LevelWidth[1] = (int)Parameters.PAR_LVL1_SIZE;
                    LevelWidth[2] = (int)Parameters.PAR_LVL2_SIZE;
                    LevelWidth[3] = (int)Parameters.PAR_LVL3_SIZE; 
                    LevelWidth[4] = (int)Parameters.PAR_LVL4_SIZE; 
                    LevelWidth[5] = (int)Parameters.PAR_LVL5_SIZE; 
                    LevelWidth[6] = (int)Parameters.PAR_LVL6_SIZE; 
                    LevelWidth[7] = (int)Parameters.PAR_LVL7_SIZE; 
                    LevelWidth[8] = (int)Parameters.PAR_LVL8_SIZE; 
                    LevelWidth[9] = (int)Parameters.PAR_LVL9_SIZE; 
                    LevelWidth[10] = (int)Parameters.PAR_LVL10_SIZE; 
                    LevelWidth[11] = (int)Parameters.PAR_LVL11_SIZE; 
                    LevelWidth[12] = (int)Parameters.PAR_LVL12_SIZE; 
                    LevelWidth[13] = (int)Parameters.PAR_LVL13_SIZE; 
                    LevelWidth[14] = (int)Parameters.PAR_LVL14_SIZE; 
                    LevelWidth[15] = (int)Parameters.PAR_LVL15_SIZE; 
                    LevelWidth[16] = (int)Parameters.PAR_LVL16_SIZE; 
                    LevelWidth[17] = (int)Parameters.PAR_LVL17_SIZE; 
                    LevelWidth[18] = (int)Parameters.PAR_LVL18_SIZE; 
                    LevelWidth[19] = (int)Parameters.PAR_LVL19_SIZE; 
                    LevelWidth[20] = (int)Parameters.PAR_LVL20_SIZE; 
                    break;
            }  
            // The same array is returned whether or not a case matched. Callers can tell an
            // unmatched count from the all-zero contents.
            return LevelWidth;
        }
        /// <summary>
        /// Derives level widths from the customer/supplier mask rather than from level sizes. The
        /// mask is split on '-', and each part's width is its count of '#' characters. Results use
        /// the same 1-based layout as GetCOALevelsWidth.
        /// </summary>
        public int[] GetSUPLevelsWidth() //LEVELS WIDTH
        {
            // Runs before PAR_CUSTSUP_MSK_ACP is read below.
            UXUtilities.GLParameters();
            // Example: a mask of "##-###-####" splits into "##", "###" and "####".
            string[] MSK = (Parameters.PAR_CUSTSUP_MSK_ACP.ToString().Split(new char[] { '-' })); 
            // The number of levels is the number of dash-separated parts. An empty mask still
            // splits into one empty part, giving one level of width 0.
            int Levels = (MSK.Length); 
            // Part count i is written to slot i, so the mask must have at most 30 parts. A 31st
            // part would index past the end of the array and throw.
            int[] LevelWidth = new int[31]; 
            // x walks the parts from 0 while i walks the array from 1, which keeps part k in slot
            // k+1.
            for (int x = 0, i = 1; i <= Levels; i++)
            {
                // Only '#' is counted, so any other character in a part adds no width. For "###"
                // the width is 3, and for a part with no '#' it is 0.
                int Width = MSK[x].ToCharArray().Count(c => c == '#'); 
                LevelWidth[i] = Width; 
                x = x + 1; 
            }
            return LevelWidth;
        }
       
          /// <summary>
          /// Only the level number goes to the data layer's GetCurrentLevelWidthGroup. No
          /// Parameters values are read here.
          /// </summary>
          public int GetCurrentLevelWidth(int Level)
          {
              IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
              return _DbObj.GetCurrentLevelWidthGroup(Level); 
          }

        /// <summary>
        /// Builds an edit mask for all configured levels. For each level it repeats the mask
        /// character as many times as that level's width, and puts the separator between levels but
        /// not after the last one.
        /// </summary>
        public string GetMaskedString(int[] Levelwidth)
        { 
            // Runs before the separator, mask character and level count are read from Parameters.
            UXUtilities.GLParameters();
            // The mask is built by repeated concatenation, starting from an empty string.
            string MaskString = ""; 
            string Separator = Parameters.PAR_LEVELSEPARATOR; 
            string Char = Parameters.PAR_ACC_EDIT_MASK;  

            // The level count comes from PAR_NO_OF_LVL, not from the array, so Levelwidth needs at
            // least PAR_NO_OF_LVL + 1 slots. An array from either width method has 31. A count of
            // 0 or less skips the loop and returns "".
            for(int Levels = (int)Parameters.PAR_NO_OF_LVL, i=1; i <= Levels; i++)
            {
                // Example: widths {0, 2, 3, 4}, with "#" as the mask character and "-" as the
                // separator, give "##-###-####". A level of width 0 adds no characters but still
                // gets its separator, so widths 2, 0 and 4 give "##--####".
                for (int j = 1; j <= Levelwidth[i]; j++)
                {
                    MaskString = MaskString + Char; 
                }                
                // The separator is skipped after the last level, so the mask never ends with a
                // separator.
                if (i < Levels)
                {
                    MaskString = MaskString + Separator;  
                } 
            } 
            return MaskString;
        }

        /// <summary>
        /// Works the same way as the overload above, but MaxLength sets how many levels are
        /// rendered. This lets a caller build the mask for only the first few levels, for example
        /// MaxLength 2 with widths 2 and 3 giving "##-###".
        /// </summary>
        public string GetMaskedString(int[] Levelwidth,int MaxLength)
        {
            // GLParameters is not called here, so the separator and mask character are read from
            // Parameters as they stand after earlier calls.
            string MaskString = "";
            string Separator = Parameters.PAR_LEVELSEPARATOR;
            string Char = Parameters.PAR_ACC_EDIT_MASK;

            // MaxLength of 0 or less returns "". MaxLength must be smaller than the array length,
            // or the inner loop indexes past its end.
            for (int Levels = MaxLength, i = 1; i <= Levels; i++)
            {
                for (int j = 1; j <= Levelwidth[i]; j++)
                {
                    MaskString = MaskString + Char;
                }
                // The separator goes between levels up to MaxLength, but not after the last
                // rendered level.
                if (i < MaxLength)
                {
                    MaskString = MaskString + Separator;
                }
            }
            return MaskString;
        }
        /// <summary>
        /// Takes no arguments and returns the envelope from the data layer's GetCostOfCntr.
        /// </summary>
        public IEnvelope GetCostOfCntr()
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetCostOfCntr();
        }
        /// <summary>
        /// The difference in capitalisation is only in the name. This calls the data layer's
        /// GetCurrRate and returns its envelope.
        /// </summary>
        public IEnvelope GetCurrate()
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetCurrRate();  
        }

        /// <summary>
        /// The code is passed as given, with no trimming or mask formatting done here.
        /// </summary>
        public IEnvelope GetDataByCode(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetDataByCode(Code);      
        }

        /// <summary>
        /// The boolean comes from the data layer's GetVoucherDetailByAccCode for the given account
        /// code.
        /// </summary>
        public bool GetVoucherDetailByAccCode(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetVoucherDetailByAccCode(Code);
        }
        /// <summary>
        /// Maps onto the data layer's GetNextCode with the level and account code. The returned
        /// string is used as produced there, with no masking applied here.
        /// </summary>
        public string GetNewCode(int level, string AccCode) 
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return  _DbObj.GetNextCode(level, AccCode); 
        }

        /// <summary>
        /// Same as the overload above, but it also passes SelectedCode to the three-argument
        /// GetNextCode.
        /// </summary>
        public string GetNewCode(int level, string AccCode, string SelectedCode)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetNextCode(level, AccCode, SelectedCode);
        }
    
        /// <summary>
        /// Deletion is left entirely to the data layer's DeleteByCode. No child, voucher or budget
        /// check is made here first. Those are separate calls (ChildExist, CheckVoucher,
        /// CheckIfBudget) that a caller would make beforehand.
        /// </summary>
        public int DeleteByCode(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.DeleteByCode(Code); 
        }

        /// <summary>
        /// GetByCode maps onto the data layer's GetSpecificAccount, not its GetDataByCode, which
        /// GetDataByCode above calls.
        /// </summary>
        public IEnvelope GetByCode(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetSpecificAccount(Code);  
        }

        /// <summary>
        /// Calls the one-argument CheckIfChildExist. The level-aware overload below calls the
        /// two-argument form.
        /// </summary>
        public bool ChildExist(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.CheckIfChildExist(Code); 
        }

        /// <summary>
        /// Same check as ChildExist, but the level is passed along with the code to the data layer.
        /// </summary>
        public bool CheckIfChildExist(string Code, int lvl)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.CheckIfChildExist(Code, lvl);
        }

        /// <summary>
        /// CheckVoucher maps onto the data layer's CheckIfVoucherExist for the given code.
        /// </summary>
        public bool CheckVoucher(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.CheckIfVoucherExist(Code); 
        }

        /// <summary>
        /// The boolean comes straight from the data layer's CheckIfBudget.
        /// </summary>
        public bool CheckIfBudget(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.CheckIfBudget(Code); 
        }

        /// <summary>
        /// Returns an int, not a bool, from the data layer's GetParentActive. How to read its value
        /// is set by that method.
        /// </summary>
        public int CheckParentIsActive(int level, string code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetParentActive(level, code); 
        }

        /// <summary>
        /// Like CheckParentIsActive, this forwards level and code and returns the data layer's
        /// integer result, here from GetParentNature.
        /// </summary>
        public int CheckParentNature(int level, string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetParentNature(level, Code); 
        }

        /// <summary>
        /// Returns a raw DataSet, not an envelope, straight from the data layer's GetParentInfo.
        /// </summary>
        public DataSet CheckParentInfo(int level, string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetParentInfo(level, Code); 
        }

        /// <summary>
        /// Returns the DataSet built by the data layer's ChildAccountsHierarchy for the given code.
        /// </summary>
        public DataSet CheckChildAccountHierarchy(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.ChildAccountsHierarchy(Code); 
        }

        /// <summary>
        /// Only the code is sent to the data layer's GetParentExist. No level is passed, unlike the
        /// other parent checks.
        /// </summary>
        public bool CheckParentExist(string code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetParentExist(code); 
        }

        /// <summary>
        /// Page index, page size and the code and title filters go in the same order to the data
        /// layer's GetGridPopulationResult. This is the same pattern as the bank grid method above.
        /// </summary>
        public IEnvelope GridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetGridPopulationResult(PageIndex, PageSize, Code, Title); 
        }
        /// <summary>
        /// The three optional strings default to "" and are forwarded as they are. A caller that
        /// leaves out nature or the mask strings therefore sends empty strings to the data layer.
        /// </summary>
        public int GetSubLevelsAccounts(string Code, string trgtCode, string nature = "", string sourcemask = "", string trgmskstring = "")
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetSubLevelsAccounts(Code, trgtCode, nature, sourcemask, trgmskstring); 
        }

        /// <summary>
        /// The code is passed to the data layer's ChildExistForCopyCOA, a separate check from
        /// ChildExist.
        /// </summary>
        public bool ChildExistForCopyCOA(string Code)
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.ChildExistForCopyCOA(Code); 
        }
        /// <summary>
        /// Takes no arguments and returns the envelope from the data layer's GetData_export.
        /// </summary>
        public IEnvelope GetData_export()
        {
            IDBChartOfAccount _DbObj = new GLDataLayer.ChartOfAccount();
            return _DbObj.GetData_export(); 
        }

     /// <summary>
     /// The company code is forwarded and the boolean returned as given by the data layer.
     /// </summary>
     public   bool checkcoarights(string company_code)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.checkcoarights(company_code);
        }

    /// <summary>
    /// Each of the *_datastore methods forwards one company argument to the data-layer method of
    /// the same name and returns its envelope.
    /// </summary>
    public   IEnvelope bank_datastore(string as_Company)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.bank_datastore(as_Company);
        }
  /// <summary>
  /// Forwards the company argument to the data layer's coa_datastore.
  /// </summary>
  public   IEnvelope coa_datastore(string as_Company)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.coa_datastore(as_Company);
        }
  /// <summary>
  /// Forwards the company argument to the data layer's supplier_datastore.
  /// </summary>
  public   IEnvelope supplier_datastore(string as_Company)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.supplier_datastore(as_Company);
        }
 /// <summary>
 /// Forwards the company argument to the data layer's coareal_datastore.
 /// </summary>
 public  IEnvelope coareal_datastore(string as_Company)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.coareal_datastore(as_Company);
        }

 /// <summary>
 /// Company and site go to the data layer's Delete_COA, and its integer result is returned. No
 /// child or voucher check is made here first.
 /// </summary>
 public   int Delete_COA(string as_Company,string siteCode)
        {
            IDBChartOfAccount dbchartofaccount = new GLDataLayer.ChartOfAccount();
            return dbchartofaccount.Delete_COA(as_Company, siteCode);
        }

    }
}
