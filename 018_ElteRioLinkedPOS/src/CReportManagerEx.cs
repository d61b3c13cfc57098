/*
 * Holds the point-of-sale's shared report state in static fields: the country, logo and business
 * address taken from the license, the scaling factors for each kind of document, and the retail
 * and restaurant department maps with the printer settings of each department. The two
 * department-map setters store the caller's maps and build a printer-settings dictionary keyed by
 * department name, filling any blank values from application config. The report builders load a
 * FastReport template from the Reports folder under the working directory and register the
 * caller's table in a DataSet. They then call SetReportHeaderOptions to push locale, currency,
 * license and logo settings, set localized captions, and hand the report to PrintOrPreviewReport.
 * The lazy caches fill on first successful read and are not refreshed here.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        #region Class Level Variables
        /// <summary>
        /// Filled on the first read of Country and never cleared in this class, so a later change
        /// to the license country is not picked up.
        /// </summary>
        static ICountry m_Country = null;
        static Dictionary<string, string> m_LicenseEx = new Dictionary<string, string>();
        #endregion
        #region Properties
        //Provides a convenient and fast access to the current country
        public static ICountry Country
        {
            get
            {
                // The factory runs only while the cache is null, so if it returns null it is
                // called again on the next read.
                if (m_Country == null)
                {
                    m_Country = CCountryFactory.GetCountry(CLicenseInfo.INSTANCE.CountryISO);
                }
                return m_Country;
            }
        }
        #endregion

        public static string ReportsDirectory
        {
            // Built from Environment.CurrentDirectory on every read, so it follows the process
            // working directory at call time, not the executable folder. The relative template
            // paths in the report builders below resolve against the same directory.
            get { return Path.Combine(Environment.CurrentDirectory, "Reports"); }
        }

        //Returns the InvoiceScalingFactor.
        static float m_InvoiceScalingFactor;
        /// <summary>
        /// Each scaling factor is a plain static float that reads as 0 until its setter runs. No
        /// range check is made here, so whatever value is passed in is returned unchanged.
        /// </summary>
        public static float InvoiceScalingFactor
        {
            get { return m_InvoiceScalingFactor; }
        }
        //Sets the InvoiceScalingFactor to the specified value.
        public static void SetInvoiceScalingFactor(float _InvoiceScalingFactor)
        {
            m_InvoiceScalingFactor = _InvoiceScalingFactor;
        }

        //Returns the InvoiceSecondCopyScalingFactor.
        static float m_InvoiceSecondCopyScalingFactor;
        public static float InvoiceSecondCopyScalingFactor
        {
            get { return m_InvoiceSecondCopyScalingFactor; }
        }
        //Sets the InvoiceSecondCopyScalingFactor to the specified value.
        public static void SetInvoiceSecondCopyScalingFactor(float _InvoiceSecondCopyScalingFactor)
        {
            m_InvoiceSecondCopyScalingFactor = _InvoiceSecondCopyScalingFactor;
        }

        //Returns the QuotationScalingFactor.
        static float m_QuotationScalingFactor;
        public static float QuotationScalingFactor
        {
            get { return m_QuotationScalingFactor; }
        }
        //Sets the QuotationScalingFactor to the specified value.
        public static void SetQuotationScalingFactor(float _QuotationScalingFactor)
        {
            m_QuotationScalingFactor = _QuotationScalingFactor;
        }

        //Returns the PropertyScalingFactor.
        static float m_PropertyScalingFactor;
        public static float PropertyScalingFactor
        {
            get { return m_PropertyScalingFactor; }
        }
        //Sets the PropertyScalingFactor to the specified value.
        public static void SetPropertyInvoiceScalingFactor(float _PropertyScalingFactor)
        {
            // SetPropertyInvoiceScalingFactor writes m_PropertyScalingFactor, the field that
            // PropertyScalingFactor reads back.
            m_PropertyScalingFactor = _PropertyScalingFactor;
        }

        //Returns the ReportScalingFactor.
        static float m_ReportScalingFactor;
        public static float ReportScalingFactor
        {
            get { return m_ReportScalingFactor; }
        }
        //Sets the ReportScalingFactor to the specified value.
        public static void SetReportScalingFactor(float _ReportScalingFactor)
        {
            m_ReportScalingFactor = _ReportScalingFactor;
        }

        //Returns the RestaurantInvoiceScalingFactor.
        static float m_RestaurantInvoiceScalingFactor;
        public static float RestaurantInvoiceScalingFactor
        {
            get { return m_RestaurantInvoiceScalingFactor; }
        }
        //Sets the RestaurantInvoiceScalingFactor to the specified value.
        public static void SetRestaurantInvoiceScalingFactor(float _RestaurantInvoiceScalingFactor)
        {
            m_RestaurantInvoiceScalingFactor = _RestaurantInvoiceScalingFactor;
        }

        //Returns the KOTScalingFactor.
        static float m_KOTScalingFactor;
        public static float KOTScalingFactor
        {
            get { return m_KOTScalingFactor; }
        }
        //Sets the KOTScalingFactor to the specified value.
        public static void SetKOTScalingFactor(float _KOTScalingFactor)
        {
            m_KOTScalingFactor = _KOTScalingFactor;
        }

        /// <summary>
        /// Cached logo image. It stays null while the license carries no logo bytes.
        /// </summary>
        private static Image m_Logo = null;
        public static Image Logo
        {
            get
            {
                if (m_Logo == null)
                {
                    byte[] LogoBytes = CLicenseInfo.INSTANCE.Logo;
                    // Null or empty license bytes leave m_Logo null, so the license is checked
                    // again on each access and callers may receive a null image.
                    if (LogoBytes != null && LogoBytes.Length > 0)
                    {
                        // The bundled logo resource is passed alongside the license bytes. Once a
                        // non-null image is cached it is reused for the rest of the process.
                        m_Logo = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                    }
                }
                return m_Logo;
            }
        }

        private static string m_BusinessAddress = null;
        private static string BusinessAddress
        {
            get
            {
                // The joined address is cached only once it is non-blank. If all three license
                // fields are blank, it stays null and the join is retried on every read.
                if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                {
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Address))
                    {
                        m_BusinessAddress = CLicenseInfo.INSTANCE.Address;
                    }

                    // Parts are joined with ", " and blank parts are skipped. For example, Address
                    // "12 Main St", a blank City and StateOrProvince "Ontario" give "12 Main St,
                    // Ontario". A City alone gives just the city, with no leading comma.
                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.City))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                        {
                            m_BusinessAddress = CLicenseInfo.INSTANCE.City;
                        }
                        else
                        {
                            m_BusinessAddress += ", " + CLicenseInfo.INSTANCE.City;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.StateOrProvince))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                        {
                            m_BusinessAddress = CLicenseInfo.INSTANCE.StateOrProvince;
                        }
                        else
                        {
                            m_BusinessAddress += ", " + CLicenseInfo.INSTANCE.StateOrProvince;
                        }
                    }
                }
                return m_BusinessAddress;
            }
        }
        /// <summary>
        /// Names of the report objects that make up the invoice title block in the first language.
        /// The ...2 and ...3 arrays below list the same seven slots for a second and third
        /// language.
        /// </summary>
        public static readonly string[] InvoiceTitleObjects = new[] {"lblHeading", "lblHeading2", "lblLocationName", "lblLocationAddress", "lblLocationPhone",
                                                                     "lblGSTNumber", "lblInvoiceNInvoiceNumber"};


        /// <summary>
        /// The linked-object dictionaries start empty here. readonly fixes only the reference, so
        /// entries can still be added or changed through these public fields.
        /// </summary>
        public static readonly Dictionary<string, string[]> InvoiceTitleLinkedObjects = new Dictionary<string, string[]>();

        public static readonly string[] InvoiceTitleObjects2 = new[] {"txtLang2Heading", "txtLang2Heading2", "txtLang2LocationName", "txtLang2LocationAddress", 
                                                                       "txtLang2LocationPhone", "txtLang2GSTNumber", "txtLang2InvoiceNInvoiceNumber"};

        public static readonly Dictionary<string, string[]> InvoiceTitleLinkedObjects2 = new Dictionary<string, string[]>();

        public static readonly string[] InvoiceTitleObjects3 = new[] {"txtLang3Heading", "txtLang3Heading2", "txtLang3LocationName", "txtLang3LocationAddress",
                                                                      "txtLang3LocationPhone", "txtLang3GSTNumber", "txtLang3InvoiceNInvoiceNumber"};

        public static readonly Dictionary<string, string[]> InvoiceTitleLinkedObjects3 = new Dictionary<string, string[]>();
        /// <summary>
        /// These are the same names that SetReportHeaderOptions uses as parameter names for the
        /// printed-on caption and value.
        /// </summary>
        public static readonly string[] InvoiceSummaryObjects = new[] {"lblPrintedOn", "valPrintedOn" };
        public static readonly Dictionary<string, string[]> InvoiceSummaryLinkedObjects = new Dictionary<string, string[]>();

        /// <summary>
        /// The department maps stay null until a department-map setter stores the caller's
        /// dictionaries by reference.
        /// </summary>
        static Dictionary<int, VMItemDepartments> m_RetailDepartmentsMap = null;
        static Dictionary<string, VMItemDepartments> m_RetailDepartmentItemsMap = null;
        /// <summary>
        /// Keyed by department name, not by id. Entries are overwritten but never removed. Settings
        /// from an earlier call therefore survive when a department is missing from a later map,
        /// and departments sharing a name share one entry, with the last one processed winning.
        /// </summary>
        static Dictionary<string, CRetailDepartmentPrinterSettings> m_RetailDepartmentPrinterSettings = new Dictionary<string, CRetailDepartmentPrinterSettings>();

        static Dictionary<int, VMRestuDepartments> m_RestuDepartmentsMap = null;
        static Dictionary<string, VMRestuDepartments> m_RestuDepartmentItemsMap = null;
        static Dictionary<string, CRestuDepartmentPrinterSettings> m_RestuDepartmentPrinterSettings = new Dictionary<string, CRestuDepartmentPrinterSettings>();

        //Provides read-only access to the RetailDepartmentsMap.
        //Maps a department Id to a department.
        public static Dictionary<int, VMItemDepartments> RetailDepartmentsMap { get { return m_RetailDepartmentsMap; } }

        //Provides read-only access to the RetailDepartmentItemsMap.
        //Maps an itemcode to the department it belongs to.
        public static Dictionary<string, VMItemDepartments> RetailDepartmentItemsMap { get { return m_RetailDepartmentItemsMap; } }

        //Maps the department name to department printer settings.
        public static Dictionary<string, CRetailDepartmentPrinterSettings> RetailDepartmentPrinterSettings
        {
            get { return m_RetailDepartmentPrinterSettings; }
        }

        //Provides read-only access to the RestaurantDepartmentMap.
        public static Dictionary<int, VMRestuDepartments> RestuDepartmentsMap { get { return m_RestuDepartmentsMap; } }

        //Provides read-only access to the RestaurantDepartmentItemsMap.
        public static Dictionary<string, VMRestuDepartments> RestuDepartmentItemsMap { get { return m_RestuDepartmentItemsMap; } }

        public static Dictionary<string, CRestuDepartmentPrinterSettings> RestuDepartmentPrinterSettings
        {
            get { return m_RestuDepartmentPrinterSettings; }
        }

        //Sets the class level RetailDepartmentMap variables to the provided values.
        public static void SetRetailDepartmentMap(Dictionary<int, VMItemDepartments> _RetailDepartmentsMap, Dictionary<string, VMItemDepartments> _RetailDepartmentItemsMap)
        {
            // Passed to ToDecimal as the fallback when the configured invoice scaling factor is
            // converted for departments without their own printer.
            const Decimal FALLBACK_SCALING_FACTOR = 100;
            // The caller's dictionaries are stored as given, null included. A null or empty
            // department map skips all printer-settings work and leaves the existing settings
            // dictionary as it was.
            m_RetailDepartmentsMap = _RetailDepartmentsMap;
            m_RetailDepartmentItemsMap = _RetailDepartmentItemsMap;

            if (_RetailDepartmentsMap?.Count > 0)
            {
                CLoggingHelper.INSTANCE.Write("Found " + _RetailDepartmentsMap.Count + " Department Printers Settings.");
                var dpt = default(VMItemDepartments);
                var printerSettings = default(CRetailDepartmentPrinterSettings);

                foreach (int idx in _RetailDepartmentsMap.Keys)
                {
                    dpt = _RetailDepartmentsMap[idx];
                    // A null name is replaced with "" on the caller's own department object,
                    // because a Dictionary key cannot be null. All unnamed departments then share
                    // the "" entry.
                    dpt.DepartmentName = dpt.DepartmentName ?? "";
                    CLoggingHelper.INSTANCE.Write("Reading setting for [" + dpt.DepartmentName + "] department.");
                    // Each department starts from a fresh default settings object, so the gap
                    // filling below always has an entry to fill even when there is no JSON.
                    m_RetailDepartmentPrinterSettings[dpt.DepartmentName] = new CRetailDepartmentPrinterSettings();

                    if (!string.IsNullOrWhiteSpace(dpt.DepartmentSettings))
                    {
                        CLoggingHelper.INSTANCE.Write("Before deserializing department [" + dpt.DepartmentName + "] printer settings [" + dpt.DepartmentSettings + "]");

                        try
                        {
                            // The settings JSON is first read as an array with one entry per sales
                            // desk. The entry whose SalesDeskId equals CAppConfig.SalesDeskId
                            // replaces the default. An empty array or no matching desk leaves the
                            // default from above in place.
                            var settingsDpt =
                                JsonConvert.DeserializeObject<List<CRetailDepartmentPrinterSettings>>(dpt.DepartmentSettings);

                            if (settingsDpt?.Count > 0)
                            {
                                CRetailDepartmentPrinterSettings deptSettings =
                                    settingsDpt.FirstOrDefault(dpt_ => dpt_.SalesDeskId == CAppConfig.SalesDeskId);

                                if (deptSettings != null)
                                {
                                    m_RetailDepartmentPrinterSettings[dpt.DepartmentName] = deptSettings;
                                }
                            }
                        }
                        catch
                        {
                            // Any exception from the array parse, for instance when the JSON is a
                            // single object rather than an array, leads to reading it as one
                            // settings object instead. This second parse has no catch, so an
                            // exception from it leaves the method and later departments are not
                            // processed.
                            m_RetailDepartmentPrinterSettings[dpt.DepartmentName] =
                                JsonConvert.DeserializeObject<CRetailDepartmentPrinterSettings>(dpt.DepartmentSettings);
                        }

                        CLoggingHelper.INSTANCE.Write("After deserializing department [" + dpt.DepartmentName + "] printer settings [" + m_RetailDepartmentPrinterSettings[dpt.DepartmentName] + "].");
                    }

                    // printerSettings refers to the object held in the dictionary, so the defaults
                    // filled in below change the stored entry directly.
                    printerSettings = m_RetailDepartmentPrinterSettings[dpt.DepartmentName];

                    if (string.IsNullOrWhiteSpace(printerSettings.PrinterName))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RetailDepartmentName + "] Printer Name is empty. Assigning InvoicePrinterName = " + CAppConfig.InvoicePrinterName);
                        // A blank printer name brings in the invoice printer and also replaces
                        // ScalePrint with the configured invoice scaling factor. A department that
                        // names its own printer keeps its own ScalePrint.
                        printerSettings.PrinterName = CAppConfig.InvoicePrinterName;
                        printerSettings.ScalePrint = CTypeHelper.ToDecimal(CAppConfig.InvoiceScalingFactor, FALLBACK_SCALING_FACTOR).Value;
                    }

                    if (string.IsNullOrWhiteSpace(printerSettings.PaperSize))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RetailDepartmentName + "] PaperSize is empty. Assignging InvoicePrintingPaperSize = " + CAppConfig.InvoicePrintingPaperSize);
                        printerSettings.PaperSize = CAppConfig.InvoicePrintingPaperSize;
                    }

                    if (string.IsNullOrWhiteSpace(printerSettings.PrintSize))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RetailDepartmentName + "] PrintSize is empty. Assignging InvoicePrintingSize = " + CAppConfig.InvoicePrintingSize);
                        // A blank PrintSize takes the configured invoice print size, which is not
                        // checked for "Inch".
                        printerSettings.PrintSize = CAppConfig.InvoicePrintingSize;
                    }
                    else if (!printerSettings.PrintSize.Contains("Inch"))
                    {
                        // A non-blank PrintSize is kept only if it contains "Inch", matched
                        // case-sensitively. "3 Inch" stays, while "80mm" or "3 inch" become "".
                        printerSettings.PrintSize = "";
                    }
                }
            }
        }

        //Sets the class level RestaurantDepartmentMap variables to the provided values.
        public static void SetRestuDepartmentMap(Dictionary<int, VMRestuDepartments> _RestuDepartmentsMap, Dictionary<string, VMRestuDepartments> _RestuDepartmentItemsMap)
        {
            // Same steps as SetRetailDepartmentMap, applied to restaurant departments. Entries are
            // keyed by RestuDepartmentName, and gaps are filled from the restaurant invoice
            // printer, paper size, print size and scaling factor.
            const decimal FALLBACK_SCALING_FACTOR = 100;
            m_RestuDepartmentsMap = _RestuDepartmentsMap;
            m_RestuDepartmentItemsMap = _RestuDepartmentItemsMap;

            if (_RestuDepartmentsMap?.Count > 0)
            {
                CLoggingHelper.INSTANCE.Write("Found " + _RestuDepartmentsMap.Count + " Department Printers Settings.");
                var dpt = default(VMRestuDepartments);
                var printerSettings = default(CRestuDepartmentPrinterSettings);
                
                foreach (int idx in _RestuDepartmentsMap.Keys)
                {
                    dpt = _RestuDepartmentsMap[idx];
                    // Null names become "" on the caller's object, for the same Dictionary key
                    // reason as in the retail setter.
                    dpt.RestuDepartmentName = dpt.RestuDepartmentName ?? "";
                    CLoggingHelper.INSTANCE.Write("Reading setting for [" + dpt.RestuDepartmentName + "] department.");
                    m_RestuDepartmentPrinterSettings[dpt.RestuDepartmentName] = new CRestuDepartmentPrinterSettings();

                    if (!string.IsNullOrWhiteSpace(dpt.RestuDepartmentSettings))
                    {
                        CLoggingHelper.INSTANCE.Write("Before deserializing department [" + dpt.RestuDepartmentName + "] printer settings [" + dpt.RestuDepartmentSettings + "]");

                        try
                        {
                            // The per-desk array is read first. The single-object parse in the
                            // catch below has no catch of its own, so its failure stops the loop.
                            var settingsDpt =
                                JsonConvert.DeserializeObject<List<CRestuDepartmentPrinterSettings>>(dpt.RestuDepartmentSettings);

                            if (settingsDpt?.Count > 0)
                            {
                                CRestuDepartmentPrinterSettings deptSettings =
                                    settingsDpt.FirstOrDefault(dpt_ => dpt_.SalesDeskId == CAppConfig.SalesDeskId);

                                if (deptSettings != null)
                                {
                                    m_RestuDepartmentPrinterSettings[dpt.RestuDepartmentName] = deptSettings;
                                }
                            }
                        }
                        catch
                        {
                            m_RestuDepartmentPrinterSettings[dpt.RestuDepartmentName] =
                                JsonConvert.DeserializeObject<CRestuDepartmentPrinterSettings>(dpt.RestuDepartmentSettings);
                        }

                        CLoggingHelper.INSTANCE.Write("After deserializing department [" + dpt.RestuDepartmentName + "] printer settings [" + m_RestuDepartmentPrinterSettings[dpt.RestuDepartmentName] + "].");
                    }

                    printerSettings = m_RestuDepartmentPrinterSettings[dpt.RestuDepartmentName];

                    if (string.IsNullOrWhiteSpace(printerSettings.PrinterName))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RestuDepartmentName + "] Printer Name is empty. Assignging RestaurantInvoicePrinterName = " + CAppConfig.RestaurantInvoicePrinterName);
                        printerSettings.PrinterName = CAppConfig.RestaurantInvoicePrinterName;
                        // ScalePrint is replaced only when the printer name was blank, using 100
                        // as the conversion fallback.
                        printerSettings.ScalePrint = CTypeHelper.ToDecimal(CAppConfig.RestaurantInvoiceScalingFactor, FALLBACK_SCALING_FACTOR).Value;
                    }

                    if (string.IsNullOrWhiteSpace(printerSettings.PaperSize))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RestuDepartmentName + "] PaperSize is empty. Assignging RestaurantInvoicePrintingPaperSize = " + CAppConfig.RestaurantInvoicePrintingPaperSize);
                        printerSettings.PaperSize = CAppConfig.RestaurantInvoicePrintingPaperSize;
                    }

                    if (string.IsNullOrWhiteSpace(printerSettings.PrintSize))
                    {
                        CLoggingHelper.INSTANCE.Write("Department [" + printerSettings.RestuDepartmentName + "] PrintSize is empty. Assignging RestaurantInvoicePrintingSize = " + CAppConfig.RestaurantInvoicePrintingSize);
                        printerSettings.PrintSize = CAppConfig.RestaurantInvoicePrintingSize;
                    }
                    else if (!printerSettings.PrintSize.Contains("Inch"))
                    {
                        // PrintSize values without "Inch" (case-sensitive) are cleared. Blank
                        // values were filled from config above without this check.
                        printerSettings.PrintSize = "";
                    }
                }
            }
        }

        #region Report Creation and Display
        //Sets the report header parameters and the logo options.
        //Hides the logo and widens the header texts when the logo is not shown.
        private static void SetReportHeaderOptions(FastReport.Report _Report)
        {
            // A null report is ignored, so callers need not check it first.
            if (_Report == null)
            {
                return;
            }
            // Locale formats and currency are pushed as report parameters, where the template's
            // expressions can read them.
            _Report.SetParameterValue("DateFormat", CLocale.DateFormat);
            _Report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
            _Report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
            _Report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
            _Report.SetParameterValue("CurrencyISOCode", CRuntimeSettings.CurrencyISOCode);
            _Report.SetParameterValue("CurrencySymbol", CRuntimeSettings.CurrencySymbol);
            _Report.SetParameterValue("CurrencyName", CRuntimeSettings.CurrencyName);

            // Three cases are handled. An invalid license, or ShowLogoOnReports being set, puts
            // the cached Logo into the "Logo" picture object, and that image may be null.
            // Otherwise the picture is hidden and the header texts are moved into its space.
            if (!CLicenseInfo.INSTANCE.IsValid)
            {
                //An invalid license always shows the logo
                if (_Report.FindObject("Logo") is FastReport.PictureObject imgLogo)
                {
                    imgLogo.Image = Logo;
                }
            }
            else
            {
                if (CRuntimeSettings.ShowLogoOnReports)
                {
                    if (_Report.FindObject("Logo") is FastReport.PictureObject imgLogo)
                    {
                        imgLogo.Image = Logo;
                    }
                }
                else
                {
                    // FindObject results are cast with as, so objects that are absent from a
                    // template, or are of another type, come back null and are skipped.
                    var imgLogo = _Report.FindObject("Logo") as FastReport.PictureObject;
                    var lblBusinessName = _Report.FindObject("lblBusinessName") as FastReport.TextObject;
                    var lblBusinessAddress = _Report.FindObject("lblBusinessAddress") as FastReport.TextObject;
                    var lblBusinessPhone = _Report.FindObject("lblBusinessPhone") as FastReport.TextObject;
                    var lblHeading = _Report.FindObject("lblHeading") as FastReport.TextObject;
                    var lblHeading2 = _Report.FindObject("lblHeading2") as FastReport.TextObject;
                    var lblTaxInformation = _Report.FindObject("lblTaxInformation") as FastReport.TextObject;
                    var lblAdditionalInfo = _Report.FindObject("lblAdditionalInfo") as FastReport.TextObject;
                    var valOrderNumber = _Report.FindObject("valOrderNumber") as FastReport.TextObject;

                    var lblSupplierName = _Report.FindObject("lblSupplierName") as FastReport.TextObject;

                    if (imgLogo != null)
                    {
                        imgLogo.Visible = false;
                        // Each header text present is moved to the logo's left edge and widened by
                        // the logo's width. For example, with the logo at Left 10, Width 80 and
                        // lblBusinessName at Left 95, Width 300, the label becomes Left 10, Width
                        // 380. Without a Logo object nothing is moved.
                        float NewLeft = imgLogo.Left;
                        float WidthToAdd = imgLogo.Width;

                        if (lblBusinessName != null)
                        {
                            lblBusinessName.Left = NewLeft;
                            lblBusinessName.Width = lblBusinessName.Width + WidthToAdd;
                        }

                        if (lblBusinessAddress != null)
                        {
                            lblBusinessAddress.Left = NewLeft;
                            lblBusinessAddress.Width = lblBusinessAddress.Width + WidthToAdd;
                        }

                        if (lblBusinessPhone != null)
                        {
                            lblBusinessPhone.Left = NewLeft;
                            lblBusinessPhone.Width = lblBusinessPhone.Width + WidthToAdd;
                        }

                        if (lblHeading != null)
                        {
                            lblHeading.Left = NewLeft;
                            lblHeading.Width = lblHeading.Width + WidthToAdd;
                        }

                        if (lblHeading2 != null)
                        {
                            lblHeading2.Left = NewLeft;
                            lblHeading2.Width = lblHeading2.Width + WidthToAdd;
                        }

                        if (lblTaxInformation != null)
                        {
                            lblTaxInformation.Left = NewLeft;
                            lblTaxInformation.Width = lblTaxInformation.Width + WidthToAdd;
                        }

                        if (lblAdditionalInfo != null)
                        {
                            lblAdditionalInfo.Left = NewLeft;
                            lblAdditionalInfo.Width = lblAdditionalInfo.Width + WidthToAdd;
                        }

                        if (valOrderNumber != null)
                        {
                            valOrderNumber.Left = NewLeft;
                            valOrderNumber.Width = valOrderNumber.Width + WidthToAdd;
                        }

                        if (lblSupplierName != null)
                        {
                            lblSupplierName.Left = NewLeft;
                            lblSupplierName.Width = lblSupplierName.Width + WidthToAdd;
                        }
                    }
                }
            }

            // Header texts are sent as parameters named after their objects. The address comes
            // from the cached BusinessAddress join.
            _Report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
            _Report.SetParameterValue("lblBusinessAddress", BusinessAddress);
            _Report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
            _Report.SetParameterValue("lblTaxInformation", CRuntimeSettings.DisplayTaxInformation);
            _Report.SetParameterValue("lblAdditionalInfo", CRuntimeSettings.AdditionalInformation);

            if (!CRuntimeSettings.ShowTaxInformation)
            {
                // The tax line is suppressed by name when ShowTaxInformation is off, whatever text
                // was just assigned to it.
                CAppExtensionMethods.SuppressTextObject(_Report, "lblTaxInformation");
            }
            if (!CRuntimeSettings.ShowAdditionalInformation)
            {
                CAppExtensionMethods.SuppressTextObject(_Report, "lblAdditionalInfo");
            }

            //Printed on
            _Report.SetParameterValue("lblPrintedOn", CLocale.GetTextByName("lblPrintedOn", "Printed On"));
            // The printed-on time is taken when the header is set up, not when the page is later
            // printed or previewed.
            _Report.SetParameterValue("valPrintedOn", CFormatHelper.FormDateTime(DateTime.Now, CLocale.DateTimeFormat));
        }

        //Creates Items-List report from the given data table
        public static void ItemsListReport(DataTable dtItemsList, IWin32Window _Owner = null)
        {
            // A ReportsPrintOrPreview setting of "None", in any letter case, turns reporting off.
            // Nothing is built and the caller's table is left untouched.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }
            if (dtItemsList == null)
            {
                // A null table is replaced by an empty one with the same column names, so the
                // report can still be produced with its headings and no rows.
                dtItemsList = new DataTable("ItemsList");
                dtItemsList.Columns.Add("ItemCode");
                dtItemsList.Columns.Add("ItemName");
                dtItemsList.Columns.Add("UnitOfMeasureName");
                dtItemsList.Columns.Add("StatusName");
                dtItemsList.AcceptChanges();
            }
            // The caller's own table is renamed because RegisterData exposes each DataSet table
            // under its TableName. The rename and the AcceptChanges calls below stay visible to
            // the caller.
            dtItemsList.TableName = "ItemsList";

            // AcceptChanges commits pending edits: every row then reads as Unchanged, and rows
            // marked deleted are removed.
            dtItemsList.AcceptChanges();
            DataSet dsItemsList = new DataSet();
            // A DataTable can belong to only one DataSet, so a table the caller already placed in
            // another DataSet makes Tables.Add throw ArgumentException.
            dsItemsList.Tables.Add(dtItemsList);
            dsItemsList.AcceptChanges();

            // The using block disposes the report when PrintOrPreviewReport returns, so that call
            // has to be done with the report before it returns.
            using (var rptItemsList = new FastReport.Report())
            {
                // The relative path resolves against the working directory, the same base that
                // ReportsDirectory uses.
                rptItemsList.Load(@".\Reports\ItemsListReport.frx");
                rptItemsList.RegisterData(dsItemsList);

                // Common header values and the logo layout are applied first. The title and column
                // captions below are localized, with English fallbacks.
                SetReportHeaderOptions(rptItemsList);

                // The localized title serves both as the lblHeading parameter and as the title
                // passed to PrintOrPreviewReport.
                string rptItemsListTitle = CLocale.GetTextByName("ITEMS_LIST", "Items List");
                rptItemsList.SetParameterValue("lblHeading", rptItemsListTitle);
                rptItemsList.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Serial#"));
                rptItemsList.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rptItemsList.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rptItemsList.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                rptItemsList.SetParameterValue("hdrStatus", CLocale.GetTextByName("hdrStatus", "Status"));

                foreach (FastReport.Data.DataSourceBase item in rptItemsList.Dictionary.DataSources)
                {
                    // Every data source in the report dictionary is marked enabled, the newly
                    // registered ItemsList included, so its rows are available when the report
                    // runs.
                    item.Enabled = true;
                }

                PrintOrPreviewReport(rptItemsList, rptItemsListTitle, _Owner);
            }
        }
        //Creates Items-Non-Stock report from the given data table
        public static void ItemsNonStockListReport(DataTable dtItemsList, IWin32Window _Owner = null)
        {
            // Same flow as ItemsListReport, differing only in the template file and the title. An
            // off setting returns before the table is touched.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", ignoreCase: true) == 0)
            {
                return;
            }
            if (dtItemsList == null)
            {
                dtItemsList = new DataTable("ItemsList");
                dtItemsList.Columns.Add("ItemCode");
                dtItemsList.Columns.Add("ItemName");
                dtItemsList.Columns.Add("UnitOfMeasureName");
                dtItemsList.Columns.Add("StatusName");
                dtItemsList.AcceptChanges();
            }
            // The table is still named ItemsList, so the non-stock template reads the data under
            // that same name.
            dtItemsList.TableName = "ItemsList";

            dtItemsList.AcceptChanges();
            DataSet dsItemsList = new DataSet();
            dsItemsList.Tables.Add(dtItemsList);
            dsItemsList.AcceptChanges();

            using (var rptItemsList = new FastReport.Report())
            {
                // Also a relative path, so it depends on the working directory at call time.
                rptItemsList.Load(@".\Reports\ItemsNonStockListReport.frx");
                rptItemsList.RegisterData(dsItemsList);

                SetReportHeaderOptions(rptItemsList);

                // The title uses its own key, while the column captions reuse the same keys as the
                // items list.
                string rptItemsListTitle = CLocale.GetTextByName("ITEMS_NON_STOCK_LIST", "Items (Non-Stock) List");
                rptItemsList.SetParameterValue("lblHeading", rptItemsListTitle);
                rptItemsList.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Serial#"));
                rptItemsList.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rptItemsList.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rptItemsList.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                rptItemsList.SetParameterValue("hdrStatus", CLocale.GetTextByName("hdrStatus", "Status"));

                foreach (FastReport.Data.DataSourceBase item in rptItemsList.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                // The report is disposed when this call returns, as in ItemsListReport.
                PrintOrPreviewReport(rptItemsList, rptItemsListTitle, _Owner);
            }
        }
        #endregion
    }
}
