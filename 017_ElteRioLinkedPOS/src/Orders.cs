/*
 * Describes an order header as a flat set of properties. It covers two parties with identical
 * contact field sets (OrderBy* and OrderFor*), three tiers of totals, delivery and payment data,
 * creation and modification times, and a copy of the routing fields. The copy constructor
 * duplicates every property except MarkAsRead, which it sets to 0. Normalize rewrites the five
 * DateTime fields through CTypeHelper.NormalizeDateTime and also clears MarkAsRead. COrders adds
 * collections of items, routes, comments and expenses, and its Normalize override first normalizes
 * the header, then each route, then each order comment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class Orders
    {
        /// <summary>
        /// OrderGlobalUniqueId is the entity key. Child classes refer back to the order through a
        /// property of the same name.
        /// </summary>
        [Key]
        public virtual string OrderGlobalUniqueId { get; set; }
        public virtual string OrderNumber { get; set; }
        public virtual string ReferenceNumber { get; set; }
        /// <summary>
        /// OrderType, PaymentType, OfficeIdFK and the id fields are plain ints that this class
        /// stores without interpreting.
        /// </summary>
        public virtual int OrderType { get; set; }

        /// <summary>
        /// The OrderBy* block and the OrderFor* block below have the same fields. The copy
        /// constructor copies both blocks member for member.
        /// </summary>
        public virtual string OrderByLicenseId { get; set; }
        public virtual string OrderByAccountId { get; set; }
        public virtual string OrderByLanguageISO { get; set; }
        public virtual string OrderByUserId { get; set; }
        public virtual string OrderByUserName { get; set; }
        public virtual string OrderByBusinessName { get; set; }
        public virtual string OrderByPhoneNum { get; set; }
        public virtual string OrderByEmail { get; set; }
        public virtual string OrderByFax { get; set; }
        public virtual string OrderByPostalAddress { get; set; }
        public virtual string OrderByCityName { get; set; }
        public virtual string OrderByStateOrProvince { get; set; }
        public virtual string OrderByCountryISO { get; set; }
        public virtual string OrderByCountryName { get; set; }
        public virtual string OrderByZipOrPostalCode { get; set; }

        public virtual string OrderForLicenseId { get; set; }
        public virtual string OrderForAccountId { get; set; }
        public virtual string OrderForLanguageISO { get; set; }
        public virtual string OrderForUserId { get; set; }
        public virtual string OrderForUserName { get; set; }
        public virtual string OrderForBusinessName { get; set; }
        public virtual string OrderForPhoneNum { get; set; }
        public virtual string OrderForEmail { get; set; }
        public virtual string OrderForFax { get; set; }
        public virtual string OrderForPostalAddress { get; set; }
        public virtual string OrderForCityName { get; set; }
        public virtual string OrderForStateOrProvince { get; set; }
        public virtual string OrderForCountryISO { get; set; }
        public virtual string OrderForCountryName { get; set; }
        public virtual string OrderForZipOrPostalCode { get; set; }

        /// <summary>
        /// Three tiers of totals are kept: Items*, Order* and Grand*. Only the Order tier has a
        /// customer discount, and only the Order and Grand tiers carry expenses. No arithmetic here
        /// links the tiers or recomputes any total, so the caller must keep them consistent.
        /// </summary>
        public virtual decimal ItemsSubTotal { get; set; }
        public virtual decimal ItemsDiscountAmount { get; set; }
        public virtual decimal ItemsTaxableSubTotal { get; set; }
        public virtual decimal ItemsTaxAmount { get; set; }
        public virtual decimal ItemsTotal { get; set; }

        public virtual decimal OrderSubTotal { get; set; }
        public virtual decimal OrderCustomerDiscountAmount { get; set; }
        public virtual decimal OrderDiscountAmount { get; set; }
        public virtual decimal OrderTaxableSubTotal { get; set; }
        public virtual decimal OrderTaxAmount { get; set; }
        public virtual decimal OrderExpensesAmount { get; set; }
        public virtual decimal OrderTotal { get; set; }

        public virtual decimal GrandSubTotal { get; set; }
        public virtual decimal GrandDiscountAmount { get; set; }
        public virtual decimal GrandTaxableSubTotal { get; set; }
        public virtual decimal GrandTaxAmount { get; set; }
        public virtual decimal GrandExpensesAmount { get; set; }
        public virtual decimal GrandTotal { get; set; }

        public virtual string DeliveredByUser { get; set; }
        public virtual string DeliveryOrderNumber { get; set; }
        /// <summary>
        /// Each time is stored as a nullable decimal and a nullable DateTime. Normalize adjusts
        /// only the DateTime forms and leaves the decimal ones as they are.
        /// </summary>
        public virtual decimal? DeliveryOrderCTime { get; set; }
        public virtual DateTime? DeliveryOrderDateTime { get; set; }
        
        public virtual int PaymentType { get; set; }
        public virtual decimal PaidAmount { get; set; }

        public virtual decimal? OrderCreatedOnCTime { get; set; }
        public virtual DateTime? OrderCreatedOnDateTime { get; set; }

        public virtual decimal? OrderModifiedOnCTime { get; set; }
        public virtual DateTime? OrderModifiedOnDateTime { get; set; }

        /// <summary>
        /// These fields mirror the OrderRoutes properties of the same names. Nothing in this class
        /// copies them from, or compares them with, the COrders.OrderRoutes collection.
        /// </summary>
        public virtual string OrderRouteGlobalUniqueId { get; set; }
        public virtual string AssignedToLicenseId { get; set; }
        public virtual string AssignedToBusinessName { get; set; }
        public virtual string AssignedToUserId { get; set; }
        public virtual string AssignedToUserName { get; set; }
        public virtual decimal? AssignedOnCTime { get; set; }
        public virtual DateTime? AssignedOnDateTime { get; set; }
        
        public virtual string CompletedByUserId { get; set; }
        public virtual string CompletedByUserName { get; set; }
        public virtual decimal? CompletedOnCTime { get; set; }
        public virtual DateTime? CompletedOnDateTime { get; set; }

        public virtual int OrderDecisionId { get; set; }
        public virtual string OrderDecision { get; set; }
        public virtual int OrderStatusId { get; set; }
        public virtual string OrderStatus { get; set; }
        /// <summary>
        /// MarkAsRead is an int flag that both the copy constructor and Normalize reset to 0.
        /// </summary>
        public virtual int MarkAsRead { get; set; }
        public virtual string Reserved { get; set; }
        public virtual int OfficeIdFK { get; set; }

        /// <summary>
        /// These free-form string slots are stored and copied but never parsed here.
        /// </summary>
        public virtual string PropertyString1 { get; set; }
        public virtual string PropertyString2 { get; set; }
        public virtual string PropertyString3 { get; set; }

        public virtual string PropertiesExtended { get; set; }

        public Orders()
        {

        }
        


        /// <summary>
        /// A null source returns an instance with all defaults. Copying a COrders through this
        /// constructor produces a plain Orders, without items, routes, comments or expenses.
        /// </summary>
        public Orders(Orders _Order)
        {
            if (_Order == null)
            {
                return;
            }
            
            OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
            OrderNumber = _Order.OrderNumber;
            ReferenceNumber = _Order.ReferenceNumber;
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

            GrandSubTotal = _Order.GrandSubTotal;
            GrandDiscountAmount = _Order.GrandDiscountAmount;
            GrandTaxableSubTotal = _Order.GrandTaxableSubTotal;
            GrandTaxAmount = _Order.GrandTaxAmount;
            GrandExpensesAmount = _Order.GrandExpensesAmount;
            GrandTotal = _Order.GrandTotal;


            DeliveredByUser = _Order.DeliveredByUser;
            DeliveryOrderNumber = _Order.DeliveryOrderNumber;
            DeliveryOrderCTime = _Order.DeliveryOrderCTime;
            DeliveryOrderDateTime = _Order.DeliveryOrderDateTime;

            PaymentType = _Order.PaymentType;
            PaidAmount = _Order.PaidAmount;


            OrderCreatedOnCTime = _Order.OrderCreatedOnCTime;
            OrderCreatedOnDateTime = _Order.OrderCreatedOnDateTime;

            OrderModifiedOnCTime = _Order.OrderModifiedOnCTime;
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
            OrderStatus = _Order.OrderStatus;
            
            // MarkAsRead is deliberately not taken from the source. For example, copying an order
            // whose MarkAsRead is 1 gives a copy with 0.
            MarkAsRead = 0;
            Reserved = _Order.Reserved;

            OfficeIdFK = _Order.OfficeIdFK;

            PropertyString1 = _Order.PropertyString1;
            PropertyString2 = _Order.PropertyString2;
            PropertyString3 = _Order.PropertyString3;

            PropertiesExtended = _Order.PropertiesExtended;
        }

        /// <summary>
        /// The method is virtual so that COrders can extend it. Besides normalizing the five
        /// DateTime fields, it clears MarkAsRead, so any call to Normalize resets that flag as a
        /// side effect.
        /// </summary>
        public virtual void Normalize()
        {
            DeliveryOrderDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(DeliveryOrderDateTime);
            OrderCreatedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(OrderCreatedOnDateTime);
            OrderModifiedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(OrderModifiedOnDateTime);
            AssignedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(AssignedOnDateTime);
            CompletedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(CompletedOnDateTime);

            MarkAsRead = 0;
        }
    }

    public class COrders : Orders
    {
        /// <summary>
        /// All four backing lists are created up front, so a new COrders exposes empty, non-null
        /// collections. The setters store the caller's reference without copying it and can store
        /// null.
        /// </summary>
        private ICollection<COrderItems> m_OrderItems = new List<COrderItems>();
        private ICollection<OrderRoutes> m_OrderRoutes = new List<OrderRoutes>();
        private ICollection<OrderComments> m_OrderComments = new List<OrderComments>();
        private ICollection<OrderExpenses> m_OrderExpenses = new List<OrderExpenses>();
        
        public virtual ICollection<COrderItems> OrderItems
        {
            get
            {
                return m_OrderItems;
            }
            set
            {
                m_OrderItems = value;
            }
        }

        public virtual ICollection<OrderRoutes> OrderRoutes
        {
            get
            {
                return m_OrderRoutes;
            }
            set
            {
                m_OrderRoutes = value;
            }
        }

        public virtual ICollection<OrderComments> OrderComments
        {
            get
            {
                return m_OrderComments;
            }
            set
            {
                m_OrderComments = value;
            }
        }

        public virtual ICollection<OrderExpenses> OrderExpenses
        {
            get
            {
                return m_OrderExpenses;
            }
            set
            {
                m_OrderExpenses = value;
            }
        }
        
        /// <summary>
        /// Runs only the parameterless base constructor; COrders has no copy constructor of its
        /// own.
        /// </summary>
        public COrders() : base()
        {
        }
        
        /// <summary>
        /// Normalizes the header first, then each route, then each order comment, in place.
        /// OrderItems, their ItemComments and OrderExpenses are not visited, so item comment dates
        /// are left unchanged. OrderRoutes and OrderComments must not be null here, because foreach
        /// over a null collection throws NullReferenceException.
        /// </summary>
        public override void Normalize()
        {
            base.Normalize();

            foreach (OrderRoutes _OrderRouteModel in this.OrderRoutes)
            {
                _OrderRouteModel.Normalize();
            }

            foreach (OrderComments _OrderCommentModel in this.OrderComments)
            {
                _OrderCommentModel.Normalize();
            }
        }
    }
}
