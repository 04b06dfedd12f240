/*
 * Forwards accounts-receivable knock-off work to the data layer: reading credit-side and
 * debit-side items, applying or reversing set-off amounts on voucher details, posting, and paging
 * through results. Each working method builds a new KnockOffAR_DB behind IDBKnockOffAR, so nothing
 * is kept between calls. The standard interface members map to Update, SelectAll, SelectByID,
 * Create and Delete.
 */
using syveVia_Core.AR;
using syveVia_Core;
using GLDataLayer.AR;

namespace GLSetup.AR
{
    public class KnockOffAR_BL:IBLKnockOffAR
    {
        #region IBLKnockOffAR Members

        public int Edit(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.Update(_envelope);
        }

        

        public IEnvelope Getvchrinfo(string gs_CompanyCode, string is_SrcSiteCode, string is_SrcYear, int ii_SrcPeriod, string is_Src_DocNo, string is_SrcVchrNo, string ls_SrcDocType, string as_doctype)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // All eight arguments are forwarded in the order received; the period is the only int,
            // and the rest are strings.
            return obj.Getvchrinfo(  gs_CompanyCode,  is_SrcSiteCode,  is_SrcYear,  ii_SrcPeriod,  is_Src_DocNo,  is_SrcVchrNo,  ls_SrcDocType,  as_doctype);

        }

        public IEnvelope GetAll(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.SelectAll(_envelope);
        }

        public IEnvelope GetByID(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.SelectByID(_envelope);
        }

        public int Insert(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.Create(_envelope);
        }

        public int Remove(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.Delete(_envelope);
        }

        public IEnvelope CreditSideData(string curr_Code, string cust_code, string cst_type)
        {
           
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The credit-side and debit-side reads take the same three strings, so together they
            // give both sides of a knock-off for one currency, customer and type.
            return obj.CreditSideData( curr_Code,  cust_code,  cst_type);
        }

        public IEnvelope DebitSideData(string curr_Code, string cust_code, string cst_type)
        {

            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.DebitSideData(curr_Code, cust_code, cst_type);
        }

        public int UpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The new set-off amount and the old one, an_setoffamtOld, are both passed, so the
            // data layer gets both values for the same detail row.
            return obj.UpdateVchrDetail( gs_CompanyCode,  as_year,  ai_period,  as_no,  ai_transno,  as_doctype,  ai_setoffamt,  as_doctype_code,  gs_branchcode,  gs_sitecode,  an_setoffamtOld);
        }
        public int ReversUpdateVchrDetail(string gs_CompanyCode, string as_year, int ai_period, string as_no, int ai_transno, string as_doctype, decimal ai_setoffamt, string as_doctype_code, string gs_branchcode, string gs_sitecode, decimal an_setoffamtOld)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The signature is the same as UpdateVchrDetail; which of the two methods is called
            // decides the direction, so the arguments must sit in the same positions.
            return obj.ReversUpdateVchrDetail(gs_CompanyCode, as_year, ai_period, as_no, ai_transno, as_doctype, ai_setoffamt, as_doctype_code, gs_branchcode, gs_sitecode, an_setoffamtOld);
        }
        public int Posting(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // Posting takes the whole envelope and returns the data layer's integer unchanged.
            return obj.Posting(_envelope);
        }

        public string GetMaxCode(IEnvelope _envelope)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The code comes back as a string from the data layer, with no formatting applied
            // here.
            return obj.GetMaxCode(_envelope);
        }

        public IEnvelope KnockOffAmountTracking(string SearchExpres, object[] objList)
        {

            IDBKnockOffAR obj = new KnockOffAR_DB();
            return obj.KnockOffAmountTracking(SearchExpres, objList);

        }
         
       
        public IEnvelope GetGridPopulationResult(int PageIndex, int PageSize, string Code, string Title, string openitem)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // openitem is passed as a string filter next to Code and Title, and paging values are
            // not range-checked here.
            return obj.GetGridPopulationResult(PageIndex, PageSize, Code, Title, openitem);

        }

        public IEnvelope TimeAndDateValidation(decimal ld_billPeriod, string ls_billyear)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The period is a decimal and the year a string here, matching the data-layer call.
            return obj.TimeAndDateValidation(ld_billPeriod, ls_billyear);
        }

        public bool CheckIfVoucherExist(string Code)
        {
            IDBKnockOffAR obj = new KnockOffAR_DB();
            // The data layer's bool is returned unchanged for the given voucher code.
            return obj.CheckIfVoucherExist(Code);
        }
        

        #endregion
    }
}
