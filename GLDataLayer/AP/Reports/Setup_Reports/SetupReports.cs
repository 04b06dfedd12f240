/*
 * Supplies the setup screens and reports with their data. The nature and unit classes reuse
 * CodeTable over AP_NATURE and AP_UNIT. The cash-bank and post-dated cheque reports list the
 * current company's rows through CodeTable.List. The document-setup report reads AP_DOCTYPE itself
 * and passes verifier and authority reads to a new DocumentSetup_DL on each call. Those two reads
 * take the company and site as arguments; most other reads here use UXUtilities.CompanyCode.
 */
using GLDataLayer.Reports;
using iSherp_Core;
using iSherp_Core.AP;
using iSherp_Core.AP.Reports.Setup_Reports;
using syveVia_01;

namespace GLDataLayer.AP.Reports.Setup_Reports
{
    /// <summary>The current company's customer and supplier natures (AP_NATURE).</summary>
    public class CustomerSupplierNature : CodeTable, IDBCustomerSupplierNature
    {
        public CustomerSupplierNature() : base("AP_NATURE", "NT_") { }

        public IEnvelope SearchbyCode(string Code)
        {
            return One(UXUtilities.CompanyCode, Code);
        }

        /// <summary>The natures that the search picks.</summary>
        public IEnvelope RptKnockOff(string SearchExpression, object[] objList)
        {
            // The search expression runs over this derived table, which holds only rows with
            // NT_CO_CODE equal to @0, rather than over AP_NATURE as a whole.
            return ApReport.Search("AP_NATURE", "(SELECT * FROM AP_NATURE WHERE NT_CO_CODE = @0)", SearchExpression, objList, "NT_CODE");
        }

        public IEnvelope GridPopulationResultVoucherType(int PageIndex, int PageSizeCount, string FilterCode, string FilterDesc)
        {
            return Grid(PageIndex, PageSizeCount, FilterCode, FilterDesc);
        }

        public int Deleterecord(string Code)
        {
            return Remove(Code);
        }

        public IEnvelope rptGet()
        {
            return All(UXUtilities.CompanyCode);
        }

        /// <summary>The suppliers of nature Code.</summary>
        public IEnvelope VTSelectAll(string Code)
        {
            return SqlHelper.Query("AP_SUPPLIER", "SELECT * FROM AP_SUPPLIER WHERE SUP_CO_CODE = @0 AND SUP_NATURE = @1 ORDER BY SUP_CODE", UXUtilities.CompanyCode, Code);
        }

        public int CreateDRCR(IEnvelope _envelope)
        {
            return Add(_envelope);
        }

        /// <summary>
        /// The update finds its row by NT_CO_CODE and NT_CODE taken from the envelope, so those two
        /// values choose the row and can't be changed through this call.
        /// </summary>
        public int SaveDRCR(IEnvelope _envelope)
        {
            return Save(_envelope);
        }
    }

    /// <summary>The current company's measurement units (AP_UNIT).</summary>
    public class MeasurmentUnits : CodeTable, IDBMeasurmentUnits
    {
        public MeasurmentUnits() : base("AP_UNIT", "UN_") { }

        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title)
        {
            return Grid(PageIndex, PageSize, Code, Title);
        }

        public IEnvelope rptGet()
        {
            return All(UXUtilities.CompanyCode);
        }

        public int Deleterecord(string Code)
        {
            return Remove(Code);
        }

        public IEnvelope SearchbyCode(string Code)
        {
            return One(UXUtilities.CompanyCode, Code);
        }

        public int Creat(IEnvelope _envelope)
        {
            return Add(_envelope);
        }

        /// <summary>
        /// This overloads CodeTable.Save(object). The base prefix is needed because a bare
        /// Save(_envelope) would bind to this IEnvelope overload and call itself without end.
        /// </summary>
        public int Save(IEnvelope _envelope)
        {
            return base.Save(_envelope);
        }
    }

    public class RptCashBank : RptIDBCashBank
    {
        public IEnvelope rptGetAll()
        {
            return CodeTable.List("AP_CASHBANK", "CB_", UXUtilities.CompanyCode);
        }
    }

    public class RptPstDtdChq : RptIDBPstDtdChq
    {
        public IEnvelope rptGetAll()
        {
            return CodeTable.List("AP_PSTDTDCHQ", "PDC_", UXUtilities.CompanyCode);
        }
    }

    /// <summary>The document-setup report: a document of the current company, its verifiers and its users' authorities.</summary>
    public class RptDocumentSetup_DL : RptIDBDocumentSetup
    {
        /// <summary>
        /// This matches only the company and the document number, with no site. So, unlike
        /// DocumentSetup_DL.GetDocType, it returns a row for each site that uses that number.
        /// </summary>
        public IEnvelope GetDocument(decimal DocType)
        {
            return SqlHelper.Query("AP_DOCTYPE", "SELECT * FROM AP_DOCTYPE WHERE DS_CO_CODE = @0 AND DS_DOC_NO = @1", UXUtilities.CompanyCode, DocType);
        }

        public IEnvelope GetVerifications(string ccode, string SiteCode, decimal Doc_Type)
        {
            // DocumentSetup_DL has no fields, so creating a fresh one on each call shares no state
            // between calls.
            return new DocumentSetup_DL().GetVerifications(ccode, SiteCode, Doc_Type);
        }

        public IEnvelope GetAuthorities(string ccode, string SiteCode, decimal Doc_Type)
        {
            return new DocumentSetup_DL().GetAuthorities(ccode, SiteCode, Doc_Type);
        }
    }
}
