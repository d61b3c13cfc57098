namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Holds printer settings to be applied when printing sales documents.
    /// </summary>
    public class CDepartmentPrinterSettings
    {
        /// <summary>
        /// Receipt item sales desk id for wich these settings apply.
        /// </summary>
        public int SalesDeskId { get; set; }

        /// <summary>
        /// Restaurant department id for which these printer settings apply.
        /// </summary>
        public int RestuDepartmentId { get; set; }

        /// <summary>
        /// Restaurant department name for which these printer settings apply.
        /// </summary>
        public string RestuDepartmentName { get; set; }

        /// <summary>
        /// The print document printer name.
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// Paper size name.
        /// </summary>
        public string PaperSize { get; set; }

        /// <summary>
        /// True to use paper roll width size for print size; false to use the paper size.
        /// </summary>
        public bool UsePaperRoll { get; set; }

        /// <summary>
        /// Print size type name.
        /// </summary>
        public string PrintSize { get; set; }

        /// <summary>
        /// Scale print.
        /// </summary>
        public decimal ScalePrint { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CDepartmentPrinterSettings()
        {
            /*
             * Defaults for new settings.
             */
            SalesDeskId = 1;
            // Department and desk ids both start at 1, so a new instance targets desk 1 in
            // department 1 until the caller assigns others.
            RestuDepartmentId = 1;
            // Default scale of 100, presumably full size, so unscaled prints keep their layout.
            ScalePrint = 100;
            // Matches the bool default already; kept so paper-size mode is the stated default
            // rather than implied.
            UsePaperRoll = false;
        }

        /// <summary>
        /// Returns a string representation of this object instance.
        /// </summary>
        public override string ToString()
        {
            // The summary leaves out SalesDeskId and ScalePrint, so two settings differing only in
            // those print the same text. Null names format as empty text, not as errors.
            return string.Format("DepartmentId={0}, Department Name={1}, Printer Name={2}, Paper Size={3}, Print Size={4}, Use Paper Roll={5}",
                RestuDepartmentId,
                RestuDepartmentName,
                PrinterName,
                PaperSize,
                PrintSize,
                UsePaperRoll);
        }

    }
}
