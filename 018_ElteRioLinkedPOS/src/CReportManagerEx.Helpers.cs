/*
 * Holds the record types that report builders fill: branch sales summaries, day-wise branch sales
 * and size-wise stock transfer lines. It also holds static helpers for report text and output. The
 * label helpers place the colon by text direction, and the translated forms first look the label
 * up through CLocale with a fallback text. AddToTaxSlab folds one item's totals into a sorted list
 * of tax slabs. PrintOrPreviewReport sends a FastReport report to the configured printer, or opens
 * a preview, based on application settings.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.CodeDom;

namespace ElteRio.LinkedPOS
{
	public partial class CReportManagerEx
	{
		//---- Summary of sales log as per rebasing ----
		public class BranchSalesSummary
		{
			// For restaurants
			public int OrderType { get; set; }
			public DateTime SummaryDate { get; set; }

			// Sales
			public decimal GrossSales { get; set; }
			public decimal SalesDiscounts { get; set; }
			public decimal NetSales { get; set; }

			// Sales Returns
			public decimal GrossSaleReturns { get; set; }
			public decimal SaleReturnsDiscounts { get; set; }
			public decimal NetSaleReturns { get; set; }

			// Net Difference
			public decimal Difference { get; set; }

			// Quantity
			public decimal QuantitySold { get; set; }
			public decimal QuantityReturned { get; set; }
			public decimal NetQuantity { get; set; }

			/// <summary>
			/// Every amount and quantity starts at zero, while OrderType and SummaryDate keep their
			/// defaults, 0 and DateTime.MinValue, until a caller sets them.
			/// </summary>
			public BranchSalesSummary()
			{
				GrossSales = decimal.Zero;
				SalesDiscounts = decimal.Zero;
				NetSales = decimal.Zero;

				GrossSaleReturns = decimal.Zero;
				SaleReturnsDiscounts = decimal.Zero;
				NetSaleReturns = decimal.Zero;

				Difference = decimal.Zero;
				QuantitySold = decimal.Zero;
				QuantityReturned = decimal.Zero;
				NetQuantity = decimal.Zero;
			}
		}

		//---- Day wise sales of a branch ----
		public class BranchSaleDayWise
		{
			public DateTime CreatedDate { get; set; }
			public decimal QuantitySold { get; set; }
			public decimal GrandSubTotal { get; set; }
			public decimal GrandDiscountTotal { get; set; }
			public decimal GrandTotal { get; set; }
			public override string ToString()
			{
				// Shows only the day, formatted as dd-MM-yyyy, and the quantity sold, so two
				// records with different totals can print the same text.
				return "CreatedDate=" + CreatedDate.ToString("dd-MM-yyyy") + ", " + "QuantitySold=" + QuantitySold.ToString();
			}
		}

		//---- Stock Transfer Report Record ----
		public class StkTfr
		{
			public int SerNo { get; set; }
			public string ItemCode { get; set; }
			public string ItemName { get; set; }
			public string Color { get; set; }

			// Size wise Qty & Amount
			public SortedDictionary<string, Tuple<decimal, decimal>> SizeQuantityTotal { get; private set; }
			public decimal TotalQuantity { get; set; }
			public decimal TotalAmount { get; set; }

			/// <summary>
			/// The dictionary is created here so callers can add sizes without a null check. Its
			/// keys sort as strings, so size "10" comes before size "9".
			/// </summary>
			public StkTfr() { SizeQuantityTotal = new SortedDictionary<string, Tuple<decimal, decimal>>(); }

			public override string ToString()
			{
				return string.Format("Code={0}, Name={1}, Color={2}, Qty={3}, Amount={4}", ItemCode, ItemName, Color, TotalQuantity, TotalAmount);
			}
		}

		private static string GetFormattedLabel(string _Label, bool _RightToLeft)
		{
			// For right-to-left text the colon goes before the label ("Name" becomes ": Name"),
			// and for left-to-right it goes after ("Name :").
			if (_RightToLeft)
				return string.Format(": {0}", _Label);
			else
				return string.Format("{0} :", _Label);
		}

		private static string GetFormattedLabel(string _Label, bool _RightToLeft, string _Value)
		{
			// Right-to-left puts the value first, so label "Qty" with value "5" gives "5 : Qty"
			// rather than "Qty : 5".
			if (_RightToLeft)
				return string.Format("{1} : {0}", _Label, _Value);
			else
				return string.Format("{0} : {1}", _Label, _Value);
		}

		private static string GetFormattedTranslatedLabel(string _Label, bool _RightToLeft, string _DefaultTranslation = "")
		{
			if (_RightToLeft)
				return string.Format(": {0}", CLocale.GetTextByName(_Label, _DefaultTranslation));
			else
				return string.Format("{0} :", CLocale.GetTextByName(_Label, _DefaultTranslation));
		}
		private static string GetFormattedTranslatedLabel(string _Label, bool _RightToLeft, string _DefaultTranslation, string _Value)
		{
			if (_RightToLeft)
				return string.Format("{1} : {0}", CLocale.GetTextByName(_Label, _DefaultTranslation), _Value);
			else
				return string.Format("{0} : {1}", CLocale.GetTextByName(_Label, _DefaultTranslation), _Value);
		}

		/// <summary>
		/// Adds a taxed line to the slab named after its first applied tax definition, adding that
		/// slab when no slab past the 0 % one at key 0 has the name. A line with no tax definition
		/// goes to the slab at key 1, or to a new "Tax" slab when only the 0 % slab exists. The amount
		/// before tax is the total less the tax: a total of 115 with tax of 15 adds 100, 15 and 115.
		/// </summary>
		private static void AddToTaxSlab(SortedList<int, CTaxSlabSummary> _TaxSlabs, string _AppliedTaxName, decimal _ItemTotal, decimal _ItemTotalTax)
		{
			var keys = _TaxSlabs.Keys.ToList();
			// With no tax name, the line takes the name of the second slab in key order, or the
			// localized "TAX" text when there are fewer than two slabs.
			_AppliedTaxName = _AppliedTaxName ?? (keys.Count > 1 ? _TaxSlabs[keys[1]].TaxName : CLocale.GetTextByName("TAX", "Tax"));
			// The comparison ignores case, and key 0 is skipped, so a match is always above 0 and
			// 0 is left free to mean "not found".
			var slabKey = keys.FirstOrDefault(sk => sk > 0 && string.Compare(_TaxSlabs[sk].TaxName, _AppliedTaxName, true) == 0);
			if (slabKey == 0)
			{
				// The new key is the slab count, which lands one past the last key only while the
				// keys run 0 to n-1 with no gaps. Otherwise Add can meet an existing key and
				// throw.
				slabKey = _TaxSlabs.Count;
				_TaxSlabs.Add(slabKey, new CTaxSlabSummary() { Id = 0, TaxName = _AppliedTaxName, BeforeTax = 0.0M, Tax = 0.0M, Total = 0.0M });
			}
			_TaxSlabs[slabKey].BeforeTax += _ItemTotal - _ItemTotalTax;
			_TaxSlabs[slabKey].Tax += _ItemTotalTax;
			_TaxSlabs[slabKey].Total += _ItemTotal;
		}

		private static void PrintOrPreviewReport(FastReport.Report _Report, string _ReportTitle, IWin32Window _Owner = null)
		{
			// The match ignores case, so "print" or "PRINT" both print. Any other value, including
			// null, opens a preview instead.
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "Print", true) == 0)
				_Report.PrintEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _ReportTitle, false, 1);
			else
				_Report.PreviewEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _ReportTitle, false, 1);
		}
	}
}
