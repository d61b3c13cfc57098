/*
 * Describes one discount rule: its type, amount or percent, what it applies to, up to two
 * conditions, a maximum limit, the order kinds it applies to automatically, its date range and
 * weekdays, and the entities it covers. The constructor switches on every weekday and sets the
 * rule priority to "All". It also creates an empty entity list and advanced options, so those two
 * members are not null on a new definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMDiscountDefinitions: ViewModels.ViewModelBase
    {
        public List<VMDiscountEntity> DiscountEntities { get; set; }
        public CDiscountAdvancedOptions DiscountAdvancedOptions { get; set; }
        /// <summary>
        /// The constructor does not create this one, so it stays null until assigned, unlike the
        /// two members above.
        /// </summary>
        public CDiscountDefinitionSettingsEx DiscountDefinitionSettingsEx { get; set; }

        public int DiscountDefinitionIdPK { get; set; }

        [MaxLength(50)]
        public string DiscountDefinitionTextId { get; set; }

        public string DiscountDefinitionName { get; set; }

        public int DiscountTypeIdFK { get; set; }
        public string DiscountTypeName { get; set; }

        public decimal LoyaltyPoints { get; set; }
        public decimal DiscountAmountOrPercent { get; set; }
        public string DiscAmountText { get; set; }
        public string DiscPercenttText { get; set; }
        public string DiscountAmountOrPercentText { get; set; }

        public int AppliesToIdFK { get; set; }
        public string AppliesToText { get; set; }

        public int ConditionIdFK { get; set; }
        public string ConditionText { get; set; }

        public int ConditionIdFK2 { get; set; }
        public string ConditionText2 { get; set; }

        public decimal MaxLimit { get; set; }
        public string MaxLimitText { get; set; }

        /// <summary>
        /// The auto-apply switches are ints, one per order kind, not bools like the weekday flags
        /// below.
        /// </summary>
        public int AutoApplyRetailOrders { get; set; }
        public int AutoApplyRestuTakeAwayOrders { get; set; }
        public int AutoApplyRestuDineInOrders { get; set; }
        public int AutoApplyRestuDeliveryOrders { get; set; }

        public string ApplyRulePriority { get; set; }

        /// <summary>
        /// Both are non-nullable, so a definition with no dates set carries DateTime.MinValue for
        /// each.
        /// </summary>
        public DateTime StartedAt { get; set; }
        public DateTime EndedAt { get; set; }

        public int DiscountEntityType { get; set; }


        public string SettingsExt { get; set; }

        public Nullable<int> StatusIdFK { get; set; }
        public string StatusName { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        // Auditing
        public DateTime CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }

        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public Nullable<byte> RowVersion { get; set; }

        /// <summary>
        /// Marked as the row's concurrency token: a mapping that honours Timestamp and
        /// ConcurrencyCheck compares it on update to catch a concurrent change. RowCRC and
        /// RowVersion above are plain values.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public Byte[] Ora_Rowscn { get; set; }

        public bool IsSelected { get; set; }

        public decimal TotDisAmntCalc { get; set; }

        public bool SundayOn { get; set; }
        public bool MondayOn { get; set; }
        public bool TuesdayOn { get; set; }
        public bool WednesdayOn { get; set; }
        public bool ThursdayOn { get; set; }
        public bool FridayOn { get; set; }
        public bool SaturdayOn { get; set; }

        #region [-- Constructors --]
        public VMDiscountDefinitions()
            : base()
        {
            this.IsSelected = false;
            this.DiscountEntities = new List<VMDiscountEntity>();
            this.DiscountAdvancedOptions = new CDiscountAdvancedOptions();

            this.SundayOn = true;
            this.MondayOn = true;
            this.TuesdayOn = true;
            this.WednesdayOn = true;
            this.ThursdayOn = true;
            this.FridayOn = true;
            this.SaturdayOn = true;
            this.ApplyRulePriority = "All";
        }
        #endregion

        #region [-- Methods --]
        /// <summary>
        /// Summarises the rule's name, type and amount or percent, e.g. "Name=Staff, Type=Percent,
        /// Amount Or Percent = 10". The amount is printed with the current culture's number format.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Name={0}, Type={1}, Amount Or Percent = {2}", this.DiscountDefinitionName, this.DiscountTypeName, this.DiscountAmountOrPercent);
        }
        #endregion
    }
}
