/*
 * Holds one workstation's settings in a flat, serializable object: the program's identity and
 * language, primary and secondary connection details, office and desk identity, printer options
 * for each kind of document, sync, backup and sign-in devices. Save writes the whole object to a
 * JSON file beside the application's configuration file. Open reads that file and fills the
 * current instance from it. Both take CAppConfig.SyncLocker, so a save and an open in the same
 * process never run at the same time.
 */
using Newtonsoft.Json;
using System;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class CLinkedPOSSettings
    {
        /// <summary>
        /// Starts as Guid.Empty until it is set or loaded.
        /// </summary>
        public Guid ProgID { get; set; } = Guid.Empty;
        public string LangISO { get; set; }
        public enClientMode ProgMode { get; set; }
        public string PrimaryLinkedPOSUrl { get; set; }
        public string SecondaryLinkedPOSUrl { get; set; }
        public string PrimaryDBMSType { get; set; }
        public string PrimaryAuthentication { get; set; }
        public string PrimaryDBMSHost { get; set; }
        public string PrimaryDbName { get; set; }
        public string PrimaryDbUser { get; set; }
        public string PrimaryDbPwd { get; set; }

        public string SecondaryDBMSType { get; set; }
        public string SecondaryAuthentication { get; set; }
        public string SecondaryDBMSHost { get; set; }
        public string SecondaryDbName { get; set; }
        public string SecondaryDbUser { get; set; }
        public string SecondaryDbPwd { get; set; }

        public int OfficeId { get; set; }
        public string OfficeCode { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskId { get; set; }
        public string SalesDeskName { get; set; }
        public string SystemName { get; set; }
        public string HardwareId { get; set; }
        public string MacAddress { get; set; }
        public string IPAddress { get; set; }
        public string Key { get; set; }

        public string InvoicePrinterName { get; set; }
        public string InvoicePrintingPaperSize { get; set; }
        public bool InvoiceUsePaperRoll { get; set; }
        public string InvoicePrintingSize { get; set; }
        public string InvoicePrintingFormat { get; set; }
        public string InvoicePrintOrPreview { get; set; }
        public int InvoicePrintNoOfCopies { get; set; }
        public bool InvoiceDepartmentPrinting { get; set; }

        /// <summary>
        /// A new instance starts at "100%" scaling, as do the quotation, property invoice, report
        /// and restaurant invoice scaling factors.
        /// </summary>
        public string InvoiceScalingFactor { get; set; } = "100%";

        public bool InvoiceSecondCopyEnabled { get; set; }
        public string InvoiceSecondCopyPrinterName { get; set; }
        public string InvoiceSecondCopyPrintingPaperSize { get; set; }
        public bool InvoiceSecondCopyUsePaperRoll { get; set; }
        public string InvoiceSecondCopyPrintingSize { get; set; }
        public string InvoiceSecondCopyPrintingFormat { get; set; }
        public int InvoiceSecondCopyPrintNoOfCopies { get; set; }
        /// <summary>
        /// Unlike the other scaling factors, this one has no default, so it stays null unless it is
        /// set or loaded.
        /// </summary>
        public string InvoiceSecondCopyScalingFactor { get; set; }


        public string QuotationPrinterName { get; set; }
        public string QuotationPrintingPaperSize { get; set; }
        public bool QuotationUsePaperRoll { get; set; }
        public string QuotationPrintingSize { get; set; }
        public string QuotationPrintingFormat { get; set; }
        public string QuotationPrintOrPreview { get; set; }
        public int QuotationPrintNoOfCopies { get; set; }
        public string QuotationScalingFactor { get; set; } = "100%";

        public string PropertyInvoicePrinterName { get; set; }

        public string PropertyInvoicePrintingPaperSize { get; set; }

        public bool PropertyInvoiceUsePaperRoll { get; set; }

        public string PropertyInvoicePrintingSize { get; set; }

        public string PropertyInvoicePrintingFormat { get; set; }

        public string PropertyInvoicePrintOrPreview { get; set; }
        public int PropertyInvoicePrintNoOfCopies { get; set; }
        public string PropertyInvoiceScalingFactor { get; set; } = "100%";

        public string ReportsPrinterName { get; set; }
        public string ReportsPrintingPaperSize { get; set; }
        public string ReportsPrintOrPreview { get; set; }

        public string ReportsScalingFactor { get; set; } = "100%";

        public string RestaurantInvoicePrinterName { get; set; }
        public string RestaurantInvoicePrintingPaperSize { get; set; }
        public int RestaurantInvoicePrintNoOfCopies { get; set; }
        public bool RestaurantInvoiceUsePaperRoll { get; set; }
        public string RestaurantInvoicePrintingSize { get; set; }
        public string RestaurantInvoicePrintingFormat { get; set; }
        public string RestaurantInvoicePrintOrPreview { get; set; }
        public string RestaurantInvoiceScalingFactor { get; set; } = "100%";

        public string Theme { get; set; }
        public int ReminderNotificationInterval { get; set; }

        /// <summary>
        /// These sync defaults apply to a newly constructed instance until they are set or loaded
        /// from the file.
        /// </summary>
        public string Server { get; set; } = "localhost";
        public int ServerPort { get; set; } = 2468;
        public string SyncMode { get; set; } = ".NET Remoting";
        public string SyncUrl { get; set; }
        public string SyncPoolingInterval { get; set; } = "1M";

        public bool AutoBackup { get; set; }
        public string BackupDirectory { get; set; }
        public enBackupSchedule BackupSchedule { get; set; }
        public enBackupDay BackupDay { get; set; }
        public enBackupTime BackupTime { get; set; }
        public string BackupSelectedTime { get; set; }


        public int VideoDevice { get; set; } = -1;
        /// <summary>
        /// These device names start as empty strings rather than null, so string calls on a fresh
        /// instance do not need a null check.
        /// </summary>
        public string FingerPrintDevice { get; set; } = "";
        public string MageneticStripeCardDevice { get; set; } = "";

        public bool AllowFaceRecognitionSignIn { get; set; }
        public bool AllowFingerPrintSignIn { get; set; }
        public bool AllowMageneticStripeCardSignIn { get; set; }


        public bool RestuSalesOnPaymentPropertySelection_DoNotShowAgain { get; set; }

        /// <summary>
        /// Persists every public property of this instance as it is at the time of the call.
        /// </summary>
        public void Save()
        {
            // Saving and opening use the same shared lock, so a save cannot overlap with an open
            // or with another save on that lock.
            lock (CAppConfig.SyncLocker)
            {
                // The path is the AppDomain's configuration file path with ".json" appended. For
                // example, "C:\App\App.exe.config" becomes "C:\App\App.exe.config.json".
                CFileUtility.Save<CLinkedPOSSettings>(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json", this);
            }
        }

        /// <summary>
        /// Returns this instance rather than a new one, so a call like new
        /// CLinkedPOSSettings().Open() gives the loaded settings in one expression, and existing
        /// references to the instance see the loaded values.
        /// </summary>
        public CLinkedPOSSettings Open()
        {
            lock (CAppConfig.SyncLocker)
            {
                // Loads a separate object from the same path that Save uses, then copies its
                // values into this instance with InjectFrom. Save and Open therefore pair up only
                // while the configuration file path stays the same.
                this.InjectFrom(CFileUtility.Open<CLinkedPOSSettings>(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json"));
            }
            // Returned after the lock is released, so callers read the instance outside the lock.
            return this;
        }

    }
}
