namespace CUSTPOS.Common
{
    /// <summary>Settings shared by the order board's popups.</summary>
    public static class order_global
    {
        /// <summary>Screen X of the FrmOrderD popup (shown at Y 10).</summary>
        public static int P_ORDERPOP_POS = 10;
    }
}
