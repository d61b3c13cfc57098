/*
 * Holds one delivery address for an account. It covers phones, address parts, city, region, postal
 * code, GPS text, landmark, country and comments, plus an active flag and created and modified
 * stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrderDeliveryAddress : ViewModelBase
    {
        [Key]
        public string OrderDeliveryAddressIdPK { get; set; }

        public string AccountIdFK { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string FlatOrHouse { get; set; }

        public string AreaOrBlock { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }

        public string GPSCoordinates { get; set; }

        public string NearestLandmark { get; set; }

        public string CountryISOFK { get; set; }

        public string CountryName { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// IsActive is an int rather than a bool, so any integer is accepted. CreatedDate is
        /// non-nullable while CreatedBy may be null.
        /// </summary>
        public int IsActive { get; set; }

        public DateTime CreatedDate { get; set; }

        public int? CreatedBy { get; set; }
    
        public DateTime? ModifiedDate { get; set; }

        public int? ModifiedBy { get; set; }
    }
}
