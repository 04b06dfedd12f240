/*
 * Business-layer cost-center operations that forward to GLDataLayer.CostCenters through the
 * IDBCostOfCenters interface. Most methods create one data-layer instance and return a single
 * call's result. The two level-width methods instead combine several calls: they first read the
 * maximum level, then ask for each level's width, opening a new instance per level.
 * GetMaskedStringCC takes a level-width int array and forwards it to the data layer. Removal
 * through the envelope is not supported.
 */
using iSherp_Core.GL;
using System;
using System.Data;

namespace GLSetup
{
   public class CostCenters : IBLCostOfCenters
    {
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            IDBCostOfCenters CAcc = new GLDataLayer.CostCenters();
            return CAcc.Update(_envelope);
        }
     
      public bool GetParentExist(string code)
      {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetParentExist(code);
        }
        /// <summary>
        /// The three-argument form passes level, code and selected code to the data layer's
        /// matching GetNextCode overload, while GetNewCode uses the two-argument overload instead.
        /// </summary>
        public string GetNextCode(int lvl,string Code,string selectedCode)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetNextCode(lvl, Code, selectedCode);
        }
        public iSherp_Core.IEnvelope GetAll()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetallRecords();
        }
        public iSherp_Core.IEnvelope GetCostDescription()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetCostDesc() ;
        }
        
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.SelectAll(_envelope);
        }

        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.SelectByID(_envelope);
        }

        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            IDBCostOfCenters Cos = new GLDataLayer.CostCenters();
            return Cos.Create(_envelope);
        }

        /// <summary>
        /// Always throws NotSupportedException, so cost centers must be deleted by code through
        /// DeleteByCode.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds a 21-slot array indexed by level number. Slot 0 is never written and stays 0, and
        /// slots 1 through the maximum level from GetMaxLevelWidthCC each receive that level's
        /// width. For a maximum of 3, three calls to GetCurrentLevelWidthCC fill slots 1, 2 and 3,
        /// and slots 4 to 20 stay 0. A maximum of 0 or less returns all zeros. A maximum above 20
        /// makes the loop index past the array, which throws IndexOutOfRangeException.
        /// </summary>
        public int[] GetCOALevelsWidth()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            int Max_Row = Coss.GetMaxLevelWidthCC();

            int[] Levelswidth = new int[21];
            for(int i = 1; i <= Max_Row; i++) {
                Levelswidth[i] = GetCurrentLevelWidthCC(i);
            }

            return Levelswidth;
        }

        /// <summary>
        /// Opens its own data-layer instance on every call, so filling N levels creates N separate
        /// data-layer objects.
        /// </summary>
        public int GetCurrentLevelWidthCC(int Level)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
          
            return Coss.GetCurrentLevelWidthGroupCC(Level);
        }
        public string GetMaskedStringCC(int[] Levelwidth)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetMaskedStringCC(Levelwidth);
        }

        public iSherp_Core.IEnvelope GetCostOfCntr()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetCostOfCntr();
        }

        public iSherp_Core.IEnvelope GetCurrate()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetCurrRate();
        }

        public iSherp_Core.IEnvelope GetDataByCode(string Code)
        {
            IDBCostOfCenters CosC = new GLDataLayer.CostCenters();
            return CosC.GetDataByCode(Code);
        }

        /// <summary>
        /// Calls the two-argument GetNextCode overload on the data layer, unlike the public
        /// GetNextCode, which also passes a selected code.
        /// </summary>
        public string GetNewCode(int level,string AccCode)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GetNextCode(level,AccCode);
        }

        public int DeleteByCode(string Code)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.DeleteByCode(Code);
        }

        public iSherp_Core.IEnvelope GetByCode(string Code)
        {
            IDBCostOfCenters CosC = new GLDataLayer.CostCenters();
            return CosC.GetSpecificAccount(Code);
        }

        /// <summary>
        /// Produces the same array as GetCOALevelsWidth by the same steps: the same maximum-level
        /// call, the same per-level loop and the same 21-slot limit.
        /// </summary>
        public int[] GetCOCLevelsWidthCC()
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            int Max_Row = Coss.GetMaxLevelWidthCC();

            int[] Levelswidth = new int[21];
            for (int i = 1; i <= Max_Row; i++)
            {
                Levelswidth[i] = GetCurrentLevelWidthCC(i);
            }

            return Levelswidth;
        }
        public bool CheckVoucher(string Code)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.CheckIfVoucherExist(Code);
        }


        public iSherp_Core.IEnvelope GridPopulationResult(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.GridPopulationResult(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        public bool ChildExistForCopyCC(string Code)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.ChildExistForCopyCC(Code);
        }

        /// <summary>
        /// Returns the data layer's DataSet directly rather than an envelope, so callers work with
        /// its tables themselves.
        /// </summary>
        public DataSet ChildAccountsHierarchy(string Code)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.ChildAccountsHierarchy(Code);
        }

        public bool CheckIfChildExist(string Code)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.CheckIfChildExist(Code);
        }

        public string NextCode(int level, string AccCode , string SelectedCode)
        {
            IDBCostOfCenters Coss = new GLDataLayer.CostCenters();
            return Coss.NextCode( level,  AccCode ,  SelectedCode);
        }

        /// <summary>
        /// Works like GridPopulationResult but also passes a status filter string to the data layer
        /// as the fifth argument.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResultPaging(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc,string rbStatuscc)
        {
            IDBCostOfCenters Co = new GLDataLayer.CostCenters();
            return Co.GridPopulationResultPaging(PageIndex, PageSizeCount, FilterCode, FilterDesc, rbStatuscc);
        }
    }
}
