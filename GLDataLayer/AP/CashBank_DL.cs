/*
 * Binds the AP IDBCashBank contract to the AP_CASHBANK table by inheriting CodeTable with the
 * table name and the CB_ column prefix. Each interface method forwards its arguments to one
 * inherited CodeTable helper (Remove, Save, All, ById, One, Grid, Add) and returns that helper's
 * result.
 */
using iSherp_Core;
using iSherp_Core.AP;

namespace GLDataLayer.AP
{
    /// <summary>The payables' cash and bank accounts (AP_CASHBANK).</summary>
    public class CashBank_DL : CodeTable, IDBCashBank
    {
        /// <summary>
        /// The table name and prefix passed to the base constructor are the only table-specific
        /// values in this class.
        /// </summary>
        public CashBank_DL() : base("AP_CASHBANK", "CB_") { }

        /// <summary>Deletes the current company's account CshBnk_Acc.</summary>
        public int DeleteCshBnk(string CshBnk_Acc)
        {
            return Remove(CshBnk_Acc);
        }

        public int Update(IEnvelope _envelope)
        {
            return Save(_envelope);
        }

        public IEnvelope GetallBanks(string cocode)
        {
            return All(cocode);
        }

        public IEnvelope SelectByID(IEnvelope _envelope)
        {
            return ById(_envelope);
        }

        public IEnvelope GetSpecificBank(string cocode, string bank_code)
        {
            return One(cocode, bank_code);
        }

        public IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string FilterCode, string FilterDecription)
        {
            return Grid(_Pageindex, _pagesize, FilterCode, FilterDecription);
        }

        public int Create(IEnvelope _envelope)
        {
            return Add(_envelope);
        }
    }
}
