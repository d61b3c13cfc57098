/*
 * Records one discount applied to a RestuOrder. It holds its own id and the order id, each capped
 * at 36 characters, a sequence number and the discount definition key. It also holds an optional
 * special amount or percent, the resulting discount amount and creation audit fields, plus a row
 * checksum, a row version and a concurrency value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMRestuOrderDiscounts : ViewModelBase
    {
        #region string RestuOrderDiscountIdPK
        [MaxLength(36)]
        public string RestuOrderDiscountIdPK{ get; set;}
	    #endregion

	    #region string RestuOrderIdFK
        [MaxLength(36)]
        public string RestuOrderIdFK{ get; set;}
	    #endregion

	    #region long SequenceNumber
        /// <summary>
        /// A non-nullable long, so it reads 0 until set.
        /// </summary>
        public long SequenceNumber{ get; set;}
	    #endregion

	    #region int DiscountDefinitionIdFK
        public int DiscountDefinitionIdFK{ get; set;}
	    #endregion

	    #region decimal? SpecialDiscountAmountOrPercent
        /// <summary>
        /// A single nullable field holds either an amount or a percent; nothing in this class
        /// records which one it is.
        /// </summary>
        public decimal? SpecialDiscountAmountOrPercent{ get; set;}
	    #endregion

	    #region decimal? DiscountAmount
        public decimal? DiscountAmount{ get; set;}
	    #endregion

	    #region DateTime? CreatedDate
        public DateTime? CreatedDate{ get; set;}
	    #endregion

	    #region int? CreatedBy
        public int? CreatedBy{ get; set;}
	    #endregion

	    #region byte[] RowCRC
         [MaxLength(128)]
         public byte[] RowCRC { get; set; }
        #endregion

        #region byte? RowVersion
        public byte? RowVersion { get; set; }
        #endregion

        #region byte[] Ora_Rowscn
        [Timestamp, ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
        #endregion
    }
}
