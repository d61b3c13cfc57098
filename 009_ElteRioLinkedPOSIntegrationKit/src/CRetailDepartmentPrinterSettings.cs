/*
 * Holds the print settings for one sales desk and department pair: the target printer, paper and
 * print size names, a roll-paper flag and a print scale. The constructor seeds working defaults.
 */
using System.Windows.Forms;
using System.Drawing;


namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CRetailDepartmentPrinterSettings
    {
        #region Construction...

        /// <summary>
        /// Sets both ids to 1, ScalePrint to 100 and UsePaperRoll to false. The department name and
        /// the three string settings start as null.
        /// </summary>
        public CRetailDepartmentPrinterSettings()
        {
            SalesDeskId = 1;
            RetailDepartmentId = 1;
            ScalePrint = 100;
            UsePaperRoll = false;
        }

        #endregion

        #region Properties...

        public int SalesDeskId { get; set; }

        public int RetailDepartmentId { get; set; }

        public string RetailDepartmentName { get; set; }

        public string PrinterName
        {
            get;
            set;
        }

        public string PaperSize
        {
            get;
            set;
        }

        public bool UsePaperRoll
        {
            get;
            set;
        }

        public string PrintSize
        {
            get;
            set;
        }

        public decimal ScalePrint
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Builds a one-line diagnostic string from the department id, name, printer, paper size,
        /// print size and roll flag. string.Format prints any null string as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DepartmentId={0}, Department Name={1}, Printer Name={2}, Paper Size={3}, Print Size={4}, Use Paper Roll={5}",
                 RetailDepartmentId, RetailDepartmentName, PrinterName, PaperSize, PrintSize, UsePaperRoll);
        }
    }
}
