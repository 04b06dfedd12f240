using iSherp_Core;
using iSherp_Core.GL;

namespace GLDataLayer
{
    /// <summary>The tax law's payment sections (GL_PAYSECTION), one list for every company.</summary>
    public class PaymentSection : SetupList, IDBPaymentSection
    {
        public PaymentSection() : base("GL_PAYSECTION", "PS_", "PS_SECTION", false) { }

        public IEnvelope SearchbyCode(string Code)
        {
            return ByCode(Code);
        }

        public string GetNextCode()
        {
            return GetMaxCode();
        }
    }

    public class RptPaymentSection : PaymentSection, RptIDBPaymentSection { }
}
