using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
	/// <summary>
	/// A lookup row for order decisions. VMOrderRoutes.OrderDecisionId and VMOrders.OrderDecisionId
	/// refer to OrderDecisionIdPK.
	/// </summary>
	public class VMOrderDecisions : ViewModelBase
	{
		public int OrderDecisionIdPK { get; set; } //[OrderDecisionIdPK] INTEGER NOT NULL, --Unique ID

		[MaxLength(50)]
		public string OrderDecisionTextId { get; set; } //[OrderDecisionTextId] VARCHAR(50) NOT NULL, --Option within a set of options

		/// <summary>
		/// Unlike OrderDecisionTextId, the two name fields carry no MaxLength.
		/// </summary>
		public string OrderDecisionName { get; set; } //[OrderDecisionName] VARCHAR(50),  --Name of the order decision.

		public string OrderDecisionName2 { get; set; } //[OrderDecisionName2] VARCHAR(50),  --Name of the order decision.

		public VMOrderDecisions() { }

		public VMOrderDecisions(int _OrderDecisionIdPK, string _OrderDecisionTextId, bool _Translated)
		{
			OrderDecisionIdPK = _OrderDecisionIdPK;
			OrderDecisionTextId = _OrderDecisionTextId;
			OrderDecisionName = _OrderDecisionTextId;
		}
	}
}
