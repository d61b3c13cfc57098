namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Permission ids checked by name. The ids are those of the permission list the default
    /// administrator role is given in POSConstants.
    /// </summary>
    public static class POSPermissions
    {
        /// <summary>
        /// Lets the user's sales earn and redeem points on customers' loyalty accounts.
        /// </summary>
        public const ushort LOYALTY_ACCN_ALLOW = 121;
    }
}
