/*
 * Forwards gain-and-loss queries and removals to Gain_Loss_DL without adding logic of its own.
 * Each forwarding method creates a fresh Gain_Loss_DL behind IDBGain_Loss, calls the matching
 * data-layer method and returns its result, so the class holds no state. Where the names differ,
 * GetByID maps to SelectByID and Remove maps to Delete.
 */
using System;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;

namespace GLSetup.Processes
{
    public class Gain_Loss_BL : IBLGain_Loss
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Arguments pass in the order they arrive, with dateto before datefrom, so callers must
        /// supply the end date first.
        /// </summary>
        public IEnvelope SelectAll_Selected(string SearchExp, object[] ledObjList, DateTime dateto, DateTime datefrom, string currency, string vchrtype, int role)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.SelectAll_Selected(SearchExp, ledObjList, dateto, datefrom, currency, vchrtype, role);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The envelope goes to the data layer's Delete, and its int result is returned as is.
        /// </summary>
        public int Remove(IEnvelope _envelope)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.Delete(_envelope);
        }

        public IEnvelope Enable_TextBox(IEnvelope _envelope)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.Enable_TextBox(_envelope);
        }

        /// <summary>
        /// No input is passed, so the data layer alone decides what this calculation returns.
        /// </summary>
        public IEnvelope activity_calculations()
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.activity_calculations();
        }

        public IEnvelope GetMinimum_year()
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.GetMinimum_year();
        }

        public IEnvelope date_for_Minimum_year(IEnvelope _envelope)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.date_for_Minimum_year(_envelope);
        }

        /// <summary>
        /// The four codes are forwarded unchanged and in the same order to GetGainLossCodes on the
        /// data layer.
        /// </summary>
        public IEnvelope GetGainLossCodes(string ls_CurrCode, string li_RepCurrNo, string ls_FcDrAccCode, string ls_FcCrAccCode)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.GetGainLossCodes(ls_CurrCode, li_RepCurrNo, ls_FcDrAccCode, ls_FcCrAccCode);
        }

        /// <summary>
        /// voucherto comes before vocuherfrom here as well, matching the data-layer call position
        /// for position.
        /// </summary>
        public IEnvelope Fetching(string voucherto, string vocuherfrom, string as_CurrCode)
        {
            IDBGain_Loss _Gain_Loss = new Gain_Loss_DL();
            return _Gain_Loss.Fetching(voucherto, vocuherfrom, as_CurrCode);

        }
    }
}
