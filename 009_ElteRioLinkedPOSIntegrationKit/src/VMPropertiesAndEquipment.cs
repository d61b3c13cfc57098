/*
 * Describes one property or equipment asset over its life. Its purchase, its current book value
 * and its sale each have a price, a date, a user id and comments, and the asset belongs to one
 * office.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMPropertiesAndEquipment : ViewModels.ViewModelBase
    {
        public VMPaymentInfo PaymentInfo { get; set; }

        public int PropertiesAndEquipmentIdPK { get; set; }

        public string PropertiesAndEquipmentCode { get; set; }

        public string PropertiesAndEquipmentName { get; set; }

        public string SerialOrIdentificationNo { get; set; }

        public decimal PurchasePrice { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public Nullable<int> PurchaseBy { get; set; }
        public string PurchaseComments { get; set; }

        public decimal CurrentBookValuePrice { get; set; }
        public DateTime? CurrentBookValueDate { get; set; }
        public Nullable<int> CurrentBookValueBy { get; set; }
        public string CurrentBookValueComments { get; set; }

        public decimal SalePrice { get; set; }
        public DateTime? SaleDate { get; set; }
        public Nullable<int> SaleBy { get; set; }
        public string SaleComments { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }


        /// <summary>
        /// Creates a VMPaymentInfo up front, so PaymentInfo is not null on a new instance.
        /// </summary>
        public VMPropertiesAndEquipment() : base()
        {
            this.PaymentInfo = new VMPaymentInfo();
        }
    }
}
