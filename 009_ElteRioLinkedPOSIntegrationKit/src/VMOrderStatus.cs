/*
 * Carries one order status as an integer key, a text id and two name fields, built either empty or
 * from a key and text id.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrderStatus : ViewModels.ViewModelBase
    {
        #region [-- Properties --]
        public int OrderStatusIdPK { get; set; }
        public string OrderStatusTextId { get; set; }
        public string OrderStatusName { get; set; }
        public string OrderStatusName2 { get; set; }
        #endregion

        #region [-- Constructors --]
        public VMOrderStatus()
            : base()
        {
        }

        /// <summary>
        /// Uses the text id as the display name as well; OrderStatusName2 is left null.
        /// </summary>
        public VMOrderStatus(int _OrderStatusIdPK, string _OrderStatusTextId, bool _Translated)
            : base()
        {
            OrderStatusIdPK = _OrderStatusIdPK;
            OrderStatusTextId = _OrderStatusTextId;
            OrderStatusName = _OrderStatusTextId;
        }
        #endregion
    }
}
