/*
 * Holds the printer setup for one restaurant department at one sales desk: the printer, the paper
 * and print sizes, whether a paper roll is used, and a print scale. The constructor fills in
 * defaults, and ToString gives a one-line summary.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CRestuDepartmentPrinterSettings
    {
        public int SalesDeskId { get; set; }

        public int RestuDepartmentId { get; set; }

        public string RestuDepartmentName { get; set; }

        public string PrinterName { get; set; }

        public string PaperSize { get; set; }

        public bool UsePaperRoll { get; set; }

        public string PrintSize { get; set; }

        public decimal ScalePrint { get; set; }



        public CRestuDepartmentPrinterSettings()
        {
            SalesDeskId = 1;
            RestuDepartmentId = 1;
            // ScalePrint starts at 100. ToString leaves out ScalePrint and SalesDeskId.
            ScalePrint = 100;
            UsePaperRoll = false;
        }

        public override string ToString()
        {
            return string.Format("DepartmentId={0}, Department Name={1}, Printer Name={2}, Paper Size={3}, Print Size={4}, Use Paper Roll={5}",
                RestuDepartmentId, RestuDepartmentName, PrinterName, PaperSize, PrintSize, UsePaperRoll); 
        }
    }
}
