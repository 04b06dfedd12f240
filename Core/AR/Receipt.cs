namespace iSherp_Core.AR
{
    /// <summary>The data-layer Receipt implements it; ReceiptBL calls the receipt number through it.</summary>
    public interface IBLReceipt
    {
        string GetMaximumReceiptNo(string company, string site, string year, decimal period, string DocType, string prefix);
    }
}
