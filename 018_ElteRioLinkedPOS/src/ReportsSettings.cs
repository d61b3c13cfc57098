/*
 * Holds the fields and constructor of a themed Windows Forms form for print settings, with
 * printer, paper-size, print-size and preview controls for retail invoices, reports, Restu
 * invoices and KOT orders, plus a department tree and its save button. Paper sizes are given as
 * public string constants. Each of the four outputs has its own PrinterSettings object, and
 * several Boolean flags, all starting false, sit beside them. A static BusinessAddress property
 * builds one comma-joined address line from the license record and keeps it once it is non-blank.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using FastReport;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Web;
using System.Windows.Forms;
using File = System.IO.File;
using Path = System.IO.Path;

namespace ElteRio.LinkedPOS
{
	public partial class ReportsSettings : ElteRio.Windows.ThemedForm
	{
		/// <summary>
		/// Inch sizes carry an escaped double quote as an inch mark, so this value is the text 2.0
		/// followed by a quote character. Because these are public const fields, other assemblies
		/// compile the literal into their own code, so changing a value needs those callers
		/// rebuilt.
		/// </summary>
		public const string PAPER_SIZE_2_0 = "2.0\"";
		public const string PAPER_SIZE_2_2 = "2.2\"";
		public const string PAPER_SIZE_2_5 = "2.5\"";
		public const string PAPER_SIZE_2_75 = "2.75\"";
		public const string PAPER_SIZE_3_0 = "3.0\"";
		public const string PAPER_SIZE_3_25 = "3.25\"";
		public const string PAPER_SIZE_3_5 = "3.5\"";
		public const string PAPER_SIZE_3_75 = "3.75\"";
		public const string PAPER_SIZE_4_0 = "4.0\"";
		public const string PAPER_SIZE_5_8 = "5.8\"";
		/// <summary>
		/// The last three sizes are named sheet formats rather than widths, giving thirteen
		/// constants in all: ten inch widths and these three.
		/// </summary>
		public const string PAPER_SIZE_A4 = "A4";
		public const string PAPER_SIZE_LETTER = "Letter";
		public const string PAPER_SIZE_LEGAL = "Legal";

		/// <summary>
		/// Four preview flags, one each for retail invoices, reports, Restu invoices and KOT
		/// orders, all starting false.
		/// </summary>
		private bool m_LoadInvoicePreview = false;
		private bool m_LoadReportsPreview = false;
		private bool m_LoadRestuInvoicePreview = false;
		private bool m_LoadKOTPreview = false;

		/// <summary>
		/// Three tab-loaded flags cover reports, Restu invoices and KOT orders. No retail-invoice
		/// tab flag sits beside them.
		/// </summary>
		private bool m_IsReportsTabLoaded = false;
		private bool m_IsRestuInvoiceTabLoaded = false;
		private bool m_IsKOTTabLoaded = false;

		/// <summary>
		/// Departments are kept in a SortedList, so enumeration follows ascending integer key
		/// order, and each key may appear only once.
		/// </summary>
		private SortedList<int, VMRestuDepartments> m_DepartmentsList;
		private VMRestuDepartments m_SelectedDepartment;
		/// <summary>
		/// A single settings object and a list of settings for the selected department are kept
		/// side by side. Both are null until assigned, because they have no initializer.
		/// </summary>
		private CDepartmentPrinterSettings m_SelectedSaleDeskDepartmentSettings;
		private List<CDepartmentPrinterSettings> m_SelectedDepartmentSettingsList;

		/// <summary>
		/// The control fields from here on have no initializers, so each stays null until the
		/// constructor's InitializeComponent call assigns it. Touching any of them before that call
		/// would throw a NullReferenceException.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ButtonEx btnSave;
		private ButtonEx btnClose;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private TabControlEx ctrlTab;
		private System.Windows.Forms.TabPage tabRetailInvoices;
		private System.Windows.Forms.TabPage tabReports;
		private PanelEx pnlLeftInvoices;
		private FastReport.Preview.PreviewControl ctrlPrintPreviewReports;
		/// <summary>
		/// Retail-invoice controls follow: a printer, a paper size, a preview option and a print
		/// size, each a ComboBoxStringValueField, with Separator controls between them.
		/// </summary>
		private ComboBoxStringValueField cboInvoicePrinter;
		private Separator separator1;
		private ComboBoxStringValueField cboInvoicePrintingPaperSize;
		private Separator separator2;
		private ComboBoxStringValueField cboInvoicePrintPreviewOptions;
		private PanelEx pnlLeftReports;
		private ComboBoxStringValueField cboReportsPrintPreviewOptions;
		private Separator separator3;
		private ComboBoxStringValueField cboReportsPrintingPaperSize;
		private Separator separator4;
		private ComboBoxStringValueField cboReportsPrinter;
		private Separator separator5;
		private ComboBoxStringValueField cboInvoicePrintingSize;
		private Separator separator6;
		private System.Windows.Forms.Panel pnlShowTaxInfo;
		/// <summary>
		/// Each show-tax and show-additional-info option pairs a checkbox with a GroupBox that
		/// holds a TextBoxField for the text to print.
		/// </summary>
		private CheckBoxEx cbShowTaxInformationOnInvoices;
		private System.Windows.Forms.GroupBox gbShowTaxNumberOnInvoices;
		private TextBoxField fldDisplayTaxInformationOnInvoices;
		private Separator separator7;
		private System.Windows.Forms.Panel pnlShowAdditionalInfo;
		private CheckBoxEx cbShowAdditionalInformationOnInvoices;
		private System.Windows.Forms.GroupBox gbAdditionalInfoOnInvoices;
		private TextBoxField fldAdditionalInformationOnInvoices;
		private Separator separator8;
		private CheckBoxEx cbShowTaxSlabsSummaryOnInvoices;
		private ButtonEx btnPrint;
		private Separator separator10;
		private FastReport.Preview.PreviewControl ctrlPrintPreviewInvoices;
		private System.Windows.Forms.GroupBox gbSaleOrderGreetings;
		private System.Windows.Forms.TextBox txtInvoiceGreetings;
		private System.Windows.Forms.GroupBox gbSaleOrderTerms;
		private System.Windows.Forms.TextBox txtInvoiceTermsAndConditions;
		private CheckBoxEx cbShowLogoOnInvoices;
		private TableLayoutPanelEx tblMain;
		private TableLayoutPanelEx tblLeft;
		private TableLayoutPanelEx tblButtons;
		private TableLayoutPanelEx tblInvoices;
		private TableLayoutPanelEx tblReports;
		private TableLayoutPanelEx tblPrintPreviewControlWrapper;
		private TableLayoutPanelEx tblGreetingsAndTerms;
		private PanelEx pnlCustomerPropertiesShowHideWrapper;
		private SeparatorVertical separatorVertical1;
		private CheckBoxEx cbShowCustomerAccountOnInvoice;
		private SeparatorVertical separatorVertical2;
		private SeparatorVertical separatorVertical5;
		private CheckBoxEx cbShowCustomerAddressOnInvoice;
		private Separator separator12;
		private CheckBoxEx cbShowLogoOnReports;
		/// <summary>
		/// KOT orders have printer, paper-size and print-size combos and a preview control, but no
		/// preview-options combo or greetings and terms boxes.
		/// </summary>
		private System.Windows.Forms.TabPage tabDepartmentOrders;
		private TableLayoutPanelEx tblKOTOrders;
		private PanelEx pnlKOTPrintOptionsWrapper;
		private ComboBoxStringValueField cboKOTPrintingSize;
		private Separator separator19;
		private ComboBoxStringValueField cboKOTPrintingPaperSize;
		private Separator separator20;
		private ComboBoxStringValueField cboKOTPrinter;
		private FastReport.Preview.PreviewControl ctrlPrintPreviewKOT;
		/// <summary>
		/// The Restu invoice tab mirrors the retail invoice controls almost one for one: tax slabs,
		/// tax number, additional info, logo, greetings, terms, customer and business fields, QR
		/// code, paper roll and copy count.
		/// </summary>
		private System.Windows.Forms.TabPage tabRestuInvoices;
		private TableLayoutPanelEx tableLayoutPanelEx3;
		private PanelEx panelEx3;
		private CheckBoxEx cbShowTaxSlabsSummaryOnRestuInvoices;
		private Separator separator13;
		private System.Windows.Forms.Panel panel2;
		private CheckBoxEx cbShowAdditionalInformationOnRestuInvoices;
		private System.Windows.Forms.GroupBox gbAdditionalInfoOnRestuInvoices;
		private TextBoxField fldAdditionalInformationOnRestuInvoices;
		private Separator separator14;
		private System.Windows.Forms.Panel panel3;
		private CheckBoxEx cbShowTaxInformationOnRestuInvoices;
		private System.Windows.Forms.GroupBox gbShowTaxNumberOnRestuInvoices;
		private TextBoxField fldDisplayTaxInformationOnRestuInvoices;
		private Separator separator15;
		private CheckBoxEx cbShowLogoOnRestuInvoices;
		private ComboBoxStringValueField cboRestuInvoicePrintPreviewOptions;
		private Separator separator21;
		private ComboBoxStringValueField cboRestuInvoicePrintingSize;
		private Separator separator22;
		private ComboBoxStringValueField cboRestuInvoicePrintingPaperSize;
		private Separator separator23;
		private ComboBoxStringValueField cboRestuInvoicePrinter;
		private TableLayoutPanelEx tblPrintPreviewControlRestuInvoicesWrapper;
		private FastReport.Preview.PreviewControl ctrlPrintPreviewRestuInvoices;
		private TableLayoutPanelEx tableLayoutPanelEx5;
		private System.Windows.Forms.GroupBox gbRestuOrderTerms;
		private System.Windows.Forms.TextBox txtRestuInvoiceTermsAndConditions;
		private System.Windows.Forms.GroupBox gbRestuOrderGreetings;
		private System.Windows.Forms.TextBox txtRestuInvoiceGreetings;
		private PanelEx pnlCustomerPropertiesShowHideOnRestuInvoicesWrapper;
		private CheckBoxEx cbShowCustomerAddressOnRestuInvoice;
		private SeparatorVertical separatorVertical3;
		private CheckBoxEx cbShowCustomerAccountOnRestuInvoice;
		private CheckBoxEx cbShowCustomerMobileOnInvoice;
		private CheckBoxEx cbShowBusinessNameOnInvoice;
		private CheckBoxEx cbShowBusinessAddressOnInvoice;
		private CheckBoxEx cbShowBusinessPhoneOnInvoice;
		private PanelEx pnlCustomerPropertiesShowHideWrapper2;
		private CheckBoxEx cbShowInvoiceCommentsOnInvoice;
		private CheckBoxEx cbShowBusinessMobileOnInvoice;
		private CheckBoxEx cbShowBusinessNameOnRestuInvoice;
		private CheckBoxEx cbShowBusinessAddressOnRestuInvoice;
		private CheckBoxEx cbShowBusinessPhoneOnRestuInvoice;
		private CheckBoxEx cbShowBusinessMobileOnRestuInvoice;
		private CheckBoxEx cbShowCustomerMobileOnRestuInvoice;
		private SeparatorVertical separatorVertical6;
		private PanelEx panelEx1;
		private CheckBoxEx cbShowInvoiceCommentsOnRestuInvoice;
		private PanelEx pnlInvoiceBusinessInfoProperties;
		private SeparatorVertical separatorVertical7;
		private SeparatorVertical separatorVertical8;
		private SeparatorVertical separatorVertical9;
		private SeparatorVertical separatorVertical10;
		private SeparatorVertical separatorVertical11;
		private System.Windows.Forms.Panel panel1;
		private CheckBoxEx cbShowQRCodeOnInvoice;
		private System.Windows.Forms.GroupBox gbShowQRCodeOnInvoiceWrapper;
		private TextBoxField fldInvoiceQRCodeValue;
		/// <summary>
		/// One paper-roll checkbox for each of the retail-invoice, Restu-invoice and KOT outputs.
		/// </summary>
		private CheckBoxEx cbInvoiceUsePaperRoll;
		private CheckBoxEx cbRestuInvoiceUsePaperRoll;
		private CheckBoxEx cbKOTUsePaperRoll;
		private PanelEx pnlRestuInvoiceBusinessInfoProperties;
		private SeparatorVertical separatorVertical12;
		private SeparatorVertical separatorVertical14;
		private SeparatorVertical separatorVertical13;
		private SeparatorVertical separatorVertical15;
		private SeparatorVertical separatorVertical16;
		private System.Windows.Forms.Panel panel4;
		private CheckBoxEx cbShowQRCodeOnRestuInvoice;
		private System.Windows.Forms.GroupBox gbShowQRCodeOnRestuInvoiceWrapper;
		private TextBoxField fldRestuInvoiceQRCodeValue;
		/// <summary>
		/// The copy counts use NumericField rather than a text box, one for each invoice kind.
		/// </summary>
		private NumericField fldInvoicePrintNoOfCopies;
		private NumericField fldRestuInvoicePrintNoOfCopies;
		/// <summary>
		/// The department tree and its own save button are separate from btnSave, so department
		/// settings have a save control of their own.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tblDepartments;
		private Heading3 lblHeadingsDepartments;
		private System.Windows.Forms.TreeView tvDepartments;
		private Separator separator9;
		private System.Windows.Forms.TableLayoutPanel tblButton;
		private ButtonEx btnSaveDepartmentSettings;
		private CheckBoxEx cbShowCustomerBalanceOnInvoice;
		private SeparatorVertical separatorVertical17;
		private SeparatorVertical separatorVertical18;
		private CheckBoxEx cbShowBarcodeOnInvoice;
		private CheckBoxEx cbShowCustomerBalanceOnRestuInvoice;
		private SeparatorVertical separatorVertical4;
		private SeparatorVertical separatorVertical19;
		private CheckBoxEx cbShowBarcodeOnRestuInvoice;
		private CheckBoxEx cbShowItemCodeOnInvoice;
		private SeparatorVertical separatorVertical20;

		/// <summary>
		/// The address is built only when the cached m_BusinessAddress is null or whitespace. Once
		/// it holds visible text, later changes to the license record are not picked up. If all
		/// three license parts are blank, nothing is cached and every call repeats the check.
		/// </summary>
		private static string BusinessAddress
		{
			get
			{
				// The parts are appended in the order address, city, state or province, skipping
				// blank ones and inserting ", " only between present parts. With address "A", a
				// blank city and state "C", the result is "A, C". With only city "B", it is "B".
				if (string.IsNullOrWhiteSpace(m_BusinessAddress))
				{
					if (!string.IsNullOrWhiteSpace(LinkedPOS.Common.CLicenseInfo.INSTANCE.Address))
					{
						m_BusinessAddress = LinkedPOS.Common.CLicenseInfo.INSTANCE.Address;
					}
					if (!string.IsNullOrWhiteSpace(LinkedPOS.Common.CLicenseInfo.INSTANCE.City))
					{
						// This re-check keeps the city from gaining a leading ", " when the
						// address part was blank.
						if (string.IsNullOrWhiteSpace(m_BusinessAddress))
						{
							m_BusinessAddress = LinkedPOS.Common.CLicenseInfo.INSTANCE.City;
						}
						else
						{
							m_BusinessAddress = m_BusinessAddress + ", " + LinkedPOS.Common.CLicenseInfo.INSTANCE.City;
						}
					}
					if (!string.IsNullOrWhiteSpace(LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince))
					{
						// Same guard for the state or province, so a lone state yields no
						// separator.
						if (string.IsNullOrWhiteSpace(m_BusinessAddress))
						{
							m_BusinessAddress = LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince;
						}
						else
						{
							m_BusinessAddress = m_BusinessAddress + ", " + LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince;
						}
					}
				}
				return m_BusinessAddress;
			}
		}

		/// <summary>
		/// A newly constructed PrinterSettings refers to the system default printer. Each output
		/// kind starts there and holds its own instance, so changing one does not alter the others.
		/// </summary>
		private System.Drawing.Printing.PrinterSettings m_InvoicePrinterSetting = new System.Drawing.Printing.PrinterSettings();
		private System.Drawing.Printing.PrinterSettings m_ReportsPrinterSetting = new System.Drawing.Printing.PrinterSettings();
		private System.Drawing.Printing.PrinterSettings m_RestaurantInvoicePrinterSetting = new System.Drawing.Printing.PrinterSettings();
		private System.Drawing.Printing.PrinterSettings m_KOTPrinterSetting = new System.Drawing.Printing.PrinterSettings();

		/// <summary>
		/// Starts empty, with no entries added in this constructor. It holds printer names as plain
		/// strings, separate from the PrinterSettings objects.
		/// </summary>
		private System.Collections.Generic.List<string> m_InstalledPrinters = new List<string>();
		private string m_SystemDefaultPrinterName = "";

		public ReportsSettings()
		{			
			// The locale layout is applied to the bare form before InitializeComponent creates and
			// adds the child controls, so the two calls run in this order.
			CLocale.SetLayout(this);
			InitializeComponent();
		}
	}
}
