using System;
using iSherp_Core;
using iSherp_Core.GL.Processes;
using syveVia_01;

namespace GLDataLayer.Processes
{
    /// <summary>
    /// Locked dates (GL_CLOSEDDATE): a row locks a date of a company for one application (CD_APP_CODE 'GL', 'AP'
    /// or 'AR'); no voucher of that application may be posted on it (IsClosed).
    /// </summary>
    public class ClosedDates_DL : IDBClosedDates
    {
        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_CLOSEDDATE", _envelope);
        }

        public int Insert(IEnvelope setData)
        {
            return SqlHelper.Insert("GL_CLOSEDDATE", setData);
        }

        /// <summary>Locks each date of setData for the applications its rows give, and for no other.</summary>
        public int Update(IEnvelope setData)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Delete("GL_CLOSEDDATE", setData, "CD_CO_CODE", "CD_DATE");
                return SqlHelper.Insert("GL_CLOSEDDATE", setData);
            });
        }

        /// <summary>Unlocks the current company's date for every application.</summary>
        public int DeleteLockDaterecord(DateTime date)
        {
            return SqlHelper.Execute("DELETE FROM GL_CLOSEDDATE WHERE CD_CO_CODE = @0 AND date(CD_DATE) = date(@1)", UXUtilities.CompanyCode, date);
        }

        public IEnvelope LockedDates()
        {
            return RptLockedDates(null, null);
        }

        public IEnvelope RptLockedDates(string SearchExpression, object[] objList)
        {
            objList = objList ?? new object[0];
            object[] args = new object[objList.Length + 1];
            objList.CopyTo(args, 0);
            args[objList.Length] = UXUtilities.CompanyCode;
            return SqlHelper.Query("GL_CLOSEDDATE", "SELECT * FROM (SELECT * FROM GL_CLOSEDDATE WHERE CD_CO_CODE = @" + objList.Length + ")"
                + SqlHelper.Where(SearchExpression) + " ORDER BY CD_DATE, CD_APP_CODE", args);
        }

        /// <summary>Whether the current company's date is locked for application app.</summary>
        public static bool IsClosed(object date, string app)
        {
            return Convert.ToInt32(SqlHelper.Scalar("SELECT COUNT(*) FROM GL_CLOSEDDATE WHERE CD_CO_CODE = @0 AND date(CD_DATE) = date(@1) "
                + "AND CD_APP_CODE = @2", UXUtilities.CompanyCode, date, app)) > 0;
        }
    }
}
