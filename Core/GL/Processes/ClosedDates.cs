/*
 * Imports System for the DateTime parameter. The empty IBLClosedDates and IDBClosedDates declare
 * create, insert, update, delete-by-date and two reads.
 */
using System;

namespace iSherp_Core.GL.Processes
{
    public interface IBLClosedDates { }

    public interface IDBClosedDates
    {
        int Create(IEnvelope _envelope);
        /// <summary>
        /// Takes a DateTime as its only key.
        /// </summary>
        int DeleteLockDaterecord(DateTime date);
        int Insert(IEnvelope setData);
        int Update(IEnvelope setData);
        IEnvelope LockedDates();
        IEnvelope RptLockedDates(string SearchExpression, object[] objList);
    }
}
