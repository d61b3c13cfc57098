using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One comment row on an order. It is tied to its order through OrderGlobalUniqueId and stamped
    /// with who wrote it and when.
    /// </summary>
    public class VMOrderComments : ViewModelBase
    {
        //COLUMNs
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string CommentGlobalUniqueId { get; set; } //[CommentGlobalUniqueId] VARCHAR(36) NOT NULL, --Global Unique Key
        /// <summary>
        /// This must match VMOrders.OrderGlobalUniqueId, or the comment is not linked to its order.
        /// </summary>
        [MaxLength(36)]
        public string OrderGlobalUniqueId { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : POS.ORDERS.OrderGlobalUniqueId --[osh__idoc] NCHAR(16), 
        [MaxLength(36)]
        public string CommentOwnerGlobalUniqueId { get; set; } //[CommentOwnerGlobalUniqueId] VARCHAR(36),
		/// <summary>
		/// MaxLength here is 10, while the column note says 30. The attribute is the limit the
		/// model reports.
		/// </summary>
		[MaxLength(10)]  //SQLite - TEXT VALUE
		public string CommentByLanguageISO { get; set; } //[CommentByISOLanguageName] VARCHAR(30),
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string CommentByLicenseId { get; set; } //[CommentByLicenseId] VARCHAR(36) NOT NULL, -- relates to [GOP].[LICENSES].[LicenseId]
        [MaxLength(255)]
        public string CommentByBusinessName { get; set; } //[CommentByBusinessName] VARCHAR(255),
        [MaxLength(36)]
        public string CommentByUserId { get; set; } //[CommentByUserId] VARCHAR(36),
        [MaxLength(255)]
        public string CommentByUserName { get; set; } //[CommentByUserName] VARCHAR(255),
        /// <summary>
        /// This property has no MaxLength, so no length is checked on the model side.
        /// </summary>
        public string CommentsText { get; set; } //[CommentsText] VARCHAR(1000),
        //BARCODE_DC_UTILS - FROM hREF_CTime_Timestamp(GetEpochTimeSpan()) - AKA DateTime.Now.Ticks
        public decimal CommentCreatedOnCTime { get; set; } //[CommentCreatedOnCTime] DECIMAL(20,4) NOT NULL,  
        //SETTING THIS UP TO MATCH THE CTIME ABOVE, I.E. WE CALCULATE THIS FROM hREF_DATETIME_TIMESTAMP(x.OrderCreatedOnCTime)
        public DateTime? CommentCreatedOnDateTime { get; set; } //[CommentCreatedOnDateTime] DATETIME NOT NULL, --Date & Time when order was created
    }
}
