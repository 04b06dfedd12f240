/*
 * Payment report queries. GetQueryForRpt takes a typed company, a supplier range and a DateTime
 * range, while the others take a search expression with an object array. formatone also takes a
 * closing DateTime.
 */
using System;

namespace iSherp_Core.AP.Reports.MainReports
{
    public interface IBLPayment { }

    public interface IDBPayment
    {
        IEnvelope GetQueryForRpt(string stsp_amt, string company, string stsptype, DateTime fromdate, DateTime todate, string fromSupp, string Tosupp);
        IEnvelope GetQuery(string SearchExpression, object[] objList);
        IEnvelope formattwo(string SearchExp, object[] ObjList);
        IEnvelope formatone(string SearchExp, object[] ObjList, DateTime Todate);
    }
}
