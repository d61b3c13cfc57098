namespace ElteRio.LinkedPOS.Common
{
    /// <summary>
    /// Business profile of the licensee as it stands in the licence: name, contact details,
    /// address, language and logo. CLicenseInfo fills it from License.lic.
    /// </summary>
    public class CProfile
    {
        public string BusinessName { get; protected set; }
        public string Email { get; protected set; }
        public string Phone { get; protected set; }
        public string Fax { get; protected set; }
        public string Mobile { get; protected set; }
        public string Address { get; protected set; }
        public string City { get; protected set; }
        public string StateOrProvince { get; protected set; }
        public string ZipCode { get; protected set; }
        public string CountryISO { get; protected set; }
        public string CountryName { get; protected set; }
        public string LanguageISO { get; set; }
        /// <summary>
        /// Raw image bytes, or null when the licence carries no logo.
        /// </summary>
        public byte[] Logo { get; protected set; }
    }
}
