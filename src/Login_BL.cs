/*
 * Login-stage lookups and a script counter, with each method building a new Login data object per
 * call and returning its result untouched. No state is held between calls.
 */
using GLDataLayer;
using iSherp_Core;
using iSherp_Core.Login;

namespace GLSetup
{
    public class Login_BL : IBLLogin
    {
        public IEnvelope GetParameters()
        {
            IDBLogin _dal = new Login();
            return _dal.GetParameters();
        }

        /// <summary>
        /// count arrives as a string and is passed on as one; it is not parsed here, even though
        /// GetScriptCount returns an int.
        /// </summary>
        public int UpdateScriptCount(string count)
        {
            IDBLogin _dal = new Login();
            return _dal.UpdateScriptCount(count);
        }

        /// <summary>
        /// Forwards to GetallRecords, which is the data layer's name for this listing.
        /// </summary>
        public IEnvelope GetAll()
        {
            IDBLogin _dal = new Login();
            return _dal.GetallRecords();
        }

        public int GetScriptCount()
        {
            IDBLogin _dal = new Login();
            return _dal.GetScriptCount();
        }

        public IEnvelope GetParaData()
        {
            IDBLogin _dal = new Login();
            return _dal.GetParaData();
        }

        /// <summary>
        /// Both credentials are forwarded as given, with no trimming or null check in this layer.
        /// </summary>
        public IEnvelope GetDataByCode(string strUserId, string strPwd)
        {
            IDBLogin _dal = new Login();
            return _dal.GetDataByCode(strUserId, strPwd);
        }
        /// <summary>
        /// Code-only overload; a call with two strings always selects the user-and-password form
        /// above.
        /// </summary>
        public IEnvelope GetDataByCode(string Code)
        {
            IDBLogin _dal = new Login();
            return _dal.GetDataByCode(Code);
        }
        public IEnvelope GetCompanyTitle(string CoCode)
        {
            IDBLogin _dal = new Login();
            return _dal.GetCompanyTitle(CoCode);
        }
        public IEnvelope GetActivePeriodTitle(string Per_ID, string Active_Year)
        {
            IDBLogin _dal = new Login();
            return _dal.GetActivePeriodTitle(Per_ID, Active_Year);
        }
    }
}
