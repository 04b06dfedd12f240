/*
 * Exposes document-type setup to callers through the IBLDocumentSetup contract by handing each
 * call to a DocumentSetup_DL object from the data layer. The class has no fields, so each method
 * builds its own data-layer object, passes its arguments through unchanged and returns what that
 * object returns. Reads come back as IEnvelope results and writes as int results, and this layer
 * adds no checking or meaning to either. Nothing is cached or shared between calls, so any order
 * the calls need is set by the data layer, not by this class.
 */
using syveVia_Core;

namespace GLSetup.AP
{
    /// <summary>
    /// Each local variable is typed as the IDBDocumentSetup interface, so the concrete data-layer
    /// class is named only at the constructor calls.
    /// </summary>
    public class DocumentSetup_BL : syveVia_Core.AP.IBLDocumentSetup
    {
        #region GRID FUNCTION
        /// <summary>
        /// Paging and filter values go straight to the data layer's
        /// GridPopulationResultVerification with no bounds applied, so a zero or negative page
        /// index or size reaches it as is.
        /// </summary>
        public IEnvelope GridPopulationResultVerification(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            // A new data-layer object is made for each call, so nothing this class creates
            // outlives a single call.
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GridPopulationResultVerification(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        #endregion

        /// <summary>
        /// Only a site code is passed here; the Supplier class has its own GetVoucherType that
        /// takes a user id and a company code instead.
        /// </summary>
        public IEnvelope GetVoucherType(string SiteCode)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetVoucherType(SiteCode);
        }

        public IEnvelope GetCompanyInfo()
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetCompanyInfo();
        }

        public IEnvelope GetUsers()
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetUsers();
        }

        /// <summary>
        /// The int from the data layer's DeleteDocument is returned untouched, and callers read it
        /// by the data layer's rules.
        /// </summary>
        public int DeleteDocument(decimal Doc_Code, string DocName, string DocType, string VchrType)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.DeleteDocument(Doc_Code, DocName, DocType, VchrType);
        }
        /// <summary>
        /// The document number is a decimal here, while GetDocument further down takes it as a
        /// string.
        /// </summary>
        public IEnvelope GetDocType(decimal DocNo,  string CompanyCode,  string SiteCode)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetDocType( DocNo, CompanyCode, SiteCode);

        }
        /// <summary>
        /// GetVerifications and GetAuthorities take the same company, site and document type
        /// arguments, and each reaches the data-layer method of the same name.
        /// </summary>
        public IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetVerifications(ccode, SiteCode, Doc_Type);
        }
        /// <summary>
        /// The create and update methods for verifications and authorities pass the whole envelope,
        /// and which fields it must hold is decided by the data layer.
        /// </summary>
        public int CreateVerifications(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.CreateVerifications(_envelope);
        }
        public int UpdateVerifications(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.UpdateVerifications(_envelope);
        }
        /// <summary>
        /// The four string key parts share a type, so swapping any two of them here would still
        /// compile but would send a different key to the data layer.
        /// </summary>
        public int DeleteVerfication(decimal DSV_PRGID, string DSV_USERID, string DSV_VERLVL, string DSV_CO_CODE, string DSV_SITE_CODE)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.DeleteVerfication(DSV_PRGID, DSV_USERID, DSV_VERLVL, DSV_CO_CODE, DSV_SITE_CODE);
        }
        public int DeleteAuthorities(decimal DocNo, string DSU_Type_Code, string DSU_USERId, string DSU_ACCESS)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.DeleteAuthorities(DocNo, DSU_Type_Code, DSU_USERId, DSU_ACCESS);
        }

        public IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetAuthorities(ccode, SiteCode, Doc_Type);
        }

        public int CreateAuthorities(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.CreateAuthorities(_envelope);
        }
        public int UpdateAuthorities(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.UpdateAuthorities(_envelope);
        }
        /// <summary>
        /// Edit is routed to the data layer's Update, not to a method named Edit.
        /// </summary>
        public int Edit(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.Update(_envelope);
        }

        public IEnvelope GetallDocuments(string cocode)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetallDocuments(cocode);
        }


        public IEnvelope GetSpecificDocument(string CCode, decimal Doc_Type, string Doc_Title)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetSpecificDocument(CCode, Doc_Type, Doc_Title);
        }

        /// <summary>
        /// The document number is passed as a string to the data layer's GetDocument.
        /// </summary>
        public IEnvelope GetDocument(string DocNo)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GetDocument(DocNo);
        }

        #region GRID FUNCTION
        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.GridPopulationResult(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        #endregion

        #region INSERTION FUNCTION
        /// <summary>
        /// Insert is routed to the data layer's Create.
        /// </summary>
        public int Insert(IEnvelope _envelope)
        {
            syveVia_Core.AP.IDBDocumentSetup _idbDC = new GLDataLayer.AP.DocumentSetup_DL();
            return _idbDC.Create(_envelope);
        }


        #endregion
    }
}
