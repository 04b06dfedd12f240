/*
 * Chart-of-accounts report queries that filter accounts by status, type, nature or open-item
 * value, or by combinations of these, plus a free search-expression report. Working methods each
 * create a new GLDataLayer.RptChartOfAccount behind RptIDBChartOfAccount and return its envelope
 * unchanged, so no state is kept between report calls. Every filter is a string passed exactly as
 * given; which values are accepted is decided by the data layer, not here.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.DAL;
using iSherp_Core.GL;
using System;

namespace GLSetup
{
    public class RptChartOfAccount : RptIBLChartOfAccount
    {
        #region RptIBLChartOfAccount Members

        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptGetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Filters on status alone; the string is forwarded unparsed.
        /// </summary>
        public IEnvelope GetdataByStatusCOA(string rbStatusCOA)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByStatusCOA(rbStatusCOA);
        }

        /// <summary>
        /// One-argument overload; the two-argument GetdataByTypeCOA further down adds a status
        /// filter, and overload choice is made only by argument count.
        /// </summary>
        public IEnvelope GetdataByTypeCOA(string rbTypeCOA)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByTypeCOA(rbTypeCOA);
        }

        /// <summary>
        /// The expression and object array travel as one pair; nothing here checks that the array
        /// matches what the expression expects.
        /// </summary>
        public IEnvelope rptChartOfAccount(string SerachExpression, object[] objList)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.rptChartOfAccount(SerachExpression, objList);
        }

        /// <summary>
        /// Filters on nature alone.
        /// </summary>
        public IEnvelope GetdataByNatureCOA(string RDCNAture)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByNatureCOA(RDCNAture);
        }
        /// <summary>
        /// The parameter is named RDCNAture but is forwarded to GetdataByOpenItemCOA, so there it
        /// carries the open-item filter.
        /// </summary>
        public IEnvelope GetdataByOpenItemCOA(string RDCNAture)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByOpenItemCOA(RDCNAture);
        }

        /// <summary>
        /// Single-string overload: whatever the caller passes as RDCNAture becomes the only filter
        /// given to the one-argument data-layer call.
        /// </summary>
        public IEnvelope GetdataByAccountTypeCOA(string RDCNAture)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByAccountTypeCOA(RDCNAture);
        }


        /// <summary>
        /// Three-string overload in the order type, status, nature. Because all three are strings,
        /// a swapped argument compiles and silently changes the filter; for example, passing status
        /// first sends it to the data layer as the type value.
        /// </summary>
        public IEnvelope GetdataByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAture)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByAccountTypeCOA(rbTypeCOA,rbStatusCOA,RDCNAture);
        }

        /// <summary>
        /// Takes separate income and expense nature values next to type and status and forwards all
        /// four in this order to GetIncomeExpeseByAccountTypeCOA.
        /// </summary>
        public IEnvelope GetIncomeExpeseByAccountTypeCOA(string rbTypeCOA, string rbStatusCOA, string RDCNAtureIncome,string RDCNAtureExpense)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetIncomeExpeseByAccountTypeCOA(rbTypeCOA, rbStatusCOA, RDCNAtureIncome,RDCNAtureExpense);
        }


        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int[] GetCOALevelsWidth()
        {
            throw new NotImplementedException();
        }

        public int GetCurrentLevelWidth(int Level)
        {
            throw new NotImplementedException();
        }

        public string GetMaskedString(int[] Levelwidth)
        {
            throw new NotImplementedException();
        }

        public string GetMaskedString(int[] Levelwidth, int MaxLength)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetCostOfCntr()
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetCurrate()
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetDataByCode(string Code)
        {
            throw new NotImplementedException();
        }

        public bool GetVoucherDetailByAccCode(string Code)
        {
            throw new NotImplementedException();
        }

        public string GetNewCode(int level, string AccCode)
        {
            throw new NotImplementedException();
        }

        public int DeleteByCode(string Code)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByCode(string Code)
        {
            throw new NotImplementedException();
        }

        public bool ChildExist(string Code)
        {
            throw new NotImplementedException();
        }

        public bool CheckVoucher(string Code)
        {
            throw new NotImplementedException();
        }

        public int CheckParentIsActive(int level, string code)
        {
            throw new NotImplementedException();
        }

        public bool CheckParentExist(string code)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            throw new NotImplementedException();
        }

        #endregion
        public int GetSubLevelsAccounts(string Code, string trgtCode)
        {
            throw new NotImplementedException();
        }

        public bool ChildExistForCopyCOA(string Code)
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptGetAll()
        {
            throw new NotImplementedException();
        }

        public IEnvelope rptChartOfAccount(string RBAccountCode, string txtFrom, string txtTo,
           string Rb1NatureOfAccount, string Rb2NatureOfAccount,
            string Rb3NatureOfAccount, string CheckAcountCreated, string txtCal, int TxtNumeric,
            string RBSortBy, string RBStatus, string RbType, string RBCostCentre, string txtFromCC, string txtToCC)
        {
            throw new NotImplementedException();
        }
        public IEnvelope rptChartOfAccount(string RBAccountCode, string txtFrom, string txtTo,
         string Rb1NatureOfAccount, string RbExpense, string Rb2NatureOfAccount,
          string Rb3NatureOfAccount, string CheckAcountCreated, DateTime txtCal, int TxtNumeric,
          string RBSortBy, string RBStatus, string RbType, string RBCostCentre, string txtFromCC, string txtToCC)
        {
            throw new NotImplementedException();
        }
        public IEnvelope rptChartOfAccount(string RBAccountCode, string txtFrom, string txtTo,
         string Rb1NatureOfAccount, string RbExpense, string Rb2NatureOfAccount,
          string Rb3NatureOfAccount, DateTime txtCal, int TxtNumeric,
          string RBSortBy, string RBStatus, string RbType, string RBCostCentre, string txtFromCC, string txtToCC)
        {
            throw new NotImplementedException();
        }
        public IEnvelope rptChartOfAccount(string RBAccountCode, string txtFrom, string txtTo,
            string Rb1NatureOfAccount, string RbExpense, string Rb2NatureOfAccount,
             string Rb3NatureOfAccount, DateTime txtCal, int TxtNumeric,
             string RBSortBy, string RBStatus, string RbType, string RBCostCentre, string txtFromCC, string txtToCC,
                 string CheckShow)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Type plus status; a call with exactly two strings always resolves here rather than to
        /// the one-argument overload.
        /// </summary>
        public IEnvelope GetdataByTypeCOA(string rbTypeCOA, string rbStatusCOA)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByTypeCOA(rbTypeCOA, rbStatusCOA);
        }

        /// <summary>
        /// Takes the same three filters, in the same order, as the three-string
        /// GetdataByAccountTypeCOA but reaches a different data-layer query, so the two are not
        /// interchangeable.
        /// </summary>
        public IEnvelope GetdataByNatureTypStatuseCOA(string rbTypeCOA, string rbStatusCOA, string Nature)
        {
            RptIDBChartOfAccount _dal = new GLDataLayer.RptChartOfAccount();
            return _dal.GetdataByNatureTypStatuseCOA(rbTypeCOA, rbStatusCOA, Nature);
        }
    }
}
