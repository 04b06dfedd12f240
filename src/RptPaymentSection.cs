/*
 * Returns the payment-section report data by creating a GLDataLayer.RptPaymentSection and passing
 * back its rptGetAll envelope unchanged.
 */
using iSherp_Core.GL;
using iSherp_Core;
using GLDataLayer;


namespace GLSetup
{
    public class RptPaymentSection : RptIBLPaymentSection
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBPaymentSection _dal = new GLDataLayer.RptPaymentSection();
            return _dal.rptGetAll();
        }
    }
}
