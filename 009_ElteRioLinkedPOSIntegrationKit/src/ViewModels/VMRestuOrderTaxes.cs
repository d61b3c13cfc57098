/*
 * Records one tax charged on a whole RestuOrder: the order id capped at 36 characters, a sequence
 * number, an optional tax definition key, the tax amount and creation audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMRestuOrderTaxes : ViewModelBase
    {
        #region int RestuOrderTaxIdPK
        /// <summary>
        /// Unlike the item-level tax and discount rows, whose keys are 36-character strings, this
        /// key is an int.
        /// </summary>
        public int RestuOrderTaxIdPK{ get; set;}
	    #endregion

	    #region string RestuOrderIdFK
        [MaxLength(36)]
        public string RestuOrderIdFK{ get; set;}
	    #endregion

	    #region long SequenceNumber
        public long SequenceNumber{ get; set;}
	    #endregion

	    #region int? TaxDefinitionIdFK
        public int? TaxDefinitionIdFK{ get; set;}
	    #endregion

	    #region decimal? TaxAmount
        /// <summary>
        /// Nullable, so a missing amount stays distinct from a zero tax.
        /// </summary>
        public decimal? TaxAmount{ get; set;}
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
