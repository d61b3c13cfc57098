using System;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The licence the server issues in answer to a CLicenseRequest, as the new licence dialog
    /// writes it to License.lic (the CRC lines come from the server).
    /// </summary>
    public class CLicenseResponse : CDisposable
    {
        public string ProgramUniqueId { get; set; }
        public short Version { get; set; }
        public string LicenseId { get; set; }
        public long RegistrationNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public int LicenseTypeId { get; set; }
        public int LicensePeriodTypeId { get; set; }
        public int LicenseStatusId { get; set; }
        public string LanguageISO { get; set; }
        public string NatureOfBusiness { get; set; }
        public string BusinessName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string ContactPersonName { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryISO { get; set; }
        public string MachineName { get; set; }
        public string ProcessorID { get; set; }
        public string MacAddress { get; set; }
        public string CRC { get; set; }
        public string CRC2 { get; set; }
    }
}
