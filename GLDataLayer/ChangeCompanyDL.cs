using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>The companies and sites a user can switch to, and the user's choice.</summary>
    public class ChangeCompanyDL : IDBChangeCompany
    {
        /// <summary>The sites of the company (CO_CODE) that the envelope carries.</summary>
        public IEnvelope GetData(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_SITE", "SELECT * FROM GL_SITE WHERE ST_CO_CODE = @0 ORDER BY ST_CODE",
                SqlHelper.Rows(_envelope).Rows[0]["CO_CODE"]);
        }

        /// <summary>The sites of the current company.</summary>
        public IEnvelope GetData()
        {
            return SqlHelper.Query("GL_SITE", "SELECT * FROM GL_SITE WHERE ST_CO_CODE = @0 ORDER BY ST_CODE", UXUtilities.CompanyCode);
        }

        /// <summary>Stores the company and site (USR_CO_CODE, USR_SITE_CODE) chosen by user USR_ID.</summary>
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("GL_USER", _envelope, "USR_ID");
        }

        public IEnvelope GetCoNameByCode(string co_code)
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT CO_NAME FROM GL_COMPANY WHERE CO_CODE = @0", co_code);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY ORDER BY CO_CODE");
        }

        /// <summary>Each company with each of its sites.</summary>
        public IEnvelope GetAllData()
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT CO_CODE, CO_NAME, ST_CODE, ST_NAME FROM GL_COMPANY "
                + "LEFT JOIN GL_SITE ON ST_CO_CODE = CO_CODE ORDER BY CO_CODE, ST_CODE");
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return SqlHelper.Find("GL_COMPANY", _envelope, "CO_CODE");
        }
    }
}
