using System.Linq;
using GLDataLayer.AP;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Debit and credit notes (AP_DNMASTER, DNM_TYPE 'D' or 'C', of document type DNM_DOC_TYPE) and their lines
    /// (AP_DNDETAIL), the payables' notes to parties, seen for customers: the lists carry the party's title. Writing
    /// and numbering are VocuherSupplier_DL's (per year, or per period when is_InitialOnPer is "Y").
    /// </summary>
    public class DVocuherCustomerDL : IDBDVocuherCustomer
    {
        static readonly VocuherSupplier_DL Ap = new VocuherSupplier_DL();

        public int Update(IEnvelope _envelope)
        {
            return Ap.Update(_envelope);
        }

        /// <summary>Names the vouchers that notes posted (GL_VCHRTRACK).</summary>
        public int Create_vchrtrack(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTRACK", _envelope);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Notes("");
        }

        /// <summary>The current site's notes not yet verified (DNM_VERIFIED).</summary>
        public IEnvelope GetVocuherForVerification()
        {
            return Notes(" AND DNM_SITE_CODE = @1 AND IFNULL(DNM_VERIFIED, '0') = '0'", UXUtilities.SiteCode);
        }

        /// <summary>The current company and site's voucher types.</summary>
        public IEnvelope GET_TYPE()
        {
            return SqlHelper.Query("GL_VCHRTYPE", "SELECT * FROM GL_VCHRTYPE WHERE VT_CO_CODE = @0 AND VT_SITE_CODE = @1 ORDER BY VT_CODE",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        /// <summary>The note's header; its lines come by Create_details.</summary>
        public int Create(IEnvelope _envelope)
        {
            return Ap.Create(_envelope);
        }

        /// <summary>Deletes the lines of the notes the rows name; Delete_MST deletes their headers.</summary>
        public int Delete(IEnvelope _envelope)
        {
            return Ap.Delete(_envelope);
        }

        /// <summary>The current company's documents.</summary>
        public IEnvelope GET_DOC()
        {
            return new DocumentSetup_DL().GetallDocuments(UXUtilities.CompanyCode);
        }

        public IEnvelope SelectAll_Listing(string doctype, string dnmtype)
        {
            return Notes(" AND DNM_DOC_TYPE = @1 AND DNM_TYPE = @2", doctype, dnmtype);
        }

        public string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no)
        {
            return Ap.Gen_no_Validation_C(is_InitialOnPer, dnm_no);
        }

        public string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no)
        {
            return Ap.Gen_no_Validation_D(is_InitialOnPer, dnm_no);
        }

        public string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Ap.Gen_no_C(doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }

        public string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Ap.Gen_no_D(doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }

        public int Create_details(IEnvelope _envelope)
        {
            return Ap.Create_details(_envelope);
        }

        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            return Ap.UpdateVchrDetail(_envelope);
        }

        /// <summary>A page of the notes of a document type and kind whose number holds Code and party's title holds Title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype, string DNM_TYPE)
        {
            return SqlHelper.Page("AP_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AP_DNMASTER", "DNM_") + " WHERE DNM_CO_CODE = @0 "
                + "AND instr(lower(DNM_NO), lower(@1)) > 0 AND instr(lower(IFNULL(CS_TITLE, '')), lower(@2)) > 0 AND DNM_DOC_TYPE = @3 AND DNM_TYPE = @4 "
                + "ORDER BY DNM_NO", PageIndex, PageSize, UXUtilities.CompanyCode, Code ?? "", Title ?? "", doctype, DNM_TYPE);
        }

        /// <summary>The note of kind doctype ('D' or 'C') numbered code, to party customer, of document type DS_DOC_NO.</summary>
        public IEnvelope GET_DOC_MST(string doctype, string code, string customer, int DS_DOC_NO)
        {
            return Notes(" AND DNM_TYPE = @1 AND DNM_NO = @2 AND DNM_CS_CODE = @3 AND DNM_DOC_TYPE = @4", doctype, code, customer, DS_DOC_NO);
        }

        public IEnvelope GET_DOC_DTL(string code, string customer)
        {
            return (IEnvelope)Ap.GET_DOC_DTL(code, customer);
        }

        public int Delete_MST(IEnvelope _envelope)
        {
            return Ap.Delete_MST(_envelope);
        }

        /// <summary>The credit notes of a document type.</summary>
        public IEnvelope SelectAll_Listing_CR(string doctype)
        {
            return SelectAll_Listing(doctype, "C");
        }

        /// <summary>The current company's notes (with their party's title) where cond holds over args (@1, ...).</summary>
        static IEnvelope Notes(string cond, params object[] args)
        {
            return SqlHelper.Query("AP_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AP_DNMASTER", "DNM_") + " WHERE DNM_CO_CODE = @0" + cond
                + " ORDER BY DNM_NO", new object[] { UXUtilities.CompanyCode }.Concat(args).ToArray());
        }
    }
}
