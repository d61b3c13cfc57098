using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// The loyalty scheme the runtime settings describe: RewardLoyaltyPoints points for every
    /// ForEveryAmountSpent spent. SchemeType 0 is that scheme, points for the amount spent.
    /// </summary>
    public class VMLoyaltyScheme : ViewModelBase
    {
        public int SchemeType { get; set; }
        public string SchemeTypeName { get; set; }
        /// <summary>
        /// Points earned per unit of money spent; amount spent times this factor gives the points.
        /// For example 10 points for every 100 spent gives 0.1.
        /// </summary>
        public decimal AmountSpentToEarnPointsFactor { get; set; }
    }
}
