/*
 * Data shape of one tax definition: its rate or amount with display texts, target, condition,
 * limit, frequency and validity window, plus per-office settings and automatic-application values
 * by order kind. VMTaxDefinitionSold, VMTaxDefinitionQuoted and VMTaxDefinitionPurchased wrap it,
 * and its extra settings sit in a CTaxDefinitionSettingsEx.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMTaxDefinitions : ViewModelBase
    {
        /// <summary>
        /// The constructor creates neither this list nor TaxDefinitionSettingsEx, so both are null
        /// until assigned.
        /// </summary>
        public List<VMTaxEntity> TaxEntities { get; set; }
        public CTaxDefinitionSettingsEx TaxDefinitionSettingsEx { get; set; }
        public int TaxDefinitionIdPK { get; set; }
        [MaxLength(50)]
        public string TaxDefinitionTextId { get; set; }
        [MaxLength(255)]
        public string TaxDefinitionName { get; set; }
        public int TaxTypeIdFK { get; set; }
        [MaxLength(255)]
        public string TaxTypeName { get; set; }
        /// <summary>
        /// One decimal serves for both an amount and a percent; nothing in this class records which
        /// applies.
        /// </summary>
        public decimal TaxAmountOrPercent { get; set; }
        public string TaxAmountText { get; set; }
        public string TaxPercentText { get; set; }
        public string TaxAmountOrPercentText { get; set; }
        public int AppliesToIdFK { get; set; }
        public string AppliesToText { get; set; }
        public int ConditionIdFK { get; set; }
        public string ConditionText { get; set; }
        public decimal MaxLimit { get; set; }
        public string MaxLimitText { get; set; }
        public int ApplyFrequencyIdFK { get; set; }
        public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// Non-nullable, so an unset window reads as DateTime.MinValue at both ends.
        /// </summary>
        public DateTime StartedAt { get; set; }
        public DateTime EndedAt { get; set; }
        public int TaxEntityType { get; set; }
        public string SettingsExt { get; set; }
        public int StatusIdFK { get; set; }
        [MaxLength(255)]
        public string StatusName { get; set; }

        //Linked POS Offices Settings:
        public int OfficeIdFK { get; set; }
        [MaxLength(255)]
        public string OfficeName { get; set; }
        public string AccountIdFK { get; set; }
        /// <summary>
        /// Four int values, one per order kind; nothing here limits them to 0 and 1.
        /// </summary>
        public int AutoApplyRetailOrders { get; set; }
        public int AutoApplyRestuTakeAwayOrders { get; set; }
        public int AutoApplyRestuDineInOrders { get; set; }
        public int AutoApplyRestuDeliveryOrders { get; set; }

        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the nullable CreatedBy in the order and voucher types.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// The constructor sets this to false, which is already its default.
        /// </summary>
        public bool IsSelected { get; set; }

        #region Calculated info:
        public decimal TotTaxAmntCalc { get; set; } //Total Tax Amount Calculated
        #endregion

        public VMTaxDefinitions()
        {
            IsSelected = false;
            return;
        }
    }
}
