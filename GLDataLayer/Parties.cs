using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>Parties of a company (GL_PARTY).</summary>
    public class Parties : SetupList, IDBParties
    {
        public Parties() : base("GL_PARTY", "PT_", "PT_DESC", true) { }

        /// <summary>The current company's party codes with their descriptions.</summary>
        public IEnvelope getpicklist()
        {
            return Select(null, "", null, "SELECT PT_CODE, PT_DESC");
        }
    }

    public class RptParties : Parties, RptIDBParties { }
}
