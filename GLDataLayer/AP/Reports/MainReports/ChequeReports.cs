using System;
using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.AP.Reports.MainReports;

namespace GLDataLayer.AP.Reports.MainReports
{
    /// <summary>The cheques that a bank letter lists: the issued ones (not cancelled), by bank and number.</summary>
    public class BankLetterReportBulk : ApReport, IDBBankLetterReportBulk
    {
        public IEnvelope GetBankLetterReportBulk(string SearchExp, object[] ledObjList)
        {
            return Search("GL_CHEQUE", Cheques("<> 'C'"), SearchExp, ledObjList, "CHQ_BANK_CODE, CHQ_NO");
        }
    }

    public class ListOfCancelledCheques_DL : ApReport, IdbListOfCancelledCheques
    {
        public IEnvelope ListOfCancelledCheques(string SearchExp, object[] ledObjList)
        {
            return Search("GL_CHEQUE", Cheques("= 'C'"), SearchExp, ledObjList, "CHQ_DT, CHQ_NO");
        }
    }

    public class ListOfPostDatedCheques_DL : ApReport, IDBListOfPostDatedCheques
    {
        public IEnvelope ListOfPostDatedCheques(string SearchExp, object[] ledObjList)
        {
            return Search("GL_VCHRMASTER", PostDated, SearchExp, ledObjList, "VM_POSTDCHQ_DATE, VM_NO");
        }
    }

    /// <summary>Payments to suppliers: the issued cheques, each with the taxes withheld from it.</summary>
    public class Payment_DL : ApReport, IDBPayment
    {
        /// <summary>
        /// Company's payments dated fromdate to todate to the suppliers fromSupp to Tosupp whose STSP mark (CS_STSP)
        /// is stsptype; only those with sales tax withheld when stsp_amt is "1".
        /// </summary>
        public IEnvelope GetQueryForRpt(string stsp_amt, string company, string stsptype, DateTime fromdate, DateTime todate, string fromSupp, string Tosupp)
        {
            return SqlHelper.Query("GL_CHEQUE", "SELECT * FROM " + Cheques("<> 'C'") + " WHERE date(CHQ_DT) BETWEEN date(@1) AND date(@2) "
                + "AND CHQ_ACC_CODE BETWEEN @3 AND @4 AND CS_STSP IS @5 AND (@6 IS NOT '1' OR STSP_AMOUNT <> 0) ORDER BY CHQ_ACC_CODE, CHQ_DT",
                company, fromdate, todate, fromSupp, Tosupp, stsptype, stsp_amt);
        }

        public IEnvelope GetQuery(string SearchExpression, object[] objList)
        {
            return Search("GL_CHEQUE", Cheques("<> 'C'"), SearchExpression, objList, "CHQ_DT, CHQ_NO");
        }

        /// <summary>Each supplier's totals of the payments that the search picks.</summary>
        public IEnvelope formattwo(string SearchExp, object[] ObjList)
        {
            return Query("GL_CHEQUE", "SELECT CHQ_ACC_CODE, CS_TITLE, TOTAL(CHQ_AMOUNT) AS CHQ_AMOUNT, TOTAL(WHT_AMOUNT) AS WHT_AMOUNT, "
                + "TOTAL(STSP_AMOUNT) AS STSP_AMOUNT FROM " + Cheques("<> 'C'") + " WHERE ", SearchExp, ObjList, " GROUP BY CHQ_ACC_CODE ORDER BY CHQ_ACC_CODE");
        }

        /// <summary>The payments that the search picks dated up to Todate, by supplier.</summary>
        public IEnvelope formatone(string SearchExp, object[] ObjList, DateTime Todate)
        {
            return Query("GL_CHEQUE", "SELECT * FROM " + Cheques("<> 'C'") + " WHERE date(CHQ_DT) <= date(@1) AND ", SearchExp, ObjList,
                " ORDER BY CHQ_ACC_CODE, CHQ_DT", Todate);
        }
    }
}
