/*
 * Returns the bank-account report data by creating a RptBankAccounts_DL and passing back its
 * rptGetAll envelope unchanged.
 */
using GLDataLayer;
using iSherp_Core.GL;

namespace GLSetup
{
    public class RptBankAccounts_BL : RptIBLBankAccounts
    {
        public iSherp_Core.IEnvelope rptGetAll()
        {
            iSherp_Core.GL.RptIDBBankAccounts _dal = new RptBankAccounts_DL();
            return _dal.rptGetAll();
        }
    }
}
