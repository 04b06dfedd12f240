/*
 * Offers recurring-entry listing through GetAll, which is the single member here that reaches
 * Recurring_Entry_DL.
 */
using System;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;
namespace GLSetup.Processes
{
    public class Recurring_Entry_BL : IBL_Recurring_Entry
    {
        public int Edit(IEnvelope _envelope)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new Recurring_Entry_DL is made on every call. The envelope goes to its SelectAll, and
        /// that result is returned unchanged.
        /// </summary>
        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDB_Recurring_Entry _Recurring_Entry = new Recurring_Entry_DL();
            return _Recurring_Entry.SelectAll(_envelope);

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
    }
}
