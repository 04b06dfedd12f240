using System;
using System.Linq;
using syveVia_01;
using syveVia_Core;
using syveVia_Core.AR;

namespace GLDataLayer.AR
{
    /// <summary>
    /// Customers' debit and credit notes: header AR_DNMASTER (DNM_TYPE 'D' or 'C', DNM_DOC_TYPE the
    /// document type, DNM_DOC_NO its AP_DOCTYPE number) and lines AR_DNDETAIL. Lists and numbering are
    /// of the current company (and site, year and period where numbering asks).
    /// </summary>
    public class DVocuherCustomerDL : IDBDVocuherCustomer
    {
        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_DNMASTER", _envelope, Docs.Keys("DNM_", "TYPE"));
        }

        /// <summary>Links notes to their vouchers (GL_VCHRTRACK, by the note's document type).</summary>
        public int Create_vchrtrack(IEnvelope _envelope)
        {
            return SqlHelper.Insert("GL_VCHRTRACK", _envelope);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Notes("");
        }

        /// <summary>The current site's notes not yet verified.</summary>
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
            return SqlHelper.Insert("AR_DNMASTER", _envelope);
        }

        /// <summary>Deletes the lines of the notes the rows name; Delete_MST deletes their headers.</summary>
        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete("AR_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE"));
        }

        /// <summary>The current company and site's documents.</summary>
        public IEnvelope GET_DOC()
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_SITE_CODE = @1 ORDER BY DS_DOC_NO",
                UXUtilities.CompanyCode, UXUtilities.SiteCode);
        }

        public IEnvelope SelectAll_Listing(string doctype, string dnmtype)
        {
            return Notes(" AND DNM_DOC_TYPE = @1 AND DNM_TYPE = @2", doctype, dnmtype);
        }

        /// <summary>"1" when credit note dnm_no is already in the current year (period, when is_InitialOnPer is "1"), else "0".</summary>
        public string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no)
        {
            return Taken("C", is_InitialOnPer, dnm_no);
        }

        public string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no)
        {
            return Taken("D", is_InitialOnPer, dnm_no);
        }

        /// <summary>
        /// The next credit-note number of document type doc_type: PREFIX and the next number, zero-padded to
        /// maskinglength digits, counted in the current year, or period when is_InitialOnPer is "1".
        /// </summary>
        public string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Next("C", doc_type, PREFIX ?? "", is_InitialOnPer, maskinglength);
        }

        public string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Next("D", doc_type, PREFIX ?? "", is_InitialOnPer, maskinglength);
        }

        public int Create_details(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AR_DNDETAIL", _envelope);
        }

        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AR_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE", "SEQ"));
        }

        /// <summary>A page of the notes of a document type and kind whose number holds Code and customer's title holds Title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype, string DNM_TYPE)
        {
            return SqlHelper.Page("AR_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_DNMASTER", "DNM_") + " WHERE DNM_CO_CODE = @0 "
                + "AND instr(lower(DNM_NO), lower(@1)) > 0 AND instr(lower(IFNULL(CS_TITLE, '')), lower(@2)) > 0 AND DNM_DOC_TYPE = @3 AND DNM_TYPE = @4 "
                + "ORDER BY DNM_NO", PageIndex, PageSize, UXUtilities.CompanyCode, Code ?? "", Title ?? "", doctype, DNM_TYPE);
        }

        public IEnvelope GET_DOC_MST(string doctype, string code, string customer, int DS_DOC_NO)
        {
            return Notes(" AND DNM_DOC_TYPE = @1 AND DNM_NO = @2 AND DNM_CS_CODE = @3 AND DNM_DOC_NO = @4", doctype, code, customer, DS_DOC_NO);
        }

        public IEnvelope GET_DOC_DTL(string code, string customer)
        {
            return SqlHelper.Query("AR_DNDETAIL", "SELECT * FROM AR_DNDETAIL WHERE DND_CO_CODE = @0 AND DND_NO = @1 AND DND_CS_CODE = @2 ORDER BY DND_SEQ",
                UXUtilities.CompanyCode, code, customer);
        }

        public int Delete_MST(IEnvelope _envelope)
        {
            return SqlHelper.Delete("AR_DNMASTER", _envelope, Docs.Keys("DNM_", "TYPE"));
        }

        /// <summary>The credit notes of a document type.</summary>
        public IEnvelope SelectAll_Listing_CR(string doctype)
        {
            return SelectAll_Listing(doctype, "C");
        }

        /// <summary>The current company's notes (with their customer's title) where cond holds over args (@1, ...).</summary>
        static IEnvelope Notes(string cond, params object[] args)
        {
            return SqlHelper.Query("AR_DNMASTER", "SELECT * FROM " + Receivables.WithTitle("AR_DNMASTER", "DNM_") + " WHERE DNM_CO_CODE = @0" + cond
                + " ORDER BY DNM_NO", new object[] { UXUtilities.CompanyCode }.Concat(args).ToArray());
        }

        /// <summary>The notes of kind type in the current year or period (@0 to @4), and @5 the given value.</summary>
        static string Scope(string perFlag)
        {
            return "DNM_CO_CODE = @0 AND DNM_SITE_CODE = @1 AND DNM_YEAR = @2 AND DNM_TYPE = @3" + (perFlag == "1" ? " AND DNM_PER = @4" : "");
        }

        static object[] Args(string type, object value)
        {
            return new object[] { UXUtilities.CompanyCode, UXUtilities.SiteCode, UXUtilities.Curr_Year, type, UXUtilities.Curr_Per, value };
        }

        static string Taken(string type, string perFlag, string no)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COUNT(*) > 0 FROM AR_DNMASTER WHERE " + Scope(perFlag) + " AND DNM_NO = @5", Args(type, no)));
        }

        static string Next(string type, string docType, string prefix, string perFlag, int mask)
        {
            string next = SqlHelper.NextCode("AR_DNMASTER", "DNM_NO", prefix, Scope(perFlag) + " AND DNM_DOC_TYPE = @5", Args(type, docType));
            return prefix + next.Substring(prefix.Length).PadLeft(mask, '0');
        }
    }
}
