using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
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
			/// <summary>
			/// OrderType is left at its default of 0 by the constructor.
			/// </summary>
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

			public BranchSalesSummary()
			{
				// Every amount starts at zero so a summary with no sales or returns reports zeros.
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
				// Dates use a fixed day-month-year pattern regardless of the current culture.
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
			/// Created here with a private setter so callers add sizes to this one dictionary and
			/// never see it null.
			/// </summary>
			public StkTfr() { SizeQuantityTotal = new SortedDictionary<string, Tuple<decimal, decimal>>(); }

			public override string ToString()
			{
				return string.Format("Code={0}, Name={1}, Color={2}, Qty={3}, Amount={4}", ItemCode, ItemName, Color, TotalQuantity, TotalAmount);
			}
		}

		private static string GetFormattedLabel(string _Label, bool _RightToLeft)
		{
			// The colon goes on the opposite side for right-to-left captions so it trails the
			// label visually in either direction.
			if (_RightToLeft)
				return string.Format(": {0}", _Label);
			else
				return string.Format("{0} :", _Label);
		}

		private static string GetFormattedLabel(string _Label, bool _RightToLeft, string _Value)
		{
			// In right-to-left layout the value is placed first so that, once rendered right to
			// left, the caption still reads before its value.
			if (_RightToLeft)
				return string.Format("{1} : {0}", _Label, _Value);
			else
				return string.Format("{0} : {1}", _Label, _Value);
		}

		/// <summary>
		/// The caption is looked up by name, with the default translation passed along for use when
		/// no entry is found.
		/// </summary>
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

		private static void PrintOrPreviewReport(FastReport.Report _Report, string _ReportTitle, IWin32Window _Owner = null)
		{
			// Case-insensitive match: only "Print" (any casing) prints; any other value, including
			// empty, falls through to preview.
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "Print", true) == 0)
				_Report.PrintEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _ReportTitle, false, 1);
			else
				_Report.PreviewEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _ReportTitle, false, 1);
		}
	}
}
