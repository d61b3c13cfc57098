/*
 * Carries one imported account row as flat fields: contact, tax, address, bank and payment
 * details, an optional photograph as bytes and a validity flag. Every field except AccountType,
 * Photograph and IsValid is a string, so values keep the text form they arrived in.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CImportAccountViewModel
    {
        public string AccountNumber { get; set; }
        public string SupplierName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// The only enum-typed field. A new instance holds the enum's zero value until something
        /// sets it, unlike the string fields, which start as null.
        /// </summary>
        public enAccountType AccountType { get; set; }
        public string ContactPersonName { get; set; }
        public string ContactPersonMobile { get; set; }
        public string Phone { get; set; }
        public string OfficeNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        public string IdentityTypeName { get; set; }
        public string RegistrationNumber { get; set; }
        public string NTN { get; set; }
        public string STRN { get; set; }
        public string WithholdingTax { get; set; }
        public string TaxStatus { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryISO { get; set; }
        public string CountryName { get; set; }
        public string BankAccountTitle { get; set; }
        public string BankAccountNumber { get; set; }
        public string IBAN { get; set; }
        public string BankName { get; set; }
        public string BranchCode { get; set; }
        public string BranchAddress { get; set; }        
        public string PaymentPeriod { get; set; }
        public string PaymentReceivingMethod { get; set; }
        public string PaymentReceivingPersonName { get; set; }
        public string PaymentReceivingPersonCNIC { get; set; }
        public string OrderReceivingReferenceTool { get; set; }
        public byte[] Photograph { get; set; }
        /// <summary>
        /// False on a new instance, so a row counts as invalid until some code sets it to true.
        /// </summary>
        public bool IsValid { get; set; }
    }
}
