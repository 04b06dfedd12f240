namespace GLDataLayer.Processes
{
    /// <summary>What the period processes share on the ledger (GL_VCHRMASTER and GL_VCHRDETAIL).</summary>
    internal static class ProcessLedger
    {
        /// <summary>Picks a voucher's header (p VM_) or lines (VD_) by company, site, type, year, period and number, @0 to @5.</summary>
        public static string Where(string p)
        {
            return " WHERE " + p + "CO_CODE = @0 AND " + p + "SITE_CODE = @1 AND " + p + "VCHR_TYPE = @2 AND " + p + "YEAR = @3 AND "
                + p + "PER = @4 AND " + p + "NO = @5";
        }

        /// <summary>Moves a whole voucher into the deleted-voucher data and drops its track-process row; gives the headers moved.</summary>
        public static int Remove(params object[] key)
        {
            return SqlHelper.Transaction(() =>
            {
                SqlHelper.Execute("DELETE FROM GL_TRACKPROCESS WHERE TP_CO_CODE = @0 AND TP_SITE_CODE = @1 AND TP_VCHRTYPE = @2 AND TP_YEAR = @3 "
                    + "AND TP_PERIOD = @4 AND TP_VCHRNO = @5", key);
                return Ledger.Remove(Where("VM_"), key);
            });
        }
    }
}
