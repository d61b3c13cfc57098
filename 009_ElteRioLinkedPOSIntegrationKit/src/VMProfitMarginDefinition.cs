/*
 * Defines a profit margin rule and the entities it applies to. VMProfitMarginEntity links one
 * entity, by a type and a string id of up to 36 characters, to a definition through
 * ProfitMarginDefinitionIdFK. VMProfitMarginDefinition keeps a list of these alongside the rule's
 * value, conditions, limit, order-type switches, active period, weekday flags, and audit and
 * concurrency columns. A new definition is active on all seven days, has an empty entity list and
 * uses the priority "All".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Represents one entity attached to a definition. ItemIdPK, ItemCode and ItemName hold item
    /// details beside the generic entity id.
    /// </summary>
    public class VMProfitMarginEntity : ViewModelBase
    {
        public int ProfitMarginDefinitionIdFK { get; set; }

        public int ProfitMarginEntityType { get; set; }

        [MaxLength(36)]
        public string ProfitMarginEntityIdFK { get; set; }

        public string ItemIdPK { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }
    }

    public class VMProfitMarginDefinition : ViewModelBase
    {
        #region Construction...

        /// <summary>
        /// A new definition starts unselected, with an empty non-null entity list, every weekday
        /// flag on and ApplyRulePriority set to "All". StartedAt, EndedAt and CreatedDate are not
        /// set here, so they hold DateTime.MinValue.
        /// </summary>
        public VMProfitMarginDefinition()
        {
            IsSelected = false;
            ProfitMarginEntities = new List<VMProfitMarginEntity>();

            SundayOn = true;
            MondayOn = true;
            TuesdayOn = true;
            WednesdayOn = true;
            ThursdayOn = true;
            FridayOn = true;
            SaturdayOn = true;

            ApplyRulePriority = "All";
        }

        #endregion

        #region Calculation Members...

        public bool IsSelected { get; set; }

        #endregion

        public List<VMProfitMarginEntity> ProfitMarginEntities { get; set; }

        public int ProfitMarginDefinitionIdPK { get; set; }

        [MaxLength(50)]
        public string ProfitMarginDefinitionTextId { get; set; }

        public string ProfitMarginDefinitionName { get; set; }

        public int ProfitMarginTypeIdFK { get; set; }
        public string ProfitMarginTypeName { get; set; }

        /// <summary>
        /// A single decimal holds the value, and this class does not decide whether it is an amount
        /// or a percent. The three text properties below are stored separately rather than
        /// formatted from it.
        /// </summary>
        public decimal ProfitMarginAmountOrPercent { get; set; }
        public string ProfitMarginAmountText { get; set; }
        public string ProfitMarginPercenttText { get; set; }
        public string ProfitMarginAmountOrPercentText { get; set; }

        public int AppliesToIdFK { get; set; }
        public string AppliesToText { get; set; }

        public int ConditionIdFK { get; set; }
        public string ConditionText { get; set; }

        public int ConditionIdFK2 { get; set; }
        public string ConditionText2 { get; set; }
        public decimal MaxLimit { get; set; }
        public string MaxLimitText { get; set; }

        /// <summary>
        /// There is one integer switch per order kind; they are ints, not bools.
        /// </summary>
        public int AutoApplyRetailOrders { get; set; }
        public int AutoApplyRestuTakeAwayOrders { get; set; }
        public int AutoApplyRestuDineInOrders { get; set; }
        public int AutoApplyRestuDeliveryOrders { get; set; }

        public string ApplyRulePriority { get; set; }
        public DateTime StartedAt { get; set; }
        public DateTime EndedAt { get; set; }

        public int ProfitMarginEntityType { get; set; }

        public string SettingsExt { get; set; }

        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public DateTime CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// MaxLength(128) caps the CRC byte array, and RowVersion is a nullable single byte.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck make this byte array a concurrency token for
        /// data-annotation consumers such as Entity Framework, which compare it on update.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        public decimal TotDisAmntCalc { get; set; }

        /// <summary>
        /// Each weekday flag defaults to true in the constructor, so a rule is limited to certain
        /// days only once some flags are cleared.
        /// </summary>
        public bool SundayOn { get; set; }

        public bool MondayOn { get; set; }

        public bool TuesdayOn { get; set; }

        public bool WednesdayOn { get; set; }

        public bool ThursdayOn { get; set; }

        public bool FridayOn { get; set; }

        public bool SaturdayOn { get; set; }

        /// <summary>
        /// Produces output such as "Name=Happy Hour, Type=Percent, Amount Or Percent = 10.00" for a
        /// value of 10.00. Entities, dates and day flags are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Name={0}, Type={1}, Amount Or Percent = {2}"
                , ProfitMarginDefinitionName
                , ProfitMarginTypeName
                , ProfitMarginAmountOrPercent);
        }
    }
}
