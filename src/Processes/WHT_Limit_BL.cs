/*
 * Saves WHT limit changes: Edit builds a WHT_Limit data object through IDB_WHT_Limit and returns
 * the int from its Update call.
 */
using System;
using iSherp_Core.GL.Processes;
using GLDataLayer.Processes;
using iSherp_Core;
namespace GLSetup.Processes
{
    public class WHT_Limit_BL : IBL_WHT_Limit
    {
        /// <summary>
        /// Edit is the only member here that reaches the data layer, and the envelope passes
        /// through unchanged.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            IDB_WHT_Limit _WHT_Limit = new WHT_Limit();
            return _WHT_Limit.Update(_envelope);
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
    }
}
