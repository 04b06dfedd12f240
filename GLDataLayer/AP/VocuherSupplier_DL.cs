using System;
using System.Linq;
using iSherp_Core;
using iSherp_Core.AP;
using syveVia_01;

namespace GLDataLayer.AP
{
    /// <summary>
    /// The current company's debit and credit notes to suppliers (AP_DNMASTER, DNM_TYPE 'D' or 'C') and their lines
    /// (AP_DNDETAIL). Notes are numbered per kind and document type in the current year, or in the current period when
    /// is_InitialOnPer is "Y".
    /// </summary>
    public class VocuherSupplier_DL : IDBVoucher
    {
        static readonly string[] Keys = Docs.Keys("DNM_", "TYPE");

        public int Update(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DNMASTER", _envelope, Keys);
        }

        public IEnvelope SelectAll(IEnvelope _envelope)
        {
            return Select("");
        }

        /// <summary>The supplier types, to pick a note's supplier by.</summary>
        public IEnvelope GET_TYPE()
        {
            return CodeTable.List("AP_SUPPTYPE", "STY_", UXUtilities.CompanyCode);
        }

        public int Create(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DNMASTER", _envelope);
        }

        /// <summary>Deletes the lines of the notes that the rows name (DND_ key and kind).</summary>
        public int Delete(IEnvelope _envelope)
        {
            return SqlHelper.Delete("AP_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE"));
        }

        public IEnvelope GET_DOC()
        {
            return new DocumentSetup_DL().GetallDocuments(UXUtilities.CompanyCode);
        }

        /// <summary>The debit notes of document type doctype.</summary>
        public IEnvelope SelectAll_Listing(string doctype)
        {
            return Select(" AND DNM_TYPE = 'D' AND DNM_DOC_TYPE = @1", doctype);
        }

        public string Gen_no_Validation_C(string is_InitialOnPer, string dnm_no)
        {
            return Validate("C", is_InitialOnPer, dnm_no);
        }

        public string Gen_no_Validation_D(string is_InitialOnPer, string dnm_no)
        {
            return Validate("D", is_InitialOnPer, dnm_no);
        }

        public string Gen_no_C(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Next("C", doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }

        public string Gen_no_D(string doc_type, string PREFIX, string is_InitialOnPer, int maskinglength)
        {
            return Next("D", doc_type, PREFIX, is_InitialOnPer, maskinglength);
        }

        public int Create_details(IEnvelope _envelope)
        {
            return SqlHelper.Insert("AP_DNDETAIL", _envelope);
        }

        public int UpdateVchrDetail(IEnvelope _envelope)
        {
            return SqlHelper.Update("AP_DNDETAIL", _envelope, Docs.Keys("DND_", "TYPE", "SEQ"));
        }

        /// <summary>A page of the notes of kind DNM_TYPE and document type doctype whose number and description hold Code and Title.</summary>
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string doctype, string DNM_TYPE)
        {
            return SqlHelper.Page("AP_DNMASTER", "SELECT * FROM AP_DNMASTER WHERE DNM_CO_CODE = @0 AND DNM_DOC_TYPE = @1 AND DNM_TYPE = @2 "
                + "AND instr(lower(DNM_NO), lower(@3)) > 0 AND instr(lower(IFNULL(DNM_DESC, '')), lower(@4)) > 0 ORDER BY DNM_NO",
                PageIndex, PageSize, UXUtilities.CompanyCode, doctype, DNM_TYPE, Code ?? "", Title ?? "");
        }

        /// <summary>The note numbered code, of document type doctype, to party customer.</summary>
        public IEnvelope GET_DOC_MST(string doctype, string code, string customer)
        {
            return Select(" AND DNM_DOC_TYPE = @1 AND DNM_NO = @2 AND DNM_CS_CODE = @3", doctype, code, customer);
        }

        /// <summary>The lines of the notes numbered code to party customer.</summary>
        public IEnvelope GET_DOC_DTL(string code, string customer)
        {
            return SqlHelper.Query("AP_DNDETAIL", "SELECT AP_DNDETAIL.* FROM AP_DNDETAIL JOIN AP_DNMASTER ON "
                + Docs.Same("DND_", "DNM_", "CO_CODE", "SITE_CODE", "YEAR", "PER", "NO", "TYPE") + " WHERE DNM_CO_CODE = @0 AND DNM_NO = @1 "
                + "AND DNM_CS_CODE = @2 ORDER BY DND_SEQ", UXUtilities.CompanyCode, code, customer);
        }

        public int Delete_MST(IEnvelope _envelope)
        {
            return SqlHelper.Delete("AP_DNMASTER", _envelope, Keys);
        }

        /// <summary>The credit notes of document type doctype.</summary>
        public IEnvelope SelectAll_Listing_CR(string doctype)
        {
            return Select(" AND DNM_TYPE = 'C' AND DNM_DOC_TYPE = @1", doctype);
        }

        /// <summary>The current company's notes (@0) where cond holds over args (@1 on).</summary>
        static IEnvelope Select(string cond, params object[] args)
        {
            return SqlHelper.Query("AP_DNMASTER", "SELECT * FROM AP_DNMASTER WHERE DNM_CO_CODE = @0" + cond + " ORDER BY DNM_NO",
                new object[] { UXUtilities.CompanyCode }.Concat(args).ToArray());
        }

        /// <summary>Notes of the current company (@0), year (@1) and kind (@2), and period (@3) when perPeriod is "Y".</summary>
        static string Scope(string perPeriod)
        {
            return "DNM_CO_CODE = @0 AND DNM_YEAR = @1 AND DNM_TYPE = @2" + (perPeriod == "Y" ? " AND DNM_PER = @3" : "");
        }

        /// <summary>How many notes of kind are numbered no in the numbering's year or period: "0" when the number is free.</summary>
        static string Validate(string kind, string perPeriod, string no)
        {
            return Convert.ToString(SqlHelper.Scalar("SELECT COUNT(*) FROM AP_DNMASTER WHERE " + Scope(perPeriod) + " AND DNM_NO = @4",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year, kind, UXUtilities.Curr_Per, no));
        }

        /// <summary>The next number of the notes of kind and document type: the prefix, then digits padded to width.</summary>
        static string Next(string kind, string docType, string prefix, string perPeriod, int width)
        {
            prefix = prefix ?? "";
            string next = SqlHelper.NextCode("AP_DNMASTER", "DNM_NO", prefix, Scope(perPeriod) + " AND DNM_DOC_TYPE = @4",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year, kind, UXUtilities.Curr_Per, docType);
            return prefix + next.Substring(prefix.Length).PadLeft(width, '0');
        }
    }
}
