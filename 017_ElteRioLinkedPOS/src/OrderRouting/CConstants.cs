/*
 * Holds the text values for order decisions and order statuses as compile-time string constants
 * visible only inside this assembly. COrderRoutingGlobal imports them with using static, so they
 * can be named without the class prefix. Several decision and status constants share the same
 * text, such as NEW, SENDING, PARKED, RECEIVED and PROCESSING. A stored string therefore does not
 * show which set it came from. ORDER_STATUS_SAVE has no decision counterpart.
 */
using ElteRio.Common;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.OrderRouting
{
    internal class CConstants
    {
        /// <summary>
        /// Being const, these values are compiled into the code that uses them, so changing one
        /// requires rebuilding every user in the assembly.
        /// </summary>
        public const string ORDER_DECISION_DONE = "DONE";
        public const string ORDER_DECISION_NEW = "NEW";
        public const string ORDER_DECISION_OFFLINE = "OFFLINE";
        public const string ORDER_DECISION_PARKED = "PARKED";
        public const string ORDER_DECISION_PROCESSING = "PROCESSING";
        public const string ORDER_DECISION_PENDING = "PENDING";
        public const string ORDER_DECISION_DELIVERED = "DELIVERED";
        public const string ORDER_DECISION_RECEIVED = "RECEIVED";
        public const string ORDER_DECISION_ACCEPTED = "ACCEPTED";
        public const string ORDER_DECISION_REJECTED = "REJECTED";
       
        public const string ORDER_DECISION_CLOSED = "CLOSED";
        public const string ORDER_DECISION_CANCELED = "CANCELED";
        public const string ORDER_DECISION_SENDING = "SENDING";
        public const string ORDER_DECISION_CONFIRMED = "CONFIRMED";
        public const string ORDER_DECISION_APPROVED = "APPROVED";
        public const string ORDER_DECISION_RETURNED = "RETURNED";
        

        /// <summary>
        /// Status values overlap with decision values. For example, ORDER_STATUS_NEW and
        /// ORDER_DECISION_NEW both equal "NEW", so comparisons match either one.
        /// </summary>
        public const string ORDER_STATUS_NEW = "NEW";
        public const string ORDER_STATUS_SENDING = "SENDING";
        public const string ORDER_STATUS_PARKED = "PARKED";
        public const string ORDER_STATUS_RECEIVED = "RECEIVED";
        public const string ORDER_STATUS_PROCESSING = "PROCESSING";
        public const string ORDER_STATUS_SAVE = "SAVE";
    }
}
