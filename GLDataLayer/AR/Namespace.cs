namespace GLDataLayer.AR
{
    /// <summary>
    /// Holds namespace GLDataLayer.AR, which Replace_Acitivty_Account_BL.cs imports, until the receivables'
    /// classes are here; then this file goes.
    /// </summary>
    internal static class Namespace { }
}
