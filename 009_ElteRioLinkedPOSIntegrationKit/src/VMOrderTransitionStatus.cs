using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
	/// <summary>
	/// A lookup row for order transition statuses, in the same shape as VMOrderDecisions.
	/// </summary>
	public class VMOrderTransitionStatus : ViewModelBase
	{
		public int OrderTransitionStatusIdPK { get; set; } //[OrderTransitionStatusIdPK] INTEGER NOT NULL, --Unique ID

		[MaxLength(50)]
		public string OrderTransitionStatusTextId { get; set; } //[OrderTransitionStatusTextId] VARCHAR(50) NOT NULL, --Option within a set of options

		/// <summary>
		/// Only OrderTransitionStatusTextId carries a MaxLength. The name fields are not limited on
		/// the model side.
		/// </summary>
		public string OrderTransitionStatusName { get; set; } //[OrderTransitionStatusName] VARCHAR(50),  --Name of the order transition status.

		public string OrderTransitionStatusName2 { get; set; } //[OrderTransitionStatusName2] VARCHAR(50),  --Name of the order transition status.

		public VMOrderTransitionStatus() { }

		public VMOrderTransitionStatus(int _OrderTransitionStatusIdPK, string _OrderTransitionStatusTextId, bool _Translated, int _IsFinal)
		{
			OrderTransitionStatusIdPK = _OrderTransitionStatusIdPK;
			OrderTransitionStatusTextId = _OrderTransitionStatusTextId;
			OrderTransitionStatusName = _OrderTransitionStatusTextId;
		}
	}
}
