using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// View model for one staff profile, holding contact details, linked roles and offices, payment
    /// definitions, and one stored value plus a nullable allow flag for each sign-in method.
    /// </summary>
    public class VMUserProfile : ViewModelBase
    {
        /// <summary>
        /// The three lists are created here and have private setters, so callers fill them in place
        /// and never find them null on a new instance.
        /// </summary>
        public VMUserProfile()
        {
            Roles = new List<int>();
            Offices = new List<int>();
            PaymentDefinitions = new List<VMUserPaymentDefinitions>();
        }

        /// <summary>
        /// Role ids; each one matches VMUserRoles.RoleIdPK.
        /// </summary>
        public List<int> Roles { get; private set; }
        public List<int> Offices { get; private set; }
        public List<VMUserPaymentDefinitions> PaymentDefinitions { get; private set; }
        
        public int ProfileIdPK { get; set; }
        
        [MaxLength(36)]
        public string ProfileGuid { get; set; }
        
        [MaxLength(500)]
        public string FullName { get; set; }
        
        [MaxLength(100)]
        public string SignInId { get; set; }
        
        /// <summary>
        /// MaxLength with no number sets no upper limit on this field.
        /// </summary>
        [MaxLength]
        public string UsrPasword { get; set; }
        
        [MaxLength(100)]
        public string Email { get; set; }
        
        [MaxLength(50)]
        public string Phone { get; set; }
        
        [MaxLength(50)]
        public string Mobile { get; set; }
        
        [MaxLength(500)]
        public string PostalAddress { get; set; }
        
        [MaxLength(255)]
        public string City { get; set; }
        
        [MaxLength(255)]
        public string StateOrProvince { get; set; }
        
        /// <summary>
        /// Holds at most three characters, so a country code longer than that is rejected by
        /// validation.
        /// </summary>
        [MaxLength(3)]
        public string CountryISO { get; set; }
        
        [MaxLength(50)]
        public string ZipCode { get; set; }
        
        [MaxLength(255)]
        public string ReferredBy { get; set; }
        
        [MaxLength(1000)]
        public string Comments { get; set; }

        public byte[] Photograph { get; set; }

        /// <summary>
        /// Numeric foreign key reference to the EmployeeDesignations table
        /// </summary>
        public int? DesignationIdFK { get; set; }

        /// <summary>
        /// Plain or hashed value of the pin if set by the user
        /// </summary>
        public string PinCode { get; set; }

        /// <summary>
        /// Allow the user to login via Pin Code? 
        /// </summary>
        public int? PinCodeLoginAllowed { get; set; }

        /// <summary>
        /// Plain or hashed value of the MSR Card
        /// </summary>
        public string MSRCode { get; set; }

        /// <summary>
        /// Allow the user to login via swiping their MSR card?
        /// </summary>
        public int? MSRLoginAllowed { get; set; }

        /// <summary>
        /// Plain or hashed information embedded in a barcode
        /// </summary>
        public string EmployeeBarcode { get; set; }

        /// <summary>
        /// Allow user to login by reading barcode from their employee identification card? 
        /// </summary>
        public int? BarcodeLoginAllowed { get; set; }

        /// <summary>
        /// Later support for native fingerprint login
        /// </summary>
        public byte[] FingerPrintData { get; set; }

        /// <summary>
        /// Allow the login via scaning fingdeprint
        /// </summary>
        public int? FingerPrintLoginAllowed { get; set; }

        /// <summary>
        /// Each remaining sign-in method follows the same pattern: a raw byte payload paired with a
        /// nullable allow flag.
        /// </summary>
        public byte[] FingerVeinData { get; set; }
        public int? FingerVeinLoginAllowed { get; set; }

        public byte[] RetinaScanData { get; set; }
        public int? RetinaScanLoginAllowed { get; set; }

        public byte[] SAPIData { get; set; }
        public int? SAPILoginAllowed { get; set; }

        public byte[] FaceImageData { get; set; }
        public int? FaceImageLoginAllowed { get; set; }

        public int? UserStatusIdFK { get; set; }
        
        public string UserStatusName { get; set; }
        public System.DateTime? CreatedDate { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are plain ints, so a missing user reads as zero, unlike the
        /// nullable dates beside them.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        
        public System.DateTime? DOB { get; set; }
        public System.DateTime? DateOfEmplyment { get; set; }
        public int? Gender { get; set; }
        
        [MaxLength(50)]
        public string EmplymentNo { get; set; }
        
        /// <summary>
        /// Here MaxLength applies to a byte array, so it limits the length of the array and not a
        /// string.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        
        /// <summary>
        /// Timestamp together with ConcurrencyCheck makes this value the row version compared on
        /// update; an edit made from a stale copy then fails and does not overwrite newer data.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// A profile holding one role, one designation and one office.
        /// </summary>
        public VMUserProfile(int _ProfileIdPK, int _CreatedBy, int _ModifiedBy, int _UserStatusIdFK, VMUserRoles _Role, VMUserDesignations _Designation, VMOrgRegions _Region, VMOrgOffices _Office, VMOrgOfficeSalesDesks _SalesDesk, VMRestuDepartments _RestuDepartment)
            : this()
        {
            ProfileIdPK = _ProfileIdPK;
            CreatedBy = _CreatedBy;
            ModifiedBy = _ModifiedBy;
            UserStatusIdFK = _UserStatusIdFK;
            Roles.Add(_Role.RoleIdPK);
            DesignationIdFK = _Designation.DesignationIdPK;
            Offices.Add(_Office.OfficeIdPK);
        }
    }
}
