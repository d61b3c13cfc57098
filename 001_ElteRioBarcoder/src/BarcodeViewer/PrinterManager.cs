/*
 * Answers printer and paper questions from the installed printer list, with a built-in table of
 * paper sizes for the reserved printer name "Default". A static MountedPrinter, which starts as
 * "Default", picks the printer that the single-argument paper overloads ask about, so whoever sets
 * it decides their answers. Paper dimensions come back in inches: the built-in sizes are stored
 * that way, and driver sizes are divided by 100. Printer and paper names are compared
 * case-insensitively throughout.
 */
namespace ElteRio.Barcoder.BarcodeViewer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Diagnostics;


    public static class PrinterManager
    {
        /// <summary>
        /// Paper sizes in inches, width by height, used only when the printer is "Default". The
        /// comparer makes the indexer lookups below case-insensitive.
        /// </summary>
        private static Dictionary<string, SizeF> DefaultPaperSizes = new Dictionary<string, SizeF>(StringComparer.OrdinalIgnoreCase)
        {
           { "2 Inch", new SizeF(2, 10) }, { "2.2 Inch", new SizeF(2.2f, 10) }, { "2.5 Inch", new SizeF(2.5f, 10) }, { "2.75 Inch", new SizeF(2.75f, 10) }, { "3 Inch", new SizeF(3, 10) }, { "3.25 Inch", new SizeF(3.25f,10) }, { "3.5 Inch", new SizeF(3.5f, 10) }, { "3.75 Inch", new SizeF(3.75f, 10) }, { "4 Inch", new SizeF(4, 10) },
           { "A5", new SizeF(5.80f,8.3f) }, { "A4", new SizeF(8.27f,11.69f) }, { "Letter", new SizeF(8.5f,11.0f) }, { "Legal", new SizeF(8.5f, 14) }
        };
        #region Properties

        /// <summary>
        /// Rescans the installed printers on every read, reusing one PrinterSettings object and
        /// changing its PrinterName until IsDefaultPrinter is true. Returns null if no printer
        /// reports being the default.
        /// </summary>
        public static PrinterSettings DefaultPrinterSettings
        {
            get
            {
                m_DefaultPrinterSettings = null;
                PrinterSettings ps = new PrinterSettings();

                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    ps.PrinterName = printer;
                    if (ps.IsDefaultPrinter)
                    {
                        m_DefaultPrinterSettings = ps;
                        break;
                    }
                }
                return m_DefaultPrinterSettings;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static PrinterSettings m_DefaultPrinterSettings = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static string m_MountedPrinter = "Default";
        /// <summary>
        /// The value "Default" selects the built-in paper table; any other value is treated as an
        /// installed printer name. LabelPrintDocument's constructor writes it.
        /// </summary>
        public static string MountedPrinter { get { return m_MountedPrinter; } set { m_MountedPrinter = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static PrinterSettings m_MountedPrintedSettings = null;
        public static PrinterSettings MountedPrintedSettings { get { return m_MountedPrintedSettings; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns new settings bound to the installed printer's own spelling of the name. Returns
        /// null when nothing matches, including for "Default", unless a printer has that name.
        /// </summary>
        public static PrinterSettings GetPrinterSettings(string _PrinterName)
        {
            PrinterSettings ps = null;

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                if (string.Compare(printer, _PrinterName, true) == 0)
                {
                    ps = new PrinterSettings();

                    ps.PrinterName = printer;
                    break;
                }
            }

            return ps;
        }

        /// <summary>
        /// For any name other than "Default", the mounted printer's paper names are returned in
        /// driver order, with exact duplicates dropped. The result is an empty list when that
        /// printer is not installed.
        /// </summary>
        public static List<string> GetPapersList()
        {
            List<string> papersList = new List<string>();

            if (string.Compare("Default", m_MountedPrinter, true) == 0)
            {
                foreach (string papername in DefaultPaperSizes.Keys)
                {
                    papersList.Add(papername);
                }
            }
            else
            {
                PrinterSettings mountedSettings = GetPrinterSettings(m_MountedPrinter);
                if (mountedSettings != null)
                {
                    foreach (PaperSize paperSize in mountedSettings.PaperSizes)
                    {
                        // List.Contains compares strings case-sensitively, so names that differ
                        // only in case are all kept.
                        if (!papersList.Contains(paperSize.PaperName))
                        {
                            papersList.Add(paperSize.PaperName);
                        }
                    }
                }
            }

            return papersList;
        }

        /// <summary>
        /// Returns the first paper whose name matches case-insensitively. Returns null for null
        /// settings or when no name matches.
        /// </summary>
        public static PaperSize GetPaperSize(PrinterSettings printerSettings, string _PaperName)
        {
            PaperSize paperSize = null;
            if (printerSettings != null)
            {
                foreach (PaperSize ps in printerSettings.PaperSizes)
                {
                    if (string.Compare(ps.PaperName, _PaperName, true) == 0)
                    {
                        paperSize = ps;
                        break;
                    }
                }
            }
            return paperSize;
        }

        /// <summary>
        /// A built-in name under "Default" counts as supported without any driver query. Otherwise
        /// the name is checked against the printer's own paper list.
        /// </summary>
        public static bool IsPaperSupported(string _PrinterName, string _PaperName)
        {
            if (string.Compare(_PrinterName, "Default", true) == 0 && !string.IsNullOrWhiteSpace(DefaultPaperSizes.Keys.FirstOrDefault(key => string.Compare(key, _PaperName, true) == 0)))
            {
                return true;
            }

            return GetPaperSize(GetPrinterSettings(_PrinterName), _PaperName) != null;
        }

        /// <summary>
        /// Returns the width in inches. Driver sizes are in hundredths of an inch, so 850 gives
        /// 8.5. An unknown printer or paper falls back to 8.27, the same width as the built-in A4
        /// entry.
        /// </summary>
        public static float GetPaperWidth(string _PrinterName, string _PaperName)
        {
            if (string.Compare(_PrinterName, "Default", true) == 0 && !string.IsNullOrWhiteSpace(DefaultPaperSizes.Keys.FirstOrDefault(key => string.Compare(key, _PaperName, true) == 0)))
            {
                return DefaultPaperSizes[_PaperName].Width;
            }

            float width = 8.27f;

            PaperSize paperSize = GetPaperSize(GetPrinterSettings(_PrinterName), _PaperName);

            if (paperSize != null)
            {
                width = paperSize.Width / 100f;
            }

            return width;
        }

        /// <summary>
        /// Same lookup as GetPaperWidth, applied to height, with a fallback of 11.69 when nothing
        /// matches.
        /// </summary>
        public static float GetPaperHeight(string _PrinterName, string _PaperName)
        {
            if (string.Compare(_PrinterName, "Default", true) == 0 && !string.IsNullOrWhiteSpace(DefaultPaperSizes.Keys.FirstOrDefault(key => string.Compare(key, _PaperName, true) == 0)))
            {
                return DefaultPaperSizes[_PaperName].Height;
            }

            float height = 11.69f;

            PaperSize paperSize = GetPaperSize(GetPrinterSettings(_PrinterName), _PaperName);

            if (paperSize != null)
            {
                height = paperSize.Height / 100f;
            }

            return height;
        }

        /// <summary>
        /// A blank name is reported as not installed. "Default" is reported as installed without
        /// checking the system.
        /// </summary>
        public static bool IsPrinterInstalled(string _PrinterName)
        {
            bool installed = false;

            if (string.IsNullOrWhiteSpace(_PrinterName))
            {
                return installed;
            }

            if (string.Compare("Default", _PrinterName, true) == 0)
            {
                return true;
            }

            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                if (string.Compare((string)printer, _PrinterName, true) == 0)
                {
                    installed = true;
                    break;
                }
            }

            return installed;
        }

        /// <summary>
        /// Follows whatever MountedPrinter currently holds, so the answer changes once another
        /// caller mounts a different printer.
        /// </summary>
        public static bool IsPaperSupported(string _PaperName)
        {
            return IsPaperSupported(m_MountedPrinter, _PaperName);
        }

        public static float GetPaperWidth(string _PaperName)
        {
            return GetPaperWidth(m_MountedPrinter, _PaperName);
        }

        public static float GetPaperHeight(string _PaperName)
        {
            return GetPaperHeight(m_MountedPrinter, _PaperName);
        }
        #endregion
    }
}
