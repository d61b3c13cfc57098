/*
 * Carries one component line of a combo item: the component's ids, code, name, quantity and
 * prices, plus audit and row-tracking fields, with a ToString for readable display.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemsCombo : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemsComboIdPK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public int? ItemType { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public decimal ItemQuantity { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal SellingPrice { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
        /// <summary>
        /// Null code and name print as empty text, and a missing ItemType prints as ITEM; a set one
        /// is cast to enItemType, so an undefined number prints as that number. For example, an
        /// item named Bun with no type gives "ItemCode=, ItemName=Bun, Type=ITEM".
        /// </summary>
        public override string ToString()
        {
            return string.Format("ItemCode={0}, ItemName={1}, Type={2}",
                this.ItemCode ?? "",
                this.ItemName ?? "",
                this.ItemType.HasValue ? ((enItemType)this.ItemType).ToString() : enItemType.ITEM.ToString()
                );
        }
    }
}
