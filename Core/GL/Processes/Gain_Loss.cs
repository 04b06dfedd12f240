/*
 * Imports System for DateTime. IDBGain_Loss mixes an envelope-based select, delete and read,
 * argument-free reads, a code lookup and a voucher-range fetch.
 */
using System;

namespace iSherp_Core.GL.Processes
{
    public interface IBLGain_Loss { }

    public interface IDBGain_Loss
    {
        /// <summary>
        /// The dates come in to-then-from order: dateto comes before datefrom, so swapping the
        /// arguments reverses the range.
        /// </summary>
        IEnvelope SelectAll_Selected(string SearchExp, object[] ledObjList, DateTime dateto, DateTime datefrom, string currency, string vchrtype, int role);
        IEnvelope SelectByID(IEnvelope _envelope);
        int Delete(IEnvelope _envelope);
        IEnvelope Enable_TextBox(IEnvelope _envelope);
        IEnvelope activity_calculations();
        IEnvelope GetMinimum_year();
        IEnvelope date_for_Minimum_year(IEnvelope _envelope);
        IEnvelope GetGainLossCodes(string ls_CurrCode, string li_RepCurrNo, string ls_FcDrAccCode, string ls_FcCrAccCode);
        /// <summary>
        /// This also takes the upper bound first: voucherto comes before vocuherfrom.
        /// </summary>
        IEnvelope Fetching(string voucherto, string vocuherfrom, string as_CurrCode);
    }
}
