using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
	/// <summary>
	/// One routing row: who the order was assigned to and who completed it, plus the decision and
	/// status at that point.
	/// </summary>
	public class VMOrderRoutes : ViewModelBase
	{
		//COLUMNs
		[MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderRouteGlobalUniqueId { get; set; } //[OrderRouteGlobalUniqueId] VARCHAR(36) NOT NULL, --Global Unique Key
		[MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderGlobalUniqueId { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : POS.ORDERS.OrderGlobalUniqueId --[osh__idoc] NCHAR(16),
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string AssignedToLicenseId { get; set; } //[SourceLicenseId] VARCHAR(36), -- relates to [GOP].[LICENSES].[LicenseId]
        [MaxLength(255)]
        public string AssignedToBusinessName { get; set; } //[OrderForBusinessName] VARCHAR(255),
        [MaxLength(36)]  //SQLite - TEXT VALUE
        public string AssignedToUserId { get; set; } //[SourceUserId] VARCHAR(36), -- the identification of the user placing the order
        [MaxLength(255)]
        public string AssignedToUserName { get; set; } //[SourceUserFullName] VARCHAR(255),
        /// <summary>
        /// Null here means the order was never assigned. The DateTime below is set separately and
        /// is not derived from this value.
        /// </summary>
        public decimal? AssignedOnCTime { get; set; } //[OrderAssignedOnCTime] DECIMAL(20,4), --For customer orders this is the date & CTime where the order passes web inspection. ItÂ’s meaning in an S.I. order is different --BARCODE_DC_UTILS - FROM hREF_CTime_Timestamp(GetEpochTimeSpan()) - AKA DateTime.Now.Ticks
        //SETTING THIS UP TO MATCH THE CTIME ABOVE, I.E. WE CALCULATE THIS FROM hREF_DATETIME_TIMESTAMP(x.OrderCreatedOnCTime)
        public DateTime? AssignedOnDateTime { get; set; } //[OrderAssignedOnDateTime] DATETIME --For customer orders this is the date & DateTime where the order passes web inspection. ItÂ’s meaning in an S.I. order is different
        [MaxLength(36)]  //SQLite - TEXT VALUE
        public string CompletedByUserId { get; set; } //[CompletedByUserId] VARCHAR(36), -- the identification of the user completing the order
        [MaxLength(255)]
        public string CompletedByUserName { get; set; } //[CompletedByUserFullName] VARCHAR(255),
        /// <summary>
        /// Null here means the order has not been completed.
        /// </summary>
        public decimal? CompletedOnCTime { get; set; } //[OrderCompletedOnCTime] DECIMAL(20,4), --For customer orders this is the date & Ctime where all items pass eband. ItÂ’s meaning in an S.I. order is different
        //BARCODE_DC_UTILS - FROM hREF_CTime_Timestamp(GetEpochTimeSpan()) - AKA DateTime.Now.Ticks
        //SETTING THIS UP TO MATCH THE CTIME ABOVE, I.E. WE CALCULATE THIS FROM hREF_DATETIME_TIMESTAMP(x.OrderCreatedOnCTime)
        public DateTime? CompletedOnDateTime { get; set; } //[OrderCompletedOnDateTime] DATETIME --For customer orders this is the date & DateTime where all items pass eband. ItÂ’s meaning in an S.I. order is different
        /// <summary>
        /// This is nullable, while OrderStatusId is a plain int. An unset decision reads as null,
        /// not as 0.
        /// </summary>
        public int? OrderDecisionId { get; set; } //[OrderDecisionId] INTEGER DEFAULT 0, //FK to look up table orderDecisions
        [MaxLength(50)]
        public string OrderDecision { get; set; } //[OrderDecision] VARCHAR(50) DEFAULT "NEW", //Descriptive word couple  NEW/PASS,PASSED/FAIL etc
        /// <summary>
        /// The status and the decision are kept apart. Update both when one changes, rather than
        /// assuming they are equal.
        /// </summary>
        public int OrderStatusId { get; set; } //[OrderStatusId] INTEGER DEFAULT 1, //FK to look up table orderStatus
        [MaxLength(50)]
        public string OrderStatus { get; set; } //[OrderStatus] VARCHAR(50) DEFAULT "NEW", //Descriptive word, usually the same as the decision but cant be guaranteed as they are 2 different colunms - now and potentially in future eband is not the only thing the decision could be for
        [MaxLength(255)]
        public string Reserved { get; set; }  //[Reserved] VARCHAR(255),
    }
}
