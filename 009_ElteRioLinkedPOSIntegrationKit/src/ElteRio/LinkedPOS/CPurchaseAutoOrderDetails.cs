/*
 * Holds supplier account details, ordering email and lead time as plain settable properties.
 */
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
	public class CPurchaseAutoOrderDetails
	{
		#region Properties
		public string SupplierAccountIdFK { get; set; }
		public string SupplierAccountNumber { get; set; }
		public string SupplierAccountName { get; set; }
		public string OrderingEmail { get; set; }
		/// <summary>
		/// There is no range check, so zero or negative values are accepted.
		/// </summary>
		public int LeadTime { get; set; }
		#endregion
	}
}
