/*
 * Gives recalculation a business-layer entry point that hands the work to Re_calculate_DL. Each
 * working method builds a new Re_calculate_DL behind IDBRe_calculate and returns its result. Edit
 * maps to the data layer's Update, and GetByID maps to SelectByID.
 */
using System;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;
using System.Data.SqlClient;

namespace GLSetup.Processes
{
    public class Re_calculate_BL : IBLRe_Calculate
    {

        public int Edit(IEnvelope _envelope)
        {
            IDBRe_calculate _Re_calculate = new Re_calculate_DL();
            return _Re_calculate.Update(_envelope);
        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBRe_calculate _Re_calculate = new Re_calculate_DL();
            return _Re_calculate.SelectByID(_envelope);
        }


        public int Insert(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        public int Remove(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// All eight arguments go through in the order given, so perto precedes perfrom and
        /// voucherto precedes vocuherfrom.
        /// </summary>
        public IEnvelope Selectvchr_details(string vchr, int perto, int perfrom, string curr, string voucherto, string vocuherfrom, string recal_curr, string post)
        {
            IDBRe_calculate _recal = new Re_calculate_DL();
            return _recal.Selectvchr_details(vchr, perto, perfrom, curr, voucherto,vocuherfrom,recal_curr,post);
        }
    }
}
