namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Permission ids checked by the supervisor overrides in CUserAuth. They are the ids of the
    /// default permissions in POSConstants; 0 goes with every check, as in the windows' own lists.
    /// </summary>
    public enum enSystemSecurityLinkedPOS : ushort
    {
        ScreenAction = 0,
        /// <summary>P_SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL</summary>
        MultiItemDeleteRetalePermission = 62,
        /// <summary>P_SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL</summary>
        ModifySaleOrderAfterDocked = 63,
    }
}
