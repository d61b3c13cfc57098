using System;
using System.Drawing.Printing;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Looks up installed printers and their paper sizes by the names kept in the settings.
    /// </summary>
    public static class CPrinterHelper
    {
        /// <summary>
        /// The settings of the named printer, or null when no such printer is installed.
        /// </summary>
        public static PrinterSettings GetPrinterSettings(string _PrinterName)
        {
            if (string.IsNullOrWhiteSpace(_PrinterName))
                return null;
            PrinterSettings printerSettings = new PrinterSettings() { PrinterName = _PrinterName };
            return printerSettings.IsValid ? printerSettings : null;
        }

        /// <summary>
        /// The settings of the named printer, or of the system default printer when the name is
        /// blank or not installed.
        /// </summary>
        public static PrinterSettings GetPrinterOrDefaultSettings(string _PrinterName)
        {
            return GetPrinterSettings(_PrinterName) ?? new PrinterSettings();
        }

        /// <summary>
        /// The paper size of that name, compared without case, or null.
        /// </summary>
        public static PaperSize GetPaperSizeByName(PrinterSettings _PrinterSettings, string _PaperName)
        {
            if (_PrinterSettings == null || string.IsNullOrWhiteSpace(_PaperName))
                return null;
            foreach (PaperSize paperSize in _PrinterSettings.PaperSizes)
            {
                if (string.Compare(paperSize.PaperName, _PaperName, true) == 0)
                    return paperSize;
            }
            return null;
        }

        /// <summary>
        /// The paper size of that name; failing that, the printer's paper at _DefaultIndex, or
        /// null when the printer lists fewer papers.
        /// </summary>
        public static PaperSize GetPaperSizeByNameOrDefault(PrinterSettings _PrinterSettings, string _PaperName, int _DefaultIndex = 0)
        {
            PaperSize paperSize = GetPaperSizeByName(_PrinterSettings, _PaperName);
            if (paperSize == null && _PrinterSettings != null && _DefaultIndex >= 0 && _PrinterSettings.PaperSizes.Count > _DefaultIndex)
            {
                paperSize = _PrinterSettings.PaperSizes[_DefaultIndex];
            }
            return paperSize;
        }
    }
}
