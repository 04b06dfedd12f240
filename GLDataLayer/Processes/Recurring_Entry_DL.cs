using iSherp_Core;
using iSherp_Core.GL.Processes;

namespace GLDataLayer.Processes
{
    /// <summary>Recurring entries: the default vouchers (GL_DFLTACCVCHR) kept to be entered again.</summary>
    public class Recurring_Entry_DL : IDB_Recurring_Entry
    {
        /// <summary>The lines of every default voucher of the company (DAC_CO_CODE) the envelope names.</summary>
        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_DFLTACCVCHR", _envelope, "DAC_CO_CODE");
        }
    }
}
