using syveVia_01;
using syveVia_Core;
using syveVia_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>
    /// Payables document types (AP_DOCTYPE, numbered per company and site), the users who verify
    /// each (AP_DOCVERIFY, at a verification level) and the users' authorities on each
    /// (AP_DOCUSER, an access for a type code). DSV_PRGID and DSU_PRGID are the document's number.
    /// </summary>
    public class DocumentSetup_DL : IDBDocumentSetup
    {
        /// <summary>A page of verifier rows with their document's title and user's name, by document number and title.</summary>
        public IEnvelope GridPopulationResultVerification(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            return SqlHelper.Page("AP_DOCVERIFY", "SELECT AP_DOCVERIFY.*, DS_TITLE, USR_NAME FROM AP_DOCVERIFY JOIN AP_DOCTYPE ON DS_CO_CODE = DSV_CO_CODE "
                + "AND DS_SITE_CODE = DSV_SITE_CODE AND DS_DOC_NO = DSV_PRGID LEFT JOIN GL_USER ON USR_ID = DSV_USERID WHERE" + Filter(),
                _Pageindex, _pagesize, UXUtilities.CompanyCode, FilterCode ?? "", FilterDecription ?? "");
        }

        public IEnvelope GetVoucherType(string SiteCode)
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_SITE_CODE = @1 ORDER BY VT_CODE",
                UXUtilities.CompanyCode, SiteCode);
        }

        /// <summary>The current company.</summary>
        public IEnvelope GetCompanyInfo()
        {
            return SqlHelper.Query("GL_COMPANY", "SELECT * FROM GL_COMPANY WHERE CO_CODE = @0", UXUtilities.CompanyCode);
        }

        public IEnvelope GetUsers()
        {
            return SqlHelper.Query("GL_USER", "SELECT USR_ID, USR_NAME FROM GL_USER ORDER BY USR_ID");
        }

        /// <summary>Deletes the current company and site's document that matches all four, with its verifiers and authorities.</summary>
        public int DeleteDocument(decimal Doc_Code, string DocName, string DocType, string VchrType)
        {
            return SqlHelper.Transaction(() =>
            {
                int n = SqlHelper.Execute("DELETE FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_SITE_CODE = @1 AND DS_DOC_NO = @2 "
                    + "AND DS_TITLE = @3 AND DS_TYPE = @4 AND DS_VT_CODE = @5", UXUtilities.CompanyCode, UXUtilities.SiteCode, Doc_Code, DocName, DocType, VchrType);
                if (n > 0)
                {
                    SqlHelper.Execute("DELETE FROM AP_DOCVERIFY WHERE DSV_CO_CODE = @0 AND DSV_SITE_CODE = @1 AND DSV_PRGID = @2",
                        UXUtilities.CompanyCode, UXUtilities.SiteCode, Doc_Code);
                    SqlHelper.Execute("DELETE FROM AP_DOCUSER WHERE DSU_CO_CODE = @0 AND DSU_SITE_CODE = @1 AND DSU_PRGID = @2",
                        UXUtilities.CompanyCode, UXUtilities.SiteCode, Doc_Code);
                }
                return n;
            });
        }

        public IEnvelope GetDocType(decimal DocNo, string CompanyCode, string SiteCode)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_SITE_CODE = @1 AND DS_DOC_NO = @2",
                CompanyCode, SiteCode, DocNo);
        }

        public IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type)
        {
            return OfDocument("AP_DOCVERIFY", "DSV_", ccode, SiteCode, Doc_Type);
        }

        public int CreateVerifications(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DOCVERIFY", _envelope);
        }

        /// <summary>Sets the level of each verifier row.</summary>
        public int UpdateVerifications(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DOCVERIFY", _envelope, "DSV_CO_CODE", "DSV_SITE_CODE", "DSV_PRGID", "DSV_USERID");
        }

        public int DeleteVerfication(decimal DSV_PRGID, string DSV_USERID, string DSV_VERLVL, string DSV_CO_CODE, string DSV_SITE_CODE)
        {
            return SqlHelper.Execute("DELETE FROM AP_DOCVERIFY WHERE DSV_PRGID = @0 AND DSV_USERID = @1 AND DSV_VERLVL = @2 AND DSV_CO_CODE = @3 "
                + "AND DSV_SITE_CODE = @4", DSV_PRGID, DSV_USERID, DSV_VERLVL, DSV_CO_CODE, DSV_SITE_CODE);
        }

        /// <summary>Deletes the current company and site's authority row that matches all four.</summary>
        public int DeleteAuthorities(decimal DocNo, string DSU_Type_Code, string DSU_USERId, string DSU_ACCESS)
        {
            return SqlHelper.Execute("DELETE FROM AP_DOCUSER WHERE DSU_CO_CODE = @0 AND DSU_SITE_CODE = @1 AND DSU_PRGID = @2 AND DSU_TYPE_CODE = @3 "
                + "AND DSU_USERID = @4 AND DSU_ACCESS = @5", UXUtilities.CompanyCode, UXUtilities.SiteCode, DocNo, DSU_Type_Code, DSU_USERId, DSU_ACCESS);
        }

        public IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type)
        {
            return OfDocument("AP_DOCUSER", "DSU_", ccode, SiteCode, Doc_Type);
        }

        public int CreateAuthorities(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DOCUSER", _envelope);
        }

        /// <summary>Sets the access of each authority row.</summary>
        public int UpdateAuthorities(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DOCUSER", _envelope, "DSU_CO_CODE", "DSU_SITE_CODE", "DSU_PRGID", "DSU_TYPE_CODE", "DSU_USERID");
        }

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DOCTYPE", _envelope, "DS_CO_CODE", "DS_SITE_CODE", "DS_DOC_NO");
        }

        public IEnvelope GetallDocuments(string cocode)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 ORDER BY DS_DOC_NO", cocode);
        }

        public IEnvelope GetSpecificDocument(string CCode, decimal Doc_Type, string Doc_Title)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_DOC_NO = @1 AND DS_TITLE = @2",
                CCode, Doc_Type, Doc_Title);
        }

        /// <summary>The current company's documents numbered DocNo.</summary>
        public IEnvelope GetDocument(string DocNo)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_DOC_NO = @1", UXUtilities.CompanyCode, DocNo);
        }

        /// <summary>A page of the current company's documents whose number and title hold the filters.</summary>
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            return SqlHelper.Page("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE" + Filter(),
                _Pageindex, _pagesize, UXUtilities.CompanyCode, FilterCode ?? "", FilterDecription ?? "");
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DOCTYPE", _envelope);
        }

        /// <summary>Documents of company @0 whose number holds @1 and title @2, by number.</summary>
        static string Filter()
        {
            return " DS_CO_CODE = @0 AND instr(DS_DOC_NO, @1) > 0 AND instr(lower(IFNULL(DS_TITLE, '')), lower(@2)) > 0 ORDER BY DS_DOC_NO";
        }

        /// <summary>A document's verifier or authority rows (prefix p), each with its user's name.</summary>
        static IEnvelope OfDocument(string table, string p, string co, string site, decimal doc)
        {
            return SqlHelper.Query(table, "SELECT " + table + ".*, USR_NAME FROM " + table + " LEFT JOIN GL_USER ON USR_ID = " + p + "USERID WHERE "
                + p + "CO_CODE = @0 AND " + p + "SITE_CODE = @1 AND " + p + "PRGID = @2 ORDER BY " + p + "USERID", co, site, doc);
        }
    }
}
