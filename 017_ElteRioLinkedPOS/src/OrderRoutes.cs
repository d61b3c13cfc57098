/*
 * Represents one routing entry of an order: who the order was assigned to and when, who completed
 * it and when, and a decision and status, each held as an int id and as text. A copy constructor
 * duplicates every field. Normalize passes the assigned and completed DateTime values through
 * CTypeHelper.NormalizeDateTime. Orders carries a field set of the same names, and
 * COrders.Normalize calls this Normalize for every route in its OrderRoutes collection.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class OrderRoutes
    {
        [Key]
        public virtual string OrderRouteGlobalUniqueId { get; set; }
        public virtual string OrderGlobalUniqueId { get; set; }

        public virtual string AssignedToLicenseId { get; set; }
        public virtual string AssignedToBusinessName { get; set; }
        public virtual string AssignedToUserId { get; set; }
        public virtual string AssignedToUserName { get; set; }
        /// <summary>
        /// Each time is held as a nullable decimal and a nullable DateTime. Only the DateTime form
        /// is touched by Normalize.
        /// </summary>
        public virtual decimal? AssignedOnCTime { get; set; }
        public virtual DateTime? AssignedOnDateTime { get; set; }

        public virtual string CompletedByUserId { get; set; }
        public virtual string CompletedByUserName { get; set; }
        public virtual decimal? CompletedOnCTime { get; set; }
        public virtual DateTime? CompletedOnDateTime { get; set; }

        /// <summary>
        /// The id and text of the decision and the status are separate fields. Nothing in this
        /// class ties OrderDecisionId to OrderDecision or validates either against CConstants.
        /// </summary>
        public virtual int OrderDecisionId { get; set; }
        public virtual string OrderDecision { get; set; }
        public virtual int OrderStatusId { get; set; }
        public virtual string OrderStatus { get; set; }

        public virtual string Reserved { get; set; }
        
        public OrderRoutes()
        {

        }

        /// <summary>
        /// A null source leaves strings and nullable times null and the ids at 0.
        /// </summary>
        public OrderRoutes(OrderRoutes _OrderRoute)
        {
            if (_OrderRoute == null)
            {
                return;
            }

            OrderRouteGlobalUniqueId = _OrderRoute.OrderRouteGlobalUniqueId;
            OrderGlobalUniqueId = _OrderRoute.OrderGlobalUniqueId;

            AssignedToLicenseId = _OrderRoute.AssignedToLicenseId;
            AssignedToBusinessName = _OrderRoute.AssignedToBusinessName;
            AssignedToUserId = _OrderRoute.AssignedToUserId;
            AssignedToUserName = _OrderRoute.AssignedToUserName;
            AssignedOnCTime = _OrderRoute.AssignedOnCTime;
            AssignedOnDateTime = _OrderRoute.AssignedOnDateTime;

            CompletedByUserId = _OrderRoute.CompletedByUserId;
            CompletedByUserName = _OrderRoute.CompletedByUserName;
            CompletedOnCTime = _OrderRoute.CompletedOnCTime;
            CompletedOnDateTime = _OrderRoute.CompletedOnDateTime;

            OrderDecisionId = _OrderRoute.OrderDecisionId;
            OrderDecision = _OrderRoute.OrderDecision;
            OrderStatusId = _OrderRoute.OrderStatusId;
            OrderStatus = _OrderRoute.OrderStatus;

            Reserved = _OrderRoute.Reserved;
        }

        /// <summary>
        /// Both DateTime fields are always passed to the helper, including when they are null.
        /// </summary>
        public void Normalize()
        {
            AssignedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(AssignedOnDateTime);
            CompletedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(CompletedOnDateTime);
        }
    }
}
