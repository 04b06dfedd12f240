using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    public class RptVchrType : RptIDBVchrType
    {
        /// <summary>The current company's voucher types open to User.</summary>
        public IEnvelope rptGetAll(string User)
        {
            return SqlHelper.Query("GL_VCHRTYPE", VoucherType.UserTypes + " ORDER BY VT_CODE", UXUtilities.CompanyCode, User);
        }
    }
}
