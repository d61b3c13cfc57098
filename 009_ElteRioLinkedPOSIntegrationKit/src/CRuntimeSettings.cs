/*
 * Holds process-wide settings and day-cycle state as static fields behind static properties, so
 * every part of the program reads and writes one shared copy without creating an instance. Most
 * members are flags, texts, whole numbers, decimals and colours with in-code defaults. Their
 * setters store whatever they receive, with no validation, saving or change notification. The
 * start-of-day, end-of-day and cancellation flags are read-only from outside and change only
 * through the Set and ReSet methods near the end. IsStartEndOfDayDateChanged combines
 * StartEndOfDayDate, SlideStartEndOfDayTimeInMinutes and the clock to tell whether the business
 * day has moved on. Values last only for the life of the process unless other code saves and
 * reloads them.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from. Its field initializers run
    /// once, no later than the first access to a static field, and that is when the DateTime.Now
    /// and ColorTranslator.FromHtml calls below are evaluated.
    /// </summary>
    public static class CRuntimeSettings
    {
        //Runtime Variable

        private static bool m_IsFirstRunStepCompleted = false;

        /// <summary>
        /// Written only by SetStartOfDayCompleted and ReSetStartOfDayCompleted, because
        /// IsStartOfDayCompleted has no setter. It starts false in every process.
        /// </summary>
        private static bool m_IsStartOfDayCompleted = false;

        /// <summary>
        /// Follows the same pattern for end of day: only SetEndOfDayCompleted and
        /// ReSetEndOfDayCompleted write it. It is independent of the start-of-day flag, so both can
        /// be true at once.
        /// </summary>
        private static bool m_IsEndOfDayCompleted = false;

        /// <summary>
        /// Set by SetIsStartOfDayCancelledByUser and cleared only as a side effect of
        /// ReSetStartOfDayCompleted. No method clears it alone, so a cancellation stays visible
        /// until that reset runs.
        /// </summary>
        private static bool m_IsStartOfDayCancelledByUser = false;

        /// <summary>
        /// Starts as the clock reading taken when the static fields are initialized, not midnight,
        /// so it carries a time of day. IsStartEndOfDayDateChanged looks only at its year, month
        /// and day, so that time has no effect there.
        /// </summary>
        private static DateTime m_StartEndOfDayDate = DateTime.Now;

        /// <summary>
        /// Starts empty and is only stored and returned here. Nothing in this class generates it or
        /// ties it to StartEndOfDayDate, so keeping the id and the date in step is up to callers.
        /// </summary>
        private static string m_StartEndOfDayId = string.Empty;

        #region PROPERTIES

        /// <summary>
        /// A plain read-write property; no other member of this class reads the flag.
        /// </summary>
        public static bool IsFirstRunStepCompleted { get { return m_IsFirstRunStepCompleted; } set { m_IsFirstRunStepCompleted = value; } }

        /// <summary>
        /// No setter: outside code changes this only through SetStartOfDayCompleted and
        /// ReSetStartOfDayCompleted.
        /// </summary>
        public static bool IsStartOfDayCompleted { get { return m_IsStartOfDayCompleted; } }

        /// <summary>
        /// Read-only for the same reason; SetEndOfDayCompleted and ReSetEndOfDayCompleted are its
        /// only writers.
        /// </summary>
        public static bool IsEndOfDayCompleted { get { return m_IsEndOfDayCompleted; } }

        /// <summary>
        /// Read-only; it goes back to false only through ReSetStartOfDayCompleted, which also
        /// clears the completed flag.
        /// </summary>
        public static bool IsStartOfDayCancelledByUser { get { return m_IsStartOfDayCancelledByUser; } }

        /// <summary>
        /// Assigning this moves the reference day used by IsStartEndOfDayDateChanged. Storing a
        /// value whose calendar date equals the slid current time makes that property report false
        /// again.
        /// </summary>
        public static DateTime StartEndOfDayDate { get { return m_StartEndOfDayDate; } set { m_StartEndOfDayDate = value; } }

        /// <summary>
        /// Free text with no format check; a null assignment is stored as given.
        /// </summary>
        public static string StartEndOfDayId { get { return m_StartEndOfDayId; } set { m_StartEndOfDayId = value; } }

        /// <summary>
        /// Tells whether the business day, taken as the current local time shifted by
        /// SlideStartEndOfDayTimeInMinutes, has left the calendar day held in StartEndOfDayDate. It
        /// is recomputed from the clock on every read and changes no state.
        /// </summary>
        public static bool IsStartEndOfDayDateChanged
        {
            get
            {
                // The clock is read once, so every comparison below works on the same instant. It
                // is local time, as DateTime.Now returns it.
                DateTime l_CurrentDateTime = DateTime.Now;

                // A slide of zero means no shift. A positive slide moves the business day forward.
                // For example, at 23:00 with a slide of 120, the shifted time is 01:00 on the next
                // calendar day, so the day counts as changed an hour before midnight.
                if (SlideStartEndOfDayTimeInMinutes != 0)
                {
                    // Negative slides go through AddMinutes as well. With -180 at 02:00, the
                    // shifted time is 23:00 of the previous day, so activity until 03:00 still
                    // matches the previous day's StartEndOfDayDate.
                    l_CurrentDateTime = l_CurrentDateTime.AddMinutes(SlideStartEndOfDayTimeInMinutes);
                }

                // Year, month and day are compared field by field, and any difference gives true,
                // whether the stored date is earlier or later. For example, stored day D at 09:15
                // against shifted day D at 22:40 returns false. Against shifted day D+1 at 00:05
                // it returns true.
                if (m_StartEndOfDayDate.Year == l_CurrentDateTime.Year && m_StartEndOfDayDate.Month == l_CurrentDateTime.Month && m_StartEndOfDayDate.Day == l_CurrentDateTime.Day && l_CurrentDateTime.Hour <= 23 && l_CurrentDateTime.Minute <= 59 && l_CurrentDateTime.Second <= 59)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region REGISTER SETTINGS

        /// <summary>
        /// Off by default. This class only stores it and attaches no behaviour to it.
        /// </summary>
        private static bool m_RestuOrdersHistoryEnabled = false;
        
        public static bool RestuOrdersHistoryEnabled { get { return m_RestuOrdersHistoryEnabled; } set { m_RestuOrdersHistoryEnabled = value; } }

        /// <summary>
        /// The minutes that IsStartEndOfDayDateChanged adds to the clock; it is the only setting
        /// here that another member of this class reads. Any int is accepted, so a value above 1440
        /// shifts the comparison by more than a whole day.
        /// </summary>
        private static int m_SlideStartEndOfDayTimeInMinutes = 0;
        public static int SlideStartEndOfDayTimeInMinutes { get { return m_SlideStartEndOfDayTimeInMinutes; } set { m_SlideStartEndOfDayTimeInMinutes = value; } }

        #endregion


        #region BUSINESS SETTINGS

        /// <summary>
        /// The ISO code, symbol and name are three separate fields. Setting CurrencyISOCode does
        /// not update CurrencySymbol or CurrencyName, so a caller switching currency sets all
        /// three.
        /// </summary>
        private static string m_CurrencyISOCode = "GBP";
        public static string CurrencyISOCode { get { return m_CurrencyISOCode; } set { m_CurrencyISOCode = value; } }

        private static string m_CurrencySymbol = "£";
        public static string CurrencySymbol { get { return m_CurrencySymbol; } set { m_CurrencySymbol = value; } }

        private static string m_CurrencyName = "United Kingdom Pound";
        public static string CurrencyName { get { return m_CurrencyName; } set { m_CurrencyName = value; } }

        /// <summary>
        /// Every invoice display flag from here through ShowForeignCurrencies defaults to false, so
        /// a fresh process shows none of these parts until callers switch them on.
        /// </summary>
        private static bool m_ShowLogoOnInvoices = false;
        public static bool ShowLogoOnInvoices { get { return m_ShowLogoOnInvoices; } set { m_ShowLogoOnInvoices = value; } }

        private static bool m_ShowBusinessNameOnInvoices = false;
        public static bool ShowBusinessNameOnInvoices { get { return m_ShowBusinessNameOnInvoices; } set { m_ShowBusinessNameOnInvoices = value; } }

        private static bool m_ShowBusinessAddressOnInvoices = false;
        public static bool ShowBusinessAddressOnInvoices { get { return m_ShowBusinessAddressOnInvoices; } set { m_ShowBusinessAddressOnInvoices = value; } }

        private static bool m_ShowBusinessPhoneOnInvoices = false;
        public static bool ShowBusinessPhoneOnInvoices { get { return m_ShowBusinessPhoneOnInvoices; } set { m_ShowBusinessPhoneOnInvoices = value; } }

        private static bool m_ShowBusinessMobileOnInvoices = false;
        public static bool ShowBusinessMobileOnInvoices { get { return m_ShowBusinessMobileOnInvoices; } set { m_ShowBusinessMobileOnInvoices = value; } }

        /// <summary>
        /// Separate from ShowCurrencySymbolOnInvoice further down. The two flags are stored
        /// independently, and neither implies the other here.
        /// </summary>
        private static bool m_ShowCurrencyOnInvoices = false;
        public static bool ShowCurrencyOnInvoices { get { return m_ShowCurrencyOnInvoices; } set { m_ShowCurrencyOnInvoices = value; } }

        /// <summary>
        /// Only the on/off choice; the text itself lives in DisplayTaxInformation. Turning this off
        /// leaves that text in place.
        /// </summary>
        private static bool m_ShowTaxInformation = false;
        public static bool ShowTaxInformation { get { return m_ShowTaxInformation; } set { m_ShowTaxInformation = value; } }

        /// <summary>
        /// The same default literal recurs for quotations, property invoices and Restu invoices,
        /// each in its own field. Changing one document's tax text leaves the others as they were.
        /// </summary>
        private static string m_DisplayTaxInformation = "VAT/GST ID: 0000000000000000";
        public static string DisplayTaxInformation { get { return m_DisplayTaxInformation; } set { m_DisplayTaxInformation = value; } }

        /// <summary>
        /// Its setter does not look at AdditionalInformation, so this can be on while that text is
        /// still empty.
        /// </summary>
        private static bool m_ShowAdditionalInformation = false;
        public static bool ShowAdditionalInformation { get { return m_ShowAdditionalInformation; } set { m_ShowAdditionalInformation = value; } }

        /// <summary>
        /// Starts empty and accepts any string, including null, without checks.
        /// </summary>
        private static string m_AdditionalInformation = string.Empty;
        public static string AdditionalInformation { get { return m_AdditionalInformation; } set { m_AdditionalInformation = value; } }

        /// <summary>
        /// Invoice-number placement flag. Quotations, property invoices and Restu invoices keep
        /// their own separate copies of it.
        /// </summary>
        private static bool m_ShowInvoiceNumberOnTop = false;
        public static bool ShowInvoiceNumberOnTop { get { return m_ShowInvoiceNumberOnTop; } set { m_ShowInvoiceNumberOnTop = value; } }

        /// <summary>
        /// Off by default; the quotation, property-invoice and Restu tax-summary flags are separate
        /// fields.
        /// </summary>
        private static bool m_ShowTaxSlabsSummary = false;
        public static bool ShowTaxSlabsSummary { get { return m_ShowTaxSlabsSummary; } set { m_ShowTaxSlabsSummary = value; } }

        /// <summary>
        /// Applies to the plain invoice flags; Restu invoices carry their own
        /// ShowMultiplePaymentDetailsOnRestuInvoices.
        /// </summary>
        private static bool m_ShowMultiplePaymentDetails = false;
        public static bool ShowMultiplePaymentDetails { get { return m_ShowMultiplePaymentDetails; } set { m_ShowMultiplePaymentDetails = value; } }

        private static bool m_ShowForeignCurrencies = false;
        public static bool ShowForeignCurrencies { get { return m_ShowForeignCurrencies; } set { m_ShowForeignCurrencies = value; } }

        /// <summary>
        /// One of the few document-side settings that defaults to true.
        /// </summary>
        private static bool m_MergeSameItemsInSaleOrder = true;
        public static bool MergeSameItemsInSaleOrder { get { return m_MergeSameItemsInSaleOrder; } set { m_MergeSameItemsInSaleOrder = value; } }

        /// <summary>
        /// Reports have only this one flag here. It is stored apart from ShowLogoOnInvoices, so
        /// each logo choice is made on its own.
        /// </summary>
        private static bool m_ShowLogoOnReports = false;
        public static bool ShowLogoOnReports { get { return m_ShowLogoOnReports; } set { m_ShowLogoOnReports = value; } }

        /// <summary>
        /// Defaults to false, while ForceRegisterStartEndOfDay defaults to true. This class does
        /// not make either depend on the other, so how they combine is decided by the code that
        /// reads them.
        /// </summary>
        private static bool m_EnableRegisterStartEndOfDay = false;
        public static bool EnableRegisterStartEndOfDay { get { return m_EnableRegisterStartEndOfDay; } set { m_EnableRegisterStartEndOfDay = value; } }

        /// <summary>
        /// Defaults to true even though the enable flag above starts false; the two are stored
        /// independently.
        /// </summary>
        private static bool m_ForceRegisterStartEndOfDay = true;
        public static bool ForceRegisterStartEndOfDay { get { return m_ForceRegisterStartEndOfDay; } set { m_ForceRegisterStartEndOfDay = value; } }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        private static bool m_IsItemExpiryEnabled = true;
        public static bool IsItemExpiryEnabled { get { return m_IsItemExpiryEnabled; } set { m_IsItemExpiryEnabled = value; } }

        /// <summary>
        /// Switch for the weighing-scale barcode fields that follow. Those fields keep their values
        /// whether this is on or off.
        /// </summary>
        private static bool m_IsWeighingScaleBarcodesEnabled = false;
        public static bool IsWeighingScaleBarcodesEnabled { get { return m_IsWeighingScaleBarcodesEnabled; } set { m_IsWeighingScaleBarcodesEnabled = value; } }

        /// <summary>
        /// Starts empty. Nothing here checks its length or characters when it is assigned.
        /// </summary>
        private static string m_WeighingScaleBarcodePrefix = string.Empty;
        public static string WeighingScaleBarcodePrefix { get { return m_WeighingScaleBarcodePrefix; } set { m_WeighingScaleBarcodePrefix = value; } }

        /// <summary>
        /// Defaults to 4, with the price-or-quantity start position defaulting to 7. Nothing here
        /// checks that the prefix plus item code fits before that position, so keeping these values
        /// consistent is left to callers.
        /// </summary>
        private static int m_WeighingScaleBarcodeItemCodeLength = 4;
        public static int WeighingScaleBarcodeItemCodeLength { get { return m_WeighingScaleBarcodeItemCodeLength; } set { m_WeighingScaleBarcodeItemCodeLength = value; } }

        /// <summary>
        /// Defaults to the Price member of enWeighingScaleBarcodeContains. Any value of that enum
        /// type is stored as given.
        /// </summary>
        private static enWeighingScaleBarcodeContains m_WeighingScaleBarcodeContains = enWeighingScaleBarcodeContains.Price;
        public static enWeighingScaleBarcodeContains WeighingScaleBarcodeContains { get { return m_WeighingScaleBarcodeContains; } set { m_WeighingScaleBarcodeContains = value; } }

        /// <summary>
        /// The backing field name differs from the public property name
        /// WeighingScaleBarcodePriceOrQuantityStartPosition; search by the property name when
        /// tracing uses. Any int is accepted, including zero or negative.
        /// </summary>
        private static int m_WeighingBarcodePriceOrQuantityStartPosition = 7;
        public static int WeighingScaleBarcodePriceOrQuantityStartPosition { get { return m_WeighingBarcodePriceOrQuantityStartPosition; } set { m_WeighingBarcodePriceOrQuantityStartPosition = value; } }

        /// <summary>
        /// Price and quantity keep separate decimal-digit counts, both 2 by default. Changing one
        /// leaves the other unchanged.
        /// </summary>
        private static int m_WeighingBarcodeDigitsAfterDecimalInPrice = 2;
        public static int WeighingBarcodeDigitsAfterDecimalInPrice { get { return m_WeighingBarcodeDigitsAfterDecimalInPrice; } set { m_WeighingBarcodeDigitsAfterDecimalInPrice = value; } }

        private static int m_WeighingBarcodeDigitsAfterDecimalInQuantity = 2;
        public static int WeighingBarcodeDigitsAfterDecimalInQuantity { get { return m_WeighingBarcodeDigitsAfterDecimalInQuantity; } set { m_WeighingBarcodeDigitsAfterDecimalInQuantity = value; } }

        /// <summary>
        /// Leading- and trailing-zero removal are separate flags, both off by default, so either
        /// can be on without the other.
        /// </summary>
        private static bool m_WeighingScaleBarcodeRemoveLeadingZeros = false;
        public static bool WeighingScaleBarcodeRemoveLeadingZeros { get { return m_WeighingScaleBarcodeRemoveLeadingZeros; } set { m_WeighingScaleBarcodeRemoveLeadingZeros = value; } }

        private static bool m_WeighingScaleBarcodeRemoveTrailingZeros = false;
        public static bool WeighingScaleBarcodeRemoveTrailingZeros { get { return m_WeighingScaleBarcodeRemoveTrailingZeros; } set { m_WeighingScaleBarcodeRemoveTrailingZeros = value; } }

        /// <summary>
        /// Defaults to true, unlike the two zero-removal flags above.
        /// </summary>
        private static bool m_WeighingScaleBarcodeHasLastDigitAsValidationDigit = true;
        public static bool WeighingScaleBarcodeHasLastDigitAsValidationDigit { get { return m_WeighingScaleBarcodeHasLastDigitAsValidationDigit; } set { m_WeighingScaleBarcodeHasLastDigitAsValidationDigit = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_IsSecurityEnabledForExpress = false;
        public static bool IsSecurityEnabledForExpress { get { return m_IsSecurityEnabledForExpress; } set { m_IsSecurityEnabledForExpress = value; } }

        /// <summary>
        /// Off by default; a plain flag with no behaviour in this class.
        /// </summary>
        private static bool m_IsDataSyncingEnabled = false;
        public static bool IsDataSyncingEnabled { get { return m_IsDataSyncingEnabled; } set { m_IsDataSyncingEnabled = value; } }

        /// <summary>
        /// Separate from ShowCustomerAddressOnQuotation further down. Code reading one of these two
        /// fields does not see changes made to the other.
        /// </summary>
        private static bool m_PrintCustomerAddressOnQuotation = false;
        public static bool PrintCustomerAddressOnQuotation { get { return m_PrintCustomerAddressOnQuotation; } set { m_PrintCustomerAddressOnQuotation = value; } }

        /// <summary>
        /// Distinct from ShowCurrencyOnInvoices; the class keeps both and sets neither from the
        /// other.
        /// </summary>
        private static bool m_ShowCurrencySymbolOnInvoice = false;
        public static bool ShowCurrencySymbolOnInvoice { get { return m_ShowCurrencySymbolOnInvoice; } set { m_ShowCurrencySymbolOnInvoice = value; } }

        /// <summary>
        /// Customer balance, account, address and mobile each have their own invoice flag, all
        /// false by default.
        /// </summary>
        private static bool m_ShowCustomerBalanceOnInvoice = false;
        public static bool ShowCustomerBalanceOnInvoice { get { return m_ShowCustomerBalanceOnInvoice; } set { m_ShowCustomerBalanceOnInvoice = value; } }

        private static bool m_ShowCustomerAccountOnInvoice = false;
        public static bool ShowCustomerAccountOnInvoice { get { return m_ShowCustomerAccountOnInvoice; } set { m_ShowCustomerAccountOnInvoice = value; } }

        private static bool m_ShowCustomerAddressOnInvoice = false;
        public static bool ShowCustomerAddressOnInvoice { get { return m_ShowCustomerAddressOnInvoice; } set { m_ShowCustomerAddressOnInvoice = value; } }

        private static bool m_ShowCustomerMobileOnInvoice = false;
        public static bool ShowCustomerMobileOnInvoice { get { return m_ShowCustomerMobileOnInvoice; } set { m_ShowCustomerMobileOnInvoice = value; } }

        /// <summary>
        /// Item code, discount and tax each have their own invoice flag, so any mix of item columns
        /// can be switched on.
        /// </summary>
        private static bool m_ShowItemCodeOnInvoice = false;
        public static bool ShowItemCodeOnInvoice { get { return m_ShowItemCodeOnInvoice; } set { m_ShowItemCodeOnInvoice = value; } }

        private static bool m_ShowItemDiscountOnInvoice = false;
        public static bool ShowItemDiscountOnInvoice { get { return m_ShowItemDiscountOnInvoice; } set { m_ShowItemDiscountOnInvoice = value; } }

        private static bool m_ShowItemTaxOnInvoice = false;
        public static bool ShowItemTaxOnInvoice { get { return m_ShowItemTaxOnInvoice; } set { m_ShowItemTaxOnInvoice = value; } }

        private static bool m_ShowInvoiceCommentsOnInvoice = false;
        public static bool ShowInvoiceCommentsOnInvoice { get { return m_ShowInvoiceCommentsOnInvoice; } set { m_ShowInvoiceCommentsOnInvoice = value; } }

        /// <summary>
        /// Defaults to true, as does PropertyManagementFeatureEnabled further down.
        /// </summary>
        private static bool m_RestaurantSalesFeatureEnabled = true;
        public static bool RestaurantSalesFeatureEnabled { get { return m_RestaurantSalesFeatureEnabled; } set { m_RestaurantSalesFeatureEnabled = value; } }

        /// <summary>
        /// Quotation settings start here. Each is separate from its invoice counterpart, so
        /// enabling the invoice logo leaves the quotation logo off.
        /// </summary>
        private static bool m_ShowLogoOnQuotation = false;
        public static bool ShowLogoOnQuotation { get { return m_ShowLogoOnQuotation; } set { m_ShowLogoOnQuotation = value; } }

        private static bool m_ShowBusinessNameOnQuotation = false;
        public static bool ShowBusinessNameOnQuotation { get { return m_ShowBusinessNameOnQuotation; } set { m_ShowBusinessNameOnQuotation = value; } }

        private static bool m_ShowBusinessAddressOnQuotation = false;
        public static bool ShowBusinessAddressOnQuotation { get { return m_ShowBusinessAddressOnQuotation; } set { m_ShowBusinessAddressOnQuotation = value; } }

        private static bool m_ShowBusinessPhoneOnQuotation = false;
        public static bool ShowBusinessPhoneOnQuotation { get { return m_ShowBusinessPhoneOnQuotation; } set { m_ShowBusinessPhoneOnQuotation = value; } }

        private static bool m_ShowBusinessMobileOnQuotation = false;
        public static bool ShowBusinessMobileOnQuotation { get { return m_ShowBusinessMobileOnQuotation; } set { m_ShowBusinessMobileOnQuotation = value; } }

        /// <summary>
        /// Linked to DisplayTaxInformationOnQuotation only by name; turning the flag off neither
        /// clears nor fills that text.
        /// </summary>
        private static bool m_ShowTaxInformationOnQuotation = false;
        public static bool ShowTaxInformationOnQuotation { get { return m_ShowTaxInformationOnQuotation; } set { m_ShowTaxInformationOnQuotation = value; } }

        private static string m_DisplayTaxInformationOnQuotation = "VAT/GST ID: 0000000000000000";
        public static string DisplayTaxInformationOnQuotation { get { return m_DisplayTaxInformationOnQuotation; } set { m_DisplayTaxInformationOnQuotation = value; } }

        /// <summary>
        /// Independent of AdditionalInformationOnQuotation, which starts empty, so this can be on
        /// with nothing to show.
        /// </summary>
        private static bool m_ShowAdditionalInformationOnQuotation = false;
        public static bool ShowAdditionalInformationOnQuotation { get { return m_ShowAdditionalInformationOnQuotation; } set { m_ShowAdditionalInformationOnQuotation = value; } }

        private static string m_AdditionalInformationOnQuotation = string.Empty;
        public static string AdditionalInformationOnQuotation { get { return m_AdditionalInformationOnQuotation; } set { m_AdditionalInformationOnQuotation = value; } }

        /// <summary>
        /// The quotation copy of the number-on-top choice; it is stored apart from
        /// ShowInvoiceNumberOnTop.
        /// </summary>
        private static bool m_ShowQuotationNumberOnTopOnQuotation = false;
        public static bool ShowQuotationNumberOnTopOnQuotation { get { return m_ShowQuotationNumberOnTopOnQuotation; } set { m_ShowQuotationNumberOnTopOnQuotation = value; } }

        private static bool m_ShowCurrencyOnQuotation = false;
        public static bool ShowCurrencyOnQuotation { get { return m_ShowCurrencyOnQuotation; } set { m_ShowCurrencyOnQuotation = value; } }

        private static bool m_ShowItemCodeOnQuotation = false;
        public static bool ShowItemCodeOnQuotation { get { return m_ShowItemCodeOnQuotation; } set { m_ShowItemCodeOnQuotation = value; } }

        private static bool m_ShowItemDiscountOnQuotation = false;
        public static bool ShowItemDiscountOnQuotation { get { return m_ShowItemDiscountOnQuotation; } set { m_ShowItemDiscountOnQuotation = value; } }

        private static bool m_ShowItemTaxOnQuotation = false;
        public static bool ShowItemTaxOnQuotation { get { return m_ShowItemTaxOnQuotation; } set { m_ShowItemTaxOnQuotation = value; } }

        /// <summary>
        /// Quotation currency and currency-symbol flags are two fields, like their invoice
        /// counterparts.
        /// </summary>
        private static bool m_ShowCurrencySymbolOnQuotation = false;
        public static bool ShowCurrencySymbolOnQuotation { get { return m_ShowCurrencySymbolOnQuotation; } set { m_ShowCurrencySymbolOnQuotation = value; } }

        private static bool m_ShowTaxSlabsSummaryOnQuotation = false;
        public static bool ShowTaxSlabsSummaryOnQuotation { get { return m_ShowTaxSlabsSummaryOnQuotation; } set { m_ShowTaxSlabsSummaryOnQuotation = value; } }

        private static bool m_ShowCustomerAccountOnQuotation = false;
        public static bool ShowCustomerAccountOnQuotation { get { return m_ShowCustomerAccountOnQuotation; } set { m_ShowCustomerAccountOnQuotation = value; } }

        private static bool m_ShowCustomerMobileOnQuotation = false;
        public static bool ShowCustomerMobileOnQuotation { get { return m_ShowCustomerMobileOnQuotation; } set { m_ShowCustomerMobileOnQuotation = value; } }

        private static bool m_ShowCustomerAddressOnQuotation = false;
        public static bool ShowCustomerAddressOnQuotation { get { return m_ShowCustomerAddressOnQuotation; } set { m_ShowCustomerAddressOnQuotation = value; } }

        private static bool m_ShowQuotationCommentsOnQuotation = false;
        public static bool ShowQuotationCommentsOnQuotation { get { return m_ShowQuotationCommentsOnQuotation; } set { m_ShowQuotationCommentsOnQuotation = value; } }

        /// <summary>
        /// Barcode and QR options for quotations are separate flags, both off by default.
        /// </summary>
        private static bool m_ShowBarcodeOnQuotation = false;
        public static bool ShowBarcodeOnQuotation { get { return m_ShowBarcodeOnQuotation; } set { m_ShowBarcodeOnQuotation = value; } }

        private static bool m_ShowQRCodeOnQuotation = false;
        public static bool ShowQRCodeOnQuotation { get { return m_ShowQRCodeOnQuotation; } set { m_ShowQRCodeOnQuotation = value; } }

        /// <summary>
        /// Starts empty and is stored as given. ShowQRCodeOnQuotation does not check it, so that
        /// flag can be on with no value set.
        /// </summary>
        private static string m_QuotationQRCodeValue = string.Empty;
        public static string QuotationQRCodeValue { get { return m_QuotationQRCodeValue; } set { m_QuotationQRCodeValue = value; } }

        /// <summary>
        /// Property-invoice settings start here, each with its own field, apart from both the
        /// invoice and the quotation groups.
        /// </summary>
        private static bool m_ShowLogoOnPropertyInvoice = false;
        public static bool ShowLogoOnPropertyInvoice { get { return m_ShowLogoOnPropertyInvoice; } set { m_ShowLogoOnPropertyInvoice = value; } }

        private static bool m_ShowBusinessNameOnPropertyInvoice = false;
        public static bool ShowBusinessNameOnPropertyInvoice { get { return m_ShowBusinessNameOnPropertyInvoice; } set { m_ShowBusinessNameOnPropertyInvoice = value; } }

        private static bool m_ShowBusinessAddressOnPropertyInvoice = false;
        public static bool ShowBusinessAddressOnPropertyInvoice { get { return m_ShowBusinessAddressOnPropertyInvoice; } set { m_ShowBusinessAddressOnPropertyInvoice = value; } }

        private static bool m_ShowBusinessPhoneOnPropertyInvoice = false;
        public static bool ShowBusinessPhoneOnPropertyInvoice { get { return m_ShowBusinessPhoneOnPropertyInvoice; } set { m_ShowBusinessPhoneOnPropertyInvoice = value; } }

        private static bool m_ShowBusinessMobileOnPropertyInvoice = false;
        public static bool ShowBusinessMobileOnPropertyInvoice { get { return m_ShowBusinessMobileOnPropertyInvoice; } set { m_ShowBusinessMobileOnPropertyInvoice = value; } }

        /// <summary>
        /// Linked to DisplayTaxInformationOnPropertyInvoice only by name; the flag does not touch
        /// that text.
        /// </summary>
        private static bool m_ShowTaxInformationOnPropertyInvoice = false;
        public static bool ShowTaxInformationOnPropertyInvoice { get { return m_ShowTaxInformationOnPropertyInvoice; } set { m_ShowTaxInformationOnPropertyInvoice = value; } }

        private static string m_DisplayTaxInformationOnPropertyInvoice = "VAT/GST ID: 0000000000000000";
        public static string DisplayTaxInformationOnPropertyInvoice { get { return m_DisplayTaxInformationOnPropertyInvoice; } set { m_DisplayTaxInformationOnPropertyInvoice = value; } }

        private static bool m_ShowAdditionalInformationOnPropertyInvoice = false;
        public static bool ShowAdditionalInformationOnPropertyInvoice { get { return m_ShowAdditionalInformationOnPropertyInvoice; } set { m_ShowAdditionalInformationOnPropertyInvoice = value; } }

        private static string m_AdditionalInformationOnPropertyInvoice = string.Empty;
        public static string AdditionalInformationOnPropertyInvoice { get { return m_AdditionalInformationOnPropertyInvoice; } set { m_AdditionalInformationOnPropertyInvoice = value; } }

        /// <summary>
        /// The property-invoice copy of the number-on-top choice, off by default.
        /// </summary>
        private static bool m_ShowPropertyInvoiceNumberOnTopOnPropertyInvoice = false;
        public static bool ShowPropertyInvoiceNumberOnTopOnPropertyInvoice { get { return m_ShowPropertyInvoiceNumberOnTopOnPropertyInvoice; } set { m_ShowPropertyInvoiceNumberOnTopOnPropertyInvoice = value; } }

        private static bool m_ShowCurrencyOnPropertyInvoice = false;
        public static bool ShowCurrencyOnPropertyInvoice { get { return m_ShowCurrencyOnPropertyInvoice; } set { m_ShowCurrencyOnPropertyInvoice = value; } }

        private static bool m_ShowItemDiscountOnPropertyInvoice = false;
        public static bool ShowItemDiscountOnPropertyInvoice { get { return m_ShowItemDiscountOnPropertyInvoice; } set { m_ShowItemDiscountOnPropertyInvoice = value; } }

        private static bool m_ShowItemTaxOnPropertyInvoice = false;
        public static bool ShowItemTaxOnPropertyInvoice { get { return m_ShowItemTaxOnPropertyInvoice; } set { m_ShowItemTaxOnPropertyInvoice = value; } }

        /// <summary>
        /// Property invoices have their own customer-balance flag, apart from
        /// ShowCustomerBalanceOnInvoice and ShowCustomerBalanceOnRestuInvoice.
        /// </summary>
        private static bool m_ShowCustomerBalanceOnPropertyInvoice = false;
        public static bool ShowCustomerBalanceOnPropertyInvoice { get { return m_ShowCustomerBalanceOnPropertyInvoice; } set { m_ShowCustomerBalanceOnPropertyInvoice = value; } }

        private static bool m_ShowCurrencySymbolOnPropertyInvoice = false;
        public static bool ShowCurrencySymbolOnPropertyInvoice { get { return m_ShowCurrencySymbolOnPropertyInvoice; } set { m_ShowCurrencySymbolOnPropertyInvoice = value; } }

        private static bool m_ShowTaxSlabsSummaryOnPropertyInvoice = false;
        public static bool ShowTaxSlabsSummaryOnPropertyInvoice { get { return m_ShowTaxSlabsSummaryOnPropertyInvoice; } set { m_ShowTaxSlabsSummaryOnPropertyInvoice = value; } }

        private static bool m_ShowCustomerAccountOnPropertyInvoice = false;
        public static bool ShowCustomerAccountOnPropertyInvoice { get { return m_ShowCustomerAccountOnPropertyInvoice; } set { m_ShowCustomerAccountOnPropertyInvoice = value; } }

        private static bool m_ShowCustomerMobileOnPropertyInvoice = false;
        public static bool ShowCustomerMobileOnPropertyInvoice { get { return m_ShowCustomerMobileOnPropertyInvoice; } set { m_ShowCustomerMobileOnPropertyInvoice = value; } }

        private static bool m_ShowCustomerAddressOnPropertyInvoice = false;
        public static bool ShowCustomerAddressOnPropertyInvoice { get { return m_ShowCustomerAddressOnPropertyInvoice; } set { m_ShowCustomerAddressOnPropertyInvoice = value; } }

        private static bool m_ShowPropertyInvoiceCommentsOnPropertyInvoice = false;
        public static bool ShowPropertyInvoiceCommentsOnPropertyInvoice { get { return m_ShowPropertyInvoiceCommentsOnPropertyInvoice; } set { m_ShowPropertyInvoiceCommentsOnPropertyInvoice = value; } }

        private static bool m_ShowBarcodeOnPropertyInvoice = false;
        public static bool ShowBarcodeOnPropertyInvoice { get { return m_ShowBarcodeOnPropertyInvoice; } set { m_ShowBarcodeOnPropertyInvoice = value; } }

        /// <summary>
        /// Off by default. PropertyInvoiceQRCodeValue below is a separate empty string, and this
        /// flag does not check it.
        /// </summary>
        private static bool m_ShowQRCodeOnPropertyInvoice = false;
        public static bool ShowQRCodeOnPropertyInvoice { get { return m_ShowQRCodeOnPropertyInvoice; } set { m_ShowQRCodeOnPropertyInvoice = value; } }

        private static string m_PropertyInvoiceQRCodeValue = string.Empty;
        public static string PropertyInvoiceQRCodeValue { get { return m_PropertyInvoiceQRCodeValue; } set { m_PropertyInvoiceQRCodeValue = value; } }

        /// <summary>
        /// The Restu settings mix plural RestuInvoices and singular RestuInvoice forms in their
        /// names, so each member has to be referenced exactly as declared.
        /// </summary>
        private static bool m_ShowLogoOnRestuInvoices = false;
        public static bool ShowLogoOnRestuInvoices { get { return m_ShowLogoOnRestuInvoices; } set { m_ShowLogoOnRestuInvoices = value; } }

        private static bool m_ShowBusinessNameOnRestuInvoices = false;
        public static bool ShowBusinessNameOnRestuInvoices { get { return m_ShowBusinessNameOnRestuInvoices; } set { m_ShowBusinessNameOnRestuInvoices = value; } }

        private static bool m_ShowBusinessAddressOnRestuInvoices = false;
        public static bool ShowBusinessAddressOnRestuInvoices { get { return m_ShowBusinessAddressOnRestuInvoices; } set { m_ShowBusinessAddressOnRestuInvoices = value; } }

        private static bool m_ShowBusinessPhoneOnRestuInvoices = false;
        public static bool ShowBusinessPhoneOnRestuInvoices { get { return m_ShowBusinessPhoneOnRestuInvoices; } set { m_ShowBusinessPhoneOnRestuInvoices = value; } }

        private static bool m_ShowBusinessMobileOnRestuInvoices = false;
        public static bool ShowBusinessMobileOnRestuInvoices { get { return m_ShowBusinessMobileOnRestuInvoices; } set { m_ShowBusinessMobileOnRestuInvoices = value; } }

        private static bool m_ShowCurrencyOnRestuInvoices = false;
        public static bool ShowCurrencyOnRestuInvoices { get { return m_ShowCurrencyOnRestuInvoices; } set { m_ShowCurrencyOnRestuInvoices = value; } }

        /// <summary>
        /// Linked to DisplayTaxInformationOnRestuInvoices only by name; neither setter reads the
        /// other.
        /// </summary>
        private static bool m_ShowTaxInformationOnRestuInvoices = false;
        public static bool ShowTaxInformationOnRestuInvoices { get { return m_ShowTaxInformationOnRestuInvoices; } set { m_ShowTaxInformationOnRestuInvoices = value; } }

        private static string m_DisplayTaxInformationOnRestuInvoices = "VAT/GST ID: 0000000000000000";
        public static string DisplayTaxInformationOnRestuInvoices { get { return m_DisplayTaxInformationOnRestuInvoices; } set { m_DisplayTaxInformationOnRestuInvoices = value; } }

        private static bool m_ShowAdditionalInformationOnRestuInvoices = false;
        public static bool ShowAdditionalInformationOnRestuInvoices { get { return m_ShowAdditionalInformationOnRestuInvoices; } set { m_ShowAdditionalInformationOnRestuInvoices = value; } }

        private static string m_AdditionalInformationOnRestuInvoices = string.Empty;
        public static string AdditionalInformationOnRestuInvoices { get { return m_AdditionalInformationOnRestuInvoices; } set { m_AdditionalInformationOnRestuInvoices = value; } }

        private static bool m_ShowInvoiceNumberOnTopOnRestuInvoices = false;
        public static bool ShowInvoiceNumberOnTopOnRestuInvoices { get { return m_ShowInvoiceNumberOnTopOnRestuInvoices; } set { m_ShowInvoiceNumberOnTopOnRestuInvoices = value; } }

        private static bool m_ShowItemCodeOnRestuInvoice = false;
        public static bool ShowItemCodeOnRestuInvoice { get { return m_ShowItemCodeOnRestuInvoice; } set { m_ShowItemCodeOnRestuInvoice = value; } }

        private static bool m_ShowItemDiscountOnRestuInvoice = false;
        public static bool ShowItemDiscountOnRestuInvoice { get { return m_ShowItemDiscountOnRestuInvoice; } set { m_ShowItemDiscountOnRestuInvoice = value; } }

        private static bool m_ShowItemTaxOnRestuInvoice = false;
        public static bool ShowItemTaxOnRestuInvoice { get { return m_ShowItemTaxOnRestuInvoice; } set { m_ShowItemTaxOnRestuInvoice = value; } }

        private static bool m_ShowCurrencySymbolOnRestuInvoices = false;
        public static bool ShowCurrencySymbolOnRestuInvoices { get { return m_ShowCurrencySymbolOnRestuInvoices; } set { m_ShowCurrencySymbolOnRestuInvoices = value; } }

        private static bool m_ShowTaxSlabsSummaryOnRestuInvoices = false;
        public static bool ShowTaxSlabsSummaryOnRestuInvoices { get { return m_ShowTaxSlabsSummaryOnRestuInvoices; } set { m_ShowTaxSlabsSummaryOnRestuInvoices = value; } }

        /// <summary>
        /// Restu invoices have their own multiple-payment and foreign-currency flags, distinct from
        /// ShowMultiplePaymentDetails and ShowForeignCurrencies.
        /// </summary>
        private static bool m_ShowMultiplePaymentDetailsOnRestuInvoices = false;
        public static bool ShowMultiplePaymentDetailsOnRestuInvoices { get { return m_ShowMultiplePaymentDetailsOnRestuInvoices; } set { m_ShowMultiplePaymentDetailsOnRestuInvoices = value; } }

        private static bool m_ShowForeignCurrenciesOnRestuInvoices = false;
        public static bool ShowForeignCurrenciesOnRestuInvoices { get { return m_ShowForeignCurrenciesOnRestuInvoices; } set { m_ShowForeignCurrenciesOnRestuInvoices = value; } }

        /// <summary>
        /// Restu customer-detail flags are separate from the invoice and property-invoice ones, all
        /// off by default.
        /// </summary>
        private static bool m_ShowCustomerBalanceOnRestuInvoice = false;
        public static bool ShowCustomerBalanceOnRestuInvoice { get { return m_ShowCustomerBalanceOnRestuInvoice; } set { m_ShowCustomerBalanceOnRestuInvoice = value; } }

        private static bool m_ShowCustomerAccountOnRestuInvoice = false;
        public static bool ShowCustomerAccountOnRestuInvoice { get { return m_ShowCustomerAccountOnRestuInvoice; } set { m_ShowCustomerAccountOnRestuInvoice = value; } }

        private static bool m_ShowCustomerMobileOnRestuInvoice = false;
        public static bool ShowCustomerMobileOnRestuInvoice { get { return m_ShowCustomerMobileOnRestuInvoice; } set { m_ShowCustomerMobileOnRestuInvoice = value; } }

        private static bool m_ShowCustomerAddressOnRestuInvoice = false;
        public static bool ShowCustomerAddressOnRestuInvoice { get { return m_ShowCustomerAddressOnRestuInvoice; } set { m_ShowCustomerAddressOnRestuInvoice = value; } }

        private static bool m_ShowInvoiceCommentsOnRestuInvoice = false;
        public static bool ShowInvoiceCommentsOnRestuInvoice { get { return m_ShowInvoiceCommentsOnRestuInvoice; } set { m_ShowInvoiceCommentsOnRestuInvoice = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_AutoConsumeStockFromStoreRoom = false;
        public static bool AutoConsumeStockFromStoreRoom { get { return m_AutoConsumeStockFromStoreRoom; } set { m_AutoConsumeStockFromStoreRoom = value; } }

        /// <summary>
        /// Defaults to true, as does ShowStockAvailableOnSalesTerminal.
        /// </summary>
        private static bool m_ShowCustomerBalanceOnSalesTerminal = true;
        public static bool ShowCustomerBalanceOnSalesTerminal { get { return m_ShowCustomerBalanceOnSalesTerminal; } set { m_ShowCustomerBalanceOnSalesTerminal = value; } }

        /// <summary>
        /// Item and order deletion have separate supervisor-override flags, both off by default.
        /// The Restu equivalents further down are separate fields again.
        /// </summary>
        private static bool m_OnDeleteItemSupervisorOverrideRequired = false;
        public static bool OnDeleteItemSupervisorOverrideRequired { get { return m_OnDeleteItemSupervisorOverrideRequired; } set { m_OnDeleteItemSupervisorOverrideRequired = value; } }

        private static bool m_OnDeleteOrderSupervisorOverrideRequired = false;
        public static bool OnDeleteOrderSupervisorOverrideRequired { get { return m_OnDeleteOrderSupervisorOverrideRequired; } set { m_OnDeleteOrderSupervisorOverrideRequired = value; } }

        /// <summary>
        /// Off by default; the class attaches no action to it.
        /// </summary>
        private static bool m_AutoSaveInvoiceWhenFullPaymentDone = false;
        public static bool AutoSaveInvoiceWhenFullPaymentDone { get { return m_AutoSaveInvoiceWhenFullPaymentDone; } set { m_AutoSaveInvoiceWhenFullPaymentDone = value; } }

        /// <summary>
        /// The property keeps the spelling IsIvoiceSMSSendingEnabled. Within this class it does not
        /// gate the SMS fields below.
        /// </summary>
        private static bool m_IsIvoiceSMSSendingEnabled = false;
        public static bool IsIvoiceSMSSendingEnabled { get { return m_IsIvoiceSMSSendingEnabled; } set { m_IsIvoiceSMSSendingEnabled = value; } }

        /// <summary>
        /// How an invoice SMS that could not be sent is queued for head office: 0 as a PUT of
        /// SMS_Talk_Objects_URI (its SALENUMBER, CUSTOMER and MOBILENUMBER filled in), otherwise as
        /// a POST of SMS_Talk_Objects. SMS_Request_Type names the request.
        /// </summary>
        private static int m_SMSMethod = 0;
        /// <summary>
        /// Stored as a plain int with no range check.
        /// </summary>
        public static int SMSMethod { get { return m_SMSMethod; } set { m_SMSMethod = value; } }

        /// <summary>
        /// Both SMS strings start empty and are independent of SMSMethod; changing the method
        /// neither fills nor clears them.
        /// </summary>
        private static string m_SMS_Talk_Objects_URI = string.Empty;
        public static string SMS_Talk_Objects_URI { get { return m_SMS_Talk_Objects_URI; } set { m_SMS_Talk_Objects_URI = value; } }

        private static string m_SMS_Talk_Objects = string.Empty;
        public static string SMS_Talk_Objects { get { return m_SMS_Talk_Objects; } set { m_SMS_Talk_Objects = value; } }

        private static string m_SMS_Request_Type = string.Empty;
        public static string SMS_Request_Type { get { return m_SMS_Request_Type; } set { m_SMS_Request_Type = value; } }

        /// <summary>
        /// Off by default, like AllowItemVariants below; each is a separate flag.
        /// </summary>
        private static bool m_AllowDuplicateItemNames = false;
        public static bool AllowDuplicateItemNames { get { return m_AllowDuplicateItemNames; } set { m_AllowDuplicateItemNames = value; } }

        private static bool m_AllowItemVariants = false;
        public static bool AllowItemVariants { get { return m_AllowItemVariants; } set { m_AllowItemVariants = value; } }

        /// <summary>
        /// Off by default. PinCodeLength keeps its value whether this is on or off.
        /// </summary>
        private static bool m_AllowPinCodeSignIn = false;
        public static bool AllowPinCodeSignIn { get { return m_AllowPinCodeSignIn; } set { m_AllowPinCodeSignIn = value; } }

        /// <summary>
        /// Defaults to 4. Any int, including zero or negative, is stored as given.
        /// </summary>
        private static int m_PinCodeLength = 4;
        public static int PinCodeLength { get { return m_PinCodeLength; } set { m_PinCodeLength = value; } }

        /// <summary>
        /// Each sign-in method has its own flag, all off by default, so any combination can be
        /// enabled at once.
        /// </summary>
        private static bool m_AllowFaceRecognitionSignIn = false;
        public static bool AllowFaceRecognitionSignIn { get { return m_AllowFaceRecognitionSignIn; } set { m_AllowFaceRecognitionSignIn = value; } }

        private static bool m_AllowFingerPrintSignIn = false;
        public static bool AllowFingerPrintSignIn { get { return m_AllowFingerPrintSignIn; } set { m_AllowFingerPrintSignIn = value; } }

        private static bool m_AllowMageneticStripeCardSignIn = false;
        public static bool AllowMageneticStripeCardSignIn { get { return m_AllowMageneticStripeCardSignIn; } set { m_AllowMageneticStripeCardSignIn = value; } }

        /// <summary>
        /// Three separate lock triggers for the restaurant sales terminal, one per order event, all
        /// off by default. Enabling one does not affect the others here.
        /// </summary>
        private static bool m_LockRestaurantSalesTerminalWhenOrderIsPaid = false;
        public static bool LockRestaurantSalesTerminalWhenOrderIsPaid { get { return m_LockRestaurantSalesTerminalWhenOrderIsPaid; } set { m_LockRestaurantSalesTerminalWhenOrderIsPaid = value; } }

        private static bool m_LockRestaurantSalesTerminalWhenOrderPushedToKitchen = false;
        public static bool LockRestaurantSalesTerminalWhenOrderPushedToKitchen { get { return m_LockRestaurantSalesTerminalWhenOrderPushedToKitchen; } set { m_LockRestaurantSalesTerminalWhenOrderPushedToKitchen = value; } }

        private static bool m_LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver = false;
        public static bool LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver { get { return m_LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver; } set { m_LockRestaurantSalesTerminalWhenOrderPushedToPickupServeDeliver = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_KeepTableOrdersPrivateToCreators = false;
        public static bool KeepTableOrdersPrivateToCreators { get { return m_KeepTableOrdersPrivateToCreators; } set { m_KeepTableOrdersPrivateToCreators = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_OnAddingModifierAskForQuantity = false;
        public static bool OnAddingModifierAskForQuantity { get { return m_OnAddingModifierAskForQuantity; } set { m_OnAddingModifierAskForQuantity = value; } }

        private static bool m_EnableOnScreenKeyboard = false;
        public static bool EnableOnScreenKeyboard { get { return m_EnableOnScreenKeyboard; } set { m_EnableOnScreenKeyboard = value; } }

        /// <summary>
        /// The invoice QR flag and InvoiceQRCodeValue are separate. The value starts empty and is
        /// not checked when the flag is turned on.
        /// </summary>
        private static bool m_ShowQRCodeOnInvoice = false;
        public static bool ShowQRCodeOnInvoice { get { return m_ShowQRCodeOnInvoice; } set { m_ShowQRCodeOnInvoice = value; } }

        private static string m_InvoiceQRCodeValue = string.Empty;
        public static string InvoiceQRCodeValue { get { return m_InvoiceQRCodeValue; } set { m_InvoiceQRCodeValue = value; } }

        /// <summary>
        /// Defaults to true, while the quotation, property-invoice and Restu barcode flags default
        /// to false.
        /// </summary>
        private static bool m_ShowBarcodeOnInvoice = true;
        public static bool ShowBarcodeOnInvoice { get { return m_ShowBarcodeOnInvoice; } set { m_ShowBarcodeOnInvoice = value; } }

        /// <summary>
        /// Restu item deletion, item-quantity reduction and order deletion each have an override
        /// flag. These are apart from OnDeleteItemSupervisorOverrideRequired and
        /// OnDeleteOrderSupervisorOverrideRequired.
        /// </summary>
        private static bool m_OnDeleteRestuItemSupervisorOverrideRequired = false;
        public static bool OnDeleteRestuItemSupervisorOverrideRequired { get { return m_OnDeleteRestuItemSupervisorOverrideRequired; } set { m_OnDeleteRestuItemSupervisorOverrideRequired = value; } }

        private static bool m_OnReduceRestuItemQuantitySupervisorOverrideRequired = false;
        public static bool OnReduceRestuItemQuantitySupervisorOverrideRequired { get { return m_OnReduceRestuItemQuantitySupervisorOverrideRequired; } set { m_OnReduceRestuItemQuantitySupervisorOverrideRequired = value; } }

        private static bool m_OnDeleteRestuOrderSupervisorOverrideRequired = false;
        public static bool OnDeleteRestuOrderSupervisorOverrideRequired { get { return m_OnDeleteRestuOrderSupervisorOverrideRequired; } set { m_OnDeleteRestuOrderSupervisorOverrideRequired = value; } }

        /// <summary>
        /// Off by default. RestuInvoiceQRCodeValue below starts empty and is independent of it.
        /// </summary>
        private static bool m_ShowQRCodeOnRestuInvoice = false;
        public static bool ShowQRCodeOnRestuInvoice { get { return m_ShowQRCodeOnRestuInvoice; } set { m_ShowQRCodeOnRestuInvoice = value; } }

        private static string m_RestuInvoiceQRCodeValue = string.Empty;
        public static string RestuInvoiceQRCodeValue { get { return m_RestuInvoiceQRCodeValue; } set { m_RestuInvoiceQRCodeValue = value; } }

        private static bool m_ShowBarcodeOnRestuInvoice = false;
        public static bool ShowBarcodeOnRestuInvoice { get { return m_ShowBarcodeOnRestuInvoice; } set { m_ShowBarcodeOnRestuInvoice = value; } }

        /// <summary>
        /// The property name keeps the spelling EnableRetaurantMenuSecurity; off by default.
        /// </summary>
        private static bool m_EnableRetaurantMenuSecurity = false;
        public static bool EnableRetaurantMenuSecurity { get { return m_EnableRetaurantMenuSecurity; } set { m_EnableRetaurantMenuSecurity = value; } }

        /// <summary>
        /// Parsed from HTML hex notation once, when the static fields initialize.
        /// System.Drawing.Color is a struct, so the getter hands out a copy, and only assigning a
        /// new value changes what other readers see.
        /// </summary>
        private static System.Drawing.Color m_RestuOrderWarningColor = System.Drawing.ColorTranslator.FromHtml("#FBBC05");
        public static System.Drawing.Color RestuOrderWarningColor { get { return m_RestuOrderWarningColor; } set { m_RestuOrderWarningColor = value; } }


        /// <summary>
        /// Defaults to 5, below the danger default of 10. The setters do not check that the warning
        /// value stays below the danger value.
        /// </summary>
        private static int m_RestuOrderWarningMinutes = 5;
        public static int RestuOrderWarningMinutes { get { return m_RestuOrderWarningMinutes; } set { m_RestuOrderWarningMinutes = value; } }

        /// <summary>
        /// Parsed the same way as the warning colour and replaced only by assignment.
        /// </summary>
        private static System.Drawing.Color m_RestuOrderDangerColor = System.Drawing.ColorTranslator.FromHtml("#EA4335");
        public static System.Drawing.Color RestuOrderDangerColor { get { return m_RestuOrderDangerColor; } set { m_RestuOrderDangerColor = value; } }

        /// <summary>
        /// A third colour, with no minutes value of its own in this class.
        /// </summary>
        private static System.Drawing.Color m_RestuOrderRestoredColor = System.Drawing.ColorTranslator.FromHtml("#565656");
        public static System.Drawing.Color RestuOrderRestoredColor { get { return m_RestuOrderRestoredColor; } set { m_RestuOrderRestoredColor = value; } }

        /// <summary>
        /// Defaults to 10; any int is accepted, including one at or below RestuOrderWarningMinutes.
        /// </summary>
        private static int m_RestuOrderDangerMinutes = 10;
        public static int RestuOrderDangerMinutes { get { return m_RestuOrderDangerMinutes; } set { m_RestuOrderDangerMinutes = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_WholeSalerModeEnabled = false;
        public static bool WholeSalerModeEnabled { get { return m_WholeSalerModeEnabled; } set { m_WholeSalerModeEnabled = value; } }


        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_SaleOrderReferenceNumberEnabled = false;
        public static bool SaleOrderReferenceNumberEnabled { get { return m_SaleOrderReferenceNumberEnabled; } set { m_SaleOrderReferenceNumberEnabled = value; } }

        /// <summary>
        /// The three sound paths start empty. Nothing here checks that a file exists when a path is
        /// assigned.
        /// </summary>
        private static string m_RestuNewOrderSoundPath = string.Empty;
        public static string RestuNewOrderSoundPath { get { return m_RestuNewOrderSoundPath; } set { m_RestuNewOrderSoundPath = value; } }

        private static string m_RestuWarningSoundPath = string.Empty;
        public static string RestuWarningSoundPath { get { return m_RestuWarningSoundPath; } set { m_RestuWarningSoundPath = value; } }

        private static string m_RestuDangerSoundPath = string.Empty;
        public static string RestuDangerSoundPath { get { return m_RestuDangerSoundPath; } set { m_RestuDangerSoundPath = value; } }

        /// <summary>
        /// Off by default; separate from the deletion override flags above.
        /// </summary>
        private static bool m_OnCreditSaleSupervisorOverrideRequired = false;
        public static bool OnCreditSaleSupervisorOverrideRequired { get { return m_OnCreditSaleSupervisorOverrideRequired; } set { m_OnCreditSaleSupervisorOverrideRequired = value; } }

        /// <summary>
        /// Defaults to true, like RestaurantSalesFeatureEnabled.
        /// </summary>
        private static bool m_PropertyManagementFeatureEnabled = true;
        public static bool PropertyManagementFeatureEnabled { get { return m_PropertyManagementFeatureEnabled; } set { m_PropertyManagementFeatureEnabled = value; } }

        /// <summary>
        /// Both product-listing flags, this one and ShowNonStockItems, default to true.
        /// </summary>
        private static bool m_ShowProducts = true;
        public static bool ShowProducts { get { return m_ShowProducts; } set { m_ShowProducts = value; } }

        private static bool m_ShowNonStockItems = true;
        public static bool ShowNonStockItems { get { return m_ShowNonStockItems; } set { m_ShowNonStockItems = value; } }

        /// <summary>
        /// The public name LinkedItemDeptSecCatSubCat differs from its backing field
        /// m_ItemDeptSecCatSubCat; use the property name when searching for callers.
        /// </summary>
        private static bool m_ItemDeptSecCatSubCat = false;
        public static bool LinkedItemDeptSecCatSubCat { get { return m_ItemDeptSecCatSubCat; } set { m_ItemDeptSecCatSubCat = value; } }       

        /// <summary>
        /// The item and supplier prefixes start empty, and any string, including null, is stored as
        /// given.
        /// </summary>
        private static string m_ItemInternalCodePrefix = string.Empty;
        public static string ItemInternalCodePrefix { get { return m_ItemInternalCodePrefix; } set { m_ItemInternalCodePrefix = value; } }

        private static string m_SupplierAccountNumberPrefix = string.Empty;
        public static string SupplierAccountNumberPrefix { get { return m_SupplierAccountNumberPrefix; } set { m_SupplierAccountNumberPrefix = value; } }

        private static bool m_ShowStockAvailableOnSalesTerminal = true;
        public static bool ShowStockAvailableOnSalesTerminal { get { return m_ShowStockAvailableOnSalesTerminal; } set { m_ShowStockAvailableOnSalesTerminal = value; } }

        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_SupplierSpecificItemListEnabled = false;
        public static bool SupplierSpecificItemListEnabled { get { return m_SupplierSpecificItemListEnabled; } set { m_SupplierSpecificItemListEnabled = value; } }


        /// <summary>
        /// Stores only the on/off choice. The mail fields in the next region hold the connection
        /// values and are not checked against this flag here.
        /// </summary>
        private static bool m_EmailInvoice = false;
        public static bool EmailInvoice { get { return m_EmailInvoice; } set { m_EmailInvoice = value; } }



        #region SystemSettings.s=MailServerSettings

        /// <summary>
        /// The mail server fields start empty, with the port at -1. Nothing here records whether
        /// they have been set, so a reader can only compare against these starting values.
        /// </summary>
        private static string m_MailServer = "";
        public static string MailServer { get { return m_MailServer; } set { m_MailServer = value; } }

        /// <summary>
        /// The default of -1 lies outside the 0 to 65535 range of TCP port numbers. The setter
        /// takes any int.
        /// </summary>
        private static int m_MailServerPort = -1;
        public static int MailServerPort { get { return m_MailServerPort; } set { m_MailServerPort = value; } }

        private static string m_MailFrom = "";
        public static string MailFrom { get { return m_MailFrom; } set { m_MailFrom = value; } }

        private static string m_MailServerUser = "";
        public static string MailServerUser { get { return m_MailServerUser; } set { m_MailServerUser = value; } }

        /// <summary>
        /// Held as a plain string in a static field for the life of the process, and readable by
        /// any code through the public getter.
        /// </summary>
        private static string m_MailServerPwd = "";
        public static string MailServerPwd { get { return m_MailServerPwd; } set { m_MailServerPwd = value; } }

        /// <summary>
        /// Off by default; stored independently of MailServerPort.
        /// </summary>
        private static bool m_MailServerUseSSL = false;
        public static bool MailServerUseSSL { get { return m_MailServerUseSSL; } set { m_MailServerUseSSL = value; } }

        #endregion

        /// <summary>
        /// A global switch. The per-document foreign-currency display flags are separate fields and
        /// are not gated by it here.
        /// </summary>
        private static bool m_EnableForeignCurrencies = false;
        public static bool EnableForeignCurrencies { get { return m_EnableForeignCurrencies; } set { m_EnableForeignCurrencies = value; } }


        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_EnableLaybySales = false;
        public static bool EnableLaybySales { get { return m_EnableLaybySales; } set { m_EnableLaybySales = value; } }


        /// <summary>
        /// The property name keeps the spelling EnableDepopsitItems; off by default.
        /// </summary>
        private static bool m_EnableDepopsitItems = false;
        public static bool EnableDepopsitItems { get { return m_EnableDepopsitItems; } set { m_EnableDepopsitItems = value; } }


        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_AllowOverSelling = false;
        public static bool AllowOverSelling { get { return m_AllowOverSelling; } set { m_AllowOverSelling = value; } }


        /// <summary>
        /// Off by default; stored only.
        /// </summary>
        private static bool m_AllowBackDatedAccountingEntries = false;
        public static bool AllowBackDatedAccountingEntries { get { return m_AllowBackDatedAccountingEntries; } set { m_AllowBackDatedAccountingEntries = value; } }


        /// <summary>
        /// Customer and supplier credit-limit checks are toggled by separate flags, both off by
        /// default.
        /// </summary>
        private static bool m_EnableCustomerCreditLimitValidation = false;
        public static bool EnableCustomerCreditLimitValidation { get { return m_EnableCustomerCreditLimitValidation; } set { m_EnableCustomerCreditLimitValidation = value; } }

        private static bool m_EnableSupplierCreditLimitValidation = false;
        public static bool EnableSupplierCreditLimitValidation { get { return m_EnableSupplierCreditLimitValidation; } set { m_EnableSupplierCreditLimitValidation = value; } }

        /// <summary>
        /// Switch for the loyalty region below. The numeric settings keep their values whether this
        /// is on or off.
        /// </summary>
        private static bool m_LoyaltyProgramFeatureEnabled = false;
        public static bool LoyaltyProgramFeatureEnabled { get { return m_LoyaltyProgramFeatureEnabled; } set { m_LoyaltyProgramFeatureEnabled = value; } }

        #region LoyaltyProgramSettings

        /// <summary>
        /// All loyalty values are decimal, so fractional points and amounts are held exactly in
        /// base 10. The reward starts at zero points.
        /// </summary>
        private static decimal m_RewardLoyaltyPoints = 0.0M;
        public static decimal RewardLoyaltyPoints { get { return m_RewardLoyaltyPoints; } set { m_RewardLoyaltyPoints = value; } }

        /// <summary>
        /// Defaults to 1.0, the only loyalty value that does not start at zero.
        /// </summary>
        private static decimal m_ForEveryAmountSpent = 1.0M;
        public static decimal ForEveryAmountSpent { get { return m_ForEveryAmountSpent; } set { m_ForEveryAmountSpent = value; } }

        /// <summary>
        /// Exposed as ConvertRewardNumberOfPoints, although the field is m_ConvertRewardPoints.
        /// </summary>
        private static decimal m_ConvertRewardPoints = 0.0M;
        public static decimal ConvertRewardNumberOfPoints { get { return m_ConvertRewardPoints; } set { m_ConvertRewardPoints = value; } }

        /// <summary>
        /// Starts at zero and is stored apart from the point count above.
        /// </summary>
        private static decimal m_ConvertRewardPointsToAmount = 0.0M;
        public static decimal ConvertRewardPointsToAmount { get { return m_ConvertRewardPointsToAmount; } set { m_ConvertRewardPointsToAmount = value; } }

        /// <summary>
        /// Stored independently of ConvertRewardNumberOfPoints and ConvertRewardPointsToAmount; no
        /// member here computes any of the three from the others.
        /// </summary>
        private static decimal m_ConversionRatePerPoint = 0.0M;
        public static decimal ConversionRatePerPoint { get { return m_ConversionRatePerPoint; } set { m_ConversionRatePerPoint = value; } }

        #endregion

        /// <summary>
        /// Defaults to false. Nothing in this class reads it together with IsEndOfDayCompleted.
        /// </summary>
        private static bool m_DoNotAllowSalesAfterUserCompletedEndOfDay = false;
        public static bool DoNotAllowSalesAfterUserCompletedEndOfDay { get { return m_DoNotAllowSalesAfterUserCompletedEndOfDay; } set { m_DoNotAllowSalesAfterUserCompletedEndOfDay = value; } }

        #endregion

        /// <summary>
        /// Marks start of day as done. It does not touch the cancellation flag, StartEndOfDayDate
        /// or StartEndOfDayId, and calling it again changes nothing.
        /// </summary>
        public static void SetStartOfDayCompleted()
        {
            m_IsStartOfDayCompleted = true;
        }

        /// <summary>
        /// Sets only the cancellation flag and leaves the completed flag as it was. A cancel
        /// followed by SetStartOfDayCompleted leaves both true.
        /// </summary>
        public static void SetIsStartOfDayCancelledByUser()
        {
            m_IsStartOfDayCancelledByUser = true;
        }

        /// <summary>
        /// Clears both start-of-day flags together; this is the only way to clear the cancellation.
        /// End-of-day state is left alone, so resetting a whole day also needs
        /// ReSetEndOfDayCompleted.
        /// </summary>
        public static void ReSetStartOfDayCompleted()
        {
            m_IsStartOfDayCancelledByUser = false;
            m_IsStartOfDayCompleted = false;
            
        }

        /// <summary>
        /// Sets only the end-of-day flag; repeated calls have no further effect, and start-of-day
        /// state is left unchanged.
        /// </summary>
        public static void SetEndOfDayCompleted()
        {
            m_IsEndOfDayCompleted = true;
        }

        /// <summary>
        /// Clears only the end-of-day flag. The start-of-day flags and StartEndOfDayDate keep their
        /// values.
        /// </summary>
        public static void ReSetEndOfDayCompleted()
        {
            m_IsEndOfDayCompleted = false;
        }

        /// <summary>
        /// When set, the restaurant terminal asks for a sign-in again after every paid bill.
        /// </summary>
        private static bool m_AskBackOfficePasswordEverytimeBillIsPaid = false;
        /// <summary>
        /// Defaults to false; this class only stores it.
        /// </summary>
        public static bool AskBackOfficePasswordEverytimeBillIsPaid { get { return m_AskBackOfficePasswordEverytimeBillIsPaid; } set { m_AskBackOfficePasswordEverytimeBillIsPaid = value; } }
    }
}
