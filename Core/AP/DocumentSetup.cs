/*
 * Document setup access: documents, their verification levels and their user authorities each have
 * create, update, delete and read calls, and the readers take company, site and document type.
 * Rows travel as syveVia_Core.IEnvelope, the derived envelope interface that this namespace
 * resolves.
 */
namespace syveVia_Core.AP
{
    public interface IBLDocumentSetup { }

    public interface IDBDocumentSetup
    {
        IEnvelope GridPopulationResultVerification(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        IEnvelope GetVoucherType(string SiteCode);
        IEnvelope GetCompanyInfo();
        IEnvelope GetUsers();
        int DeleteDocument(decimal Doc_Code, string DocName, string DocType, string VchrType);
        /// <summary>
        /// The document number is a decimal here but a string in GetDocument, so callers convert
        /// between the two forms.
        /// </summary>
        IEnvelope GetDocType(decimal DocNo, string CompanyCode, string SiteCode);
        IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type);
        int CreateVerifications(IEnvelope _envelope);
        int UpdateVerifications(IEnvelope _envelope);
        /// <summary>
        /// Removes a verification row by five keys: a decimal DSV_PRGID, then DSV_USERID,
        /// DSV_VERLVL, DSV_CO_CODE and DSV_SITE_CODE as strings. Strings passed in the wrong order
        /// still compile.
        /// </summary>
        int DeleteVerfication(decimal DSV_PRGID, string DSV_USERID, string DSV_VERLVL, string DSV_CO_CODE, string DSV_SITE_CODE);
        int DeleteAuthorities(decimal DocNo, string DSU_Type_Code, string DSU_USERId, string DSU_ACCESS);
        IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type);
        int CreateAuthorities(IEnvelope _envelope);
        int UpdateAuthorities(IEnvelope _envelope);
        int Update(IEnvelope _envelope);
        IEnvelope GetallDocuments(string cocode);
        IEnvelope GetSpecificDocument(string CCode, decimal Doc_Type, string Doc_Title);
        IEnvelope GetDocument(string DocNo);
        IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription);
        int Create(IEnvelope _envelope);
    }
}
