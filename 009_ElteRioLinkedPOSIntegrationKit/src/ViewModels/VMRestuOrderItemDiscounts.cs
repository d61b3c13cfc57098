/*
 * Records one discount on a single item of a RestuOrder. It is keyed by its own id, the order id
 * and the item id, each at most 36 characters. It also holds a sequence number, the discount
 * definition key, the discount amount and creation audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMRestuOrderItemDiscounts : ViewModelBase
    {
        #region string RestuOrderItemDiscountIdPK
        [MaxLength(36)]
        public string RestuOrderItemDiscountIdPK{ get; set;}
	    #endregion

	    #region string RestuOrderIdFK
        [MaxLength(36)]
        public string RestuOrderIdFK{ get; set;}
	    #endregion

	    #region string ItemIdFK
        [MaxLength(36)]
        public string ItemIdFK{ get; set;}
	    #endregion

	    #region long SequenceNumber
        public long SequenceNumber{ get; set;}
	    #endregion

	    #region int DiscountDefinitionIdFK
        /// <summary>
        /// A plain int that reads 0 until set, unlike the nullable tax definition keys on the tax
        /// rows.
        /// </summary>
        public int DiscountDefinitionIdFK{ get; set;}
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
         /// <summary>
         /// Holds at most 128 bytes under its MaxLength attribute.
         /// </summary>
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
