/*
 * Maps one routing record of an order to the OrderRoutes table: the license, business and user it
 * was assigned to, who completed it, and the decision and status reached. It is a DAOBase property
 * bag with no logic, linked to its order through OrderGlobalUniqueId.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("OrderRoutes")]
    public class OrderRoutes : DAOBase
    {
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string OrderRouteGlobalUniqueId { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string OrderGlobalUniqueId { get; set; }

        /// <summary>
        /// The assigned license is required, while the assigned and completing users may be null,
        /// so a route can exist before anyone takes it.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string AssignedToLicenseId { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string AssignedToBusinessName { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string AssignedToUserId { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string AssignedToUserName { get; set; }

        /// <summary>
        /// Each moment has two independent columns, a decimal value and a DateTime, and neither is
        /// computed from the other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? AssignedOnCTime { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? AssignedOnDateTime { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string CompletedByUserId { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string CompletedByUserName { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? CompletedOnCTime { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CompletedOnDateTime { get; set; }

        /// <summary>
        /// Decision and status each pair a nullable numeric id with a text label of up to 50
        /// characters, with no lookup between them here.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OrderDecisionId { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.Text, DbSize = 50, IsNullable = true)]
        public string OrderDecision { get; set; }

        [DataMember(IsNullable = true)]
        public int? OrderStatusId { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.Text, DbSize = 50, IsNullable = true)]
        public string OrderStatus { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }

        public OrderRoutes() { }
    }
}
