using iSherp_Core;
using iSherp_Core.GL.Processes;

namespace GLDataLayer.Processes
{
    /// <summary>Sets the limits of the withholding taxes (WT_LIMIT) that the envelope's rows name.</summary>
    public class WHT_Limit : IDB_WHT_Limit
    {
        public int Update(IEnvelope _envelope)
        {
            return new WithHoldingTax().Update(_envelope);
        }
    }
}
