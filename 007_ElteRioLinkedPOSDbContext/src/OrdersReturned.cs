/*
 * Holds one row of the OrdersReturned table as a DAOBase record, with column types, sizes and
 * nullability declared by attributes, and builds such a row from an ElteRio.LinkedPOS.Orders
 * instance. The conversion constructor copies the order's identity, ordering and receiving party
 * details, item and order totals, and its delivery, payment, timestamp, assignment, completion,
 * decision and status values, one field at a time. It fills the Grand* totals from the order's
 * Order* totals, gives missing creation and modification stamps fallbacks, and starts MarkAsRead
 * at 0. Properties marked IgnoreCRUD with IsColumn = false are not columns, and the constructor
 * leaves them, the FK id and Comments unset.
 */
using System;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContractAttribute]
	[TableAttribute("OrdersReturned")]
	public class OrdersReturned : DAOBase
	{
		/// <summary>
		/// The primary key is a GUID held as a string of at most 36 characters, the length of a
		/// hyphenated GUID (32 hex digits plus 4 hyphens). The conversion constructor takes it
		/// unchanged from the source order, so the returned row shares its key with that order.
		/// </summary>
		[KeyAttribute]
		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsPrimaryKey = true)]
		public string OrderGlobalUniqueId { get; set; }

		/// <summary>
		/// The conversion constructor does not assign this field, so a row built from an order
		/// keeps it null until a caller sets it.
		/// </summary>
		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderGlobalUniqueIdFK { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderNumber { get; set; }
		/// <summary>
		/// The property type is a plain int while the column is declared nullable, so an unset
		/// value reads as 0. The same holds for PaymentType, OfficeIdFK and the non-nullable
		/// decimal and DateTime properties below.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public int OrderType { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderByLicenseId { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderByAccountId { get; set; }

		/// <summary>
		/// Declared as fixed-length Char(10) rather than NVarChar, like OrderByCountryISO and the
		/// OrderFor language and country codes.
		/// </summary>
		[MaxLengthAttribute(10)]
		[DataMember(DbType = enDbDataType.Char, DbSize = 10, IsNullable = true)]
		public string OrderByLanguageISO { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderByUserId { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderByUserName { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderByBusinessName { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderByPhoneNum { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderByEmail { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderByFax { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderByPostalAddress { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrderByCityName { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrderByStateOrProvince { get; set; }

		[MaxLengthAttribute(10)]
		[DataMember(DbType = enDbDataType.Char, DbSize = 10, IsNullable = true)]
		public string OrderByCountryISO { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderByCountryName { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderByZipOrPostalCode { get; set; }

		/// <summary>
		/// The OrderFor* group repeats the OrderBy* columns for the receiving party with the same
		/// sizes, except OrderForEmail, which is capped at 100 characters against 255 for
		/// OrderByEmail.
		/// </summary>
		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderForLicenseId { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderForAccountId { get; set; }

		[MaxLengthAttribute(10)]
		[DataMember(DbType = enDbDataType.Char, DbSize = 10, IsNullable = true)]
		public string OrderForLanguageISO { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderForUserId { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderForUserName { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderForBusinessName { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderForPhoneNum { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrderForEmail { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderForFax { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderForPostalAddress { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrderForCityName { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrderForStateOrProvince { get; set; }

		[MaxLengthAttribute(10)]
		[DataMember(DbType = enDbDataType.Char, DbSize = 10, IsNullable = true)]
		public string OrderForCountryISO { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string OrderForCountryName { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderForZipOrPostalCode { get; set; }
		/// <summary>
		/// Item-level amounts, each copied by the constructor from the order's property of the same
		/// name.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal ItemsSubTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal ItemsDiscountAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal ItemsTaxableSubTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal ItemsTaxAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal ItemsTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderSubTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderCustomerDiscountAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderDiscountAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderTaxableSubTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderTaxAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderExpensesAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderTotal { get; set; }
		/// <summary>
		/// The Grand* amounts are not taken from matching Grand* values; the constructor fills them
		/// from the order's Order* amounts, so they equal the Order* columns of the same row.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal GrandSubTotal { get; set; }
		/// <summary>
		/// Unlike the other Grand* amounts this one is decimal?, so it can hold null; the
		/// constructor assigns OrderDiscountAmount here.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal? GrandDiscountAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal GrandTaxableSubTotal { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal GrandTaxAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal GrandExpensesAmount { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal GrandTotal { get; set; }
		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string DeliveredByUser { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string DeliveryOrderNumber { get; set; }
		/// <summary>
		/// Each CTime column holds a decimal time value beside a DateTime counterpart; the delivery
		/// pair are both nullable and are copied as they are.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal? DeliveryOrderCTime { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public DateTime? DeliveryOrderDateTime { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public int PaymentType { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal PaidAmount { get; set; }
		/// <summary>
		/// Non-nullable, so the constructor stores 0 when the order's value is null.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderCreatedOnCTime { get; set; }
		/// <summary>
		/// Non-nullable; when the order has no creation time, the constructor uses DateTime.UtcNow
		/// at the moment of conversion.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public DateTime OrderCreatedOnDateTime { get; set; }
		/// <summary>
		/// Non-nullable; a missing source value is replaced by DateTime.UtcNow.Ticks, not by the 0
		/// used for OrderCreatedOnCTime.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal OrderModifiedOnCTime { get; set; }
		/// <summary>
		/// Left nullable and copied unchanged, so it can be null even when OrderModifiedOnCTime
		/// received a fallback.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public DateTime? OrderModifiedOnDateTime { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string OrderRouteGlobalUniqueId { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string AssignedToLicenseId { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string AssignedToBusinessName { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string AssignedToUserId { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string AssignedToUserName { get; set; }
		/// <summary>
		/// The assignment and completion times are nullable and are copied without any fallback.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public decimal? AssignedOnCTime { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public DateTime? AssignedOnDateTime { get; set; }

		[MaxLengthAttribute(36)]
		[DataMemberGuidAttribute(IsNullable = true)]
		public string CompletedByUserId { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string CompletedByUserName { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public decimal? CompletedOnCTime { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public DateTime? CompletedOnDateTime { get; set; }
		/// <summary>
		/// The numeric id and the text OrderDecision are each copied from the order; neither is
		/// derived from the other here.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public int? OrderDecisionId { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderDecision { get; set; }

		/// <summary>
		/// IgnoreCRUD and IsColumn = false mark this as a value outside the table. The conversion
		/// constructor does not set it, so it is null after conversion.
		/// </summary>
		[IgnoreCRUD]
		[DataMemberAttribute(IsColumn = false)]
		public string OrderDecisionName { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public int? OrderStatusId { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrderStatus { get; set; }

		/// <summary>
		/// Not a column, like OrderDecisionName; it is null after conversion.
		/// </summary>
		[IgnoreCRUD]
		[DataMemberAttribute(IsColumn = false)]
		public string OrderStatusName { get; set; }
		/// <summary>
		/// Stored as int?; the conversion constructor sets it to 0 rather than to any value from
		/// the order.
		/// </summary>
		[DataMemberAttribute(IsNullable = true)]
		public int? MarkAsRead { get; set; }

		[MaxLengthAttribute(255)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
		public string Reserved { get; set; }
		[DataMemberAttribute(IsNullable = true)]
		public int OfficeIdFK { get; set; }

		/// <summary>
		/// Not a column; the constructor copies only OfficeIdFK, so this name stays null.
		/// </summary>
		[IgnoreCRUD]
		[DataMemberAttribute(IsColumn = false)]
		public string OrderByOfficeName { get; set; }

		/// <summary>
		/// The conversion constructor does not copy comments, so a new row starts with null here.
		/// </summary>
		[MaxLengthAttribute(1000)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
		public string Comments { get; set; }

		#region Constructor(s)

		/// <summary>
		/// Leaves every property at its default: null strings and nullables, 0 for the non-nullable
		/// numbers, and DateTime.MinValue for OrderCreatedOnDateTime.
		/// </summary>
		public OrdersReturned()
		{
		}

		/// <summary>
		/// Builds a returned-order row from an order by copying its values one by one. A null
		/// _Order throws NullReferenceException at the first read.
		/// </summary>
		public OrdersReturned(ElteRio.LinkedPOS.Orders _Order)
		{
			// The row takes the order's own key, so converting the same order twice gives two rows
			// with the same primary key.
			OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
			OrderNumber = _Order.OrderNumber;
			OrderType = _Order.OrderType;

			OrderByLicenseId = _Order.OrderByLicenseId;
			OrderByAccountId = _Order.OrderByAccountId;
			OrderByLanguageISO = _Order.OrderByLanguageISO;
			OrderByUserId = _Order.OrderByUserId;
			OrderByUserName = _Order.OrderByUserName;
			OrderByBusinessName = _Order.OrderByBusinessName;
			OrderByPhoneNum = _Order.OrderByPhoneNum;
			OrderByEmail = _Order.OrderByEmail;
			OrderByFax = _Order.OrderByFax;
			OrderByPostalAddress = _Order.OrderByPostalAddress;
			OrderByCityName = _Order.OrderByCityName;
			OrderByStateOrProvince = _Order.OrderByStateOrProvince;
			OrderByCountryISO = _Order.OrderByCountryISO;
			OrderByCountryName = _Order.OrderByCountryName;
			OrderByZipOrPostalCode = _Order.OrderByZipOrPostalCode;
			OrderForLicenseId = _Order.OrderForLicenseId;
			OrderForAccountId = _Order.OrderForAccountId;
			OrderForLanguageISO = _Order.OrderForLanguageISO;
			OrderForUserId = _Order.OrderForUserId;
			OrderForUserName = _Order.OrderForUserName;
			OrderForBusinessName = _Order.OrderForBusinessName;
			OrderForPhoneNum = _Order.OrderForPhoneNum;
			OrderForEmail = _Order.OrderForEmail;
			OrderForFax = _Order.OrderForFax;
			OrderForPostalAddress = _Order.OrderForPostalAddress;
			OrderForCityName = _Order.OrderForCityName;
			OrderForStateOrProvince = _Order.OrderForStateOrProvince;
			OrderForCountryISO = _Order.OrderForCountryISO;
			OrderForCountryName = _Order.OrderForCountryName;
			OrderForZipOrPostalCode = _Order.OrderForZipOrPostalCode;
			ItemsSubTotal = _Order.ItemsSubTotal;
			ItemsDiscountAmount = _Order.ItemsDiscountAmount;
			ItemsTaxableSubTotal = _Order.ItemsTaxableSubTotal;
			ItemsTaxAmount = _Order.ItemsTaxAmount;
			ItemsTotal = _Order.ItemsTotal;
			OrderSubTotal = _Order.OrderSubTotal;
			OrderCustomerDiscountAmount = _Order.OrderCustomerDiscountAmount;
			OrderDiscountAmount = _Order.OrderDiscountAmount;
			OrderTaxableSubTotal = _Order.OrderTaxableSubTotal;
			OrderTaxAmount = _Order.OrderTaxAmount;
			OrderExpensesAmount = _Order.OrderExpensesAmount;
			OrderTotal = _Order.OrderTotal;
			// For example, an order with OrderSubTotal 100, OrderDiscountAmount 10, OrderTaxAmount
			// 9 and OrderTotal 99 gives GrandSubTotal 100, GrandDiscountAmount 10, GrandTaxAmount
			// 9 and GrandTotal 99, regardless of any other totals on the order.
			GrandSubTotal = _Order.OrderSubTotal;
			GrandDiscountAmount = _Order.OrderDiscountAmount;
			GrandTaxableSubTotal = _Order.OrderTaxableSubTotal;
			GrandTaxAmount = _Order.OrderTaxAmount;
			GrandExpensesAmount = _Order.OrderExpensesAmount;
			GrandTotal = _Order.OrderTotal;

			DeliveredByUser = _Order.DeliveredByUser;
			DeliveryOrderNumber = _Order.DeliveryOrderNumber;
			DeliveryOrderCTime = _Order.DeliveryOrderCTime;
			DeliveryOrderDateTime = _Order.DeliveryOrderDateTime;
			PaymentType = _Order.PaymentType;
			PaidAmount = _Order.PaidAmount;
			// For example, when OrderCreatedOnCTime is null the row stores 0; when it is 12345 the
			// row stores 12345.
			OrderCreatedOnCTime = (_Order.OrderCreatedOnCTime.HasValue ? _Order.OrderCreatedOnCTime.Value : 0);
			OrderCreatedOnDateTime = (_Order.OrderCreatedOnDateTime.HasValue ? _Order.OrderCreatedOnDateTime.Value : DateTime.UtcNow);
			// The long tick count widens implicitly to decimal; this fallback comes from the
			// current UTC clock, not from the order's data.
			OrderModifiedOnCTime = (_Order.OrderModifiedOnCTime.HasValue ? _Order.OrderModifiedOnCTime.Value : DateTime.UtcNow.Ticks);
			OrderModifiedOnDateTime = _Order.OrderModifiedOnDateTime;

			OrderRouteGlobalUniqueId = _Order.OrderRouteGlobalUniqueId;
			AssignedToLicenseId = _Order.AssignedToLicenseId;
			AssignedToBusinessName = _Order.AssignedToBusinessName;
			AssignedToUserId = _Order.AssignedToUserId;
			AssignedToUserName = _Order.AssignedToUserName;
			AssignedOnCTime = _Order.AssignedOnCTime;
			AssignedOnDateTime = _Order.AssignedOnDateTime;
			CompletedByUserId = _Order.CompletedByUserId;
			CompletedByUserName = _Order.CompletedByUserName;
			CompletedOnCTime = _Order.CompletedOnCTime;
			CompletedOnDateTime = _Order.CompletedOnDateTime;
			OrderDecisionId = _Order.OrderDecisionId;
			OrderDecision = _Order.OrderDecision;
			OrderStatusId = _Order.OrderStatusId;
			this.OrderStatus = _Order.OrderStatus;
			// Every converted row starts at 0 here, whatever the order holds.
			MarkAsRead = 0;
			Reserved = _Order.Reserved;

			// OfficeIdFK is the only office value copied; OrderByOfficeName stays null.
			OfficeIdFK = _Order.OfficeIdFK;
		}

		#endregion Constructor(s)
	}
}
