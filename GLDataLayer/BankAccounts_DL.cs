using iSherp_Core;
using iSherp_Core.GL;
using syveVia_01;

namespace GLDataLayer
{
    /// <summary>A company's bank accounts (GL_BANK), each with the GL account it posts to (BK_ACC_CODE).</summary>
    public class BankAccounts_DL : SetupList, IDBBankAccounts
    {
        public BankAccounts_DL() : base("GL_BANK", "BK_", "BK_TITLE", true) { }

        /// <summary>The current company's bank Code.</summary>
        public IEnvelope BanSelectAll(string Code)
        {
            return ByCode(Code);
        }

        public IEnvelope GetallBanks(string cocode)
        {
            return Select(cocode, "");
        }

        /// <summary>The session's current period of the current company.</summary>
        public IEnvelope GetPeriodUser()
        {
            return SqlHelper.Query("GL_CALPERIOD", "SELECT * FROM GL_CALPERIOD WHERE CP_CO_CODE = @0 AND CP_YEAR = @1 AND CP_PER = @2",
                UXUtilities.CompanyCode, UXUtilities.Curr_Year, UXUtilities.Curr_Per);
        }

        /// <summary>A page of the banks with the title of their GL account.</summary>
        public IEnvelope GetallBanksReconcillation(int PageIndex, int PageSizeCount, string code, string description)
        {
            return Grid(PageIndex, PageSizeCount, code, description, "", null,
                "GL_BANK LEFT JOIN GL_COA ON COA_CO_CODE = BK_CO_CODE AND COA_CODE = BK_ACC_CODE");
        }

        public int Deleterecord(string Code)
        {
            return DeleteCode(Code);
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            return ByCode(bank_code, cocode);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int UpdateBankAccount(IEnvelope _envelope)
        {
            return Update(_envelope);
        }
    }

    public class RptBankAccounts_DL : BankAccounts_DL, RptIDBBankAccounts { }
}
