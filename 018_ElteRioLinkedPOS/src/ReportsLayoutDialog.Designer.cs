namespace ElteRio.LinkedPOS
{
public partial class ReportsLayoutDialog : ElteRio.Windows.ThemedForm
{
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
	public const string PAPER_SIZE_A4 = "A4";
	public const string PAPER_SIZE_LETTER = "Letter";
    public const string PAPER_SIZE_LEGAL = "Legal";



    private bool m_LoadRetailInvoicePreview = false;
    private bool m_LoadRetailDepartmentPreview = false;

    private bool m_LoadRestuInvoicePreview = false;
    private bool m_LoadRestuDepartmentPreview = false;

    private bool m_LoadPropertyInvoicePreview = false;

    private bool m_LoadQuotationsPreview = false;
    private bool m_LoadReportsPreview = false;

    private bool m_IsRetailDepartmentTabLoaded = false;
    private bool m_IsRestuInvoiceTabLoaded = false;
    private bool m_IsRestuDepartmentTabLoaded = false;
    private bool m_IsPropertyInvoiceTabLoaded = false;
    private bool m_IsQuotationsTabLoaded = false;
    private bool m_IsReportsTabLoaded = false;

		#region CODE BEHIND

		private System.Drawing.Printing.PrinterSettings m_RetailInvoicePrinterSetting = new System.Drawing.Printing.PrinterSettings();
        private System.Drawing.Printing.PrinterSettings m_RetailInvoiceSecondCopyPrinterSetting = new System.Drawing.Printing.PrinterSettings();
        private System.Drawing.Printing.PrinterSettings m_RetailDepartmentPrinterSetting = new System.Drawing.Printing.PrinterSettings();

		private System.Drawing.Printing.PrinterSettings m_RestaurantInvoicePrinterSetting = new System.Drawing.Printing.PrinterSettings();
        private System.Drawing.Printing.PrinterSettings m_RestuDepartmentPrinterSetting = new System.Drawing.Printing.PrinterSettings();

        private System.Drawing.Printing.PrinterSettings m_PropertyInvoicePrinterSetting = new System.Drawing.Printing.PrinterSettings();

        private System.Drawing.Printing.PrinterSettings m_QuotationPrinterSetting = new System.Drawing.Printing.PrinterSettings();
		private System.Drawing.Printing.PrinterSettings m_ReportsPrinterSetting = new System.Drawing.Printing.PrinterSettings();

		private System.Collections.Generic.List<string> m_InstalledPrinters = new System.Collections.Generic.List<string>();

        private string m_SystemDefaultPrinterName = "";

		private System.Collections.Generic.SortedList<int, ElteRio.LinkedPOS.IntegrationKit.VMItemDepartments> m_ItemDepartmentsList = null;
        private System.Collections.Generic.SortedList<int, ElteRio.LinkedPOS.IntegrationKit.VMRestuDepartments> m_RestuDepartmentsList = null;

        private ElteRio.LinkedPOS.IntegrationKit.VMItemDepartments m_SelectedRetailDepartment = null;
        private ElteRio.LinkedPOS.IntegrationKit.CRetailDepartmentPrinterSettings m_SelectedSaleDeskRetailDepartmentSettings = null;
        private System.Collections.Generic.List<ElteRio.LinkedPOS.IntegrationKit.CRetailDepartmentPrinterSettings> m_SelectedRetailDepartmentSettingsList = null;

        private ElteRio.LinkedPOS.IntegrationKit.VMRestuDepartments m_SelectedRestuDepartment = null;
        private ElteRio.LinkedPOS.IntegrationKit.CRestuDepartmentPrinterSettings m_SelectedSaleDeskRestuDepartmentSettings = null;
        private System.Collections.Generic.List<ElteRio.LinkedPOS.IntegrationKit.CRestuDepartmentPrinterSettings> m_SelectedRestuDepartmentSettingsList = null;

        private QuotationOptionsDialog m_QuotationOptionsDialog = new QuotationOptionsDialog() { Title = "QUOTATION_SETTINGS" };

        private InvoiceOptionsDialog m_RetailSaleInvoiceOptionsDialog = new InvoiceOptionsDialog() { Title = "RETAIL_INVOICE_SETTINGS" };
        private InvoiceOptionsDialog m_RestuSaleInvoiceOptionsDialog = new InvoiceOptionsDialog() { Title = "RESTU_INVOICE_SETTINGS" };

        private PropertyOptionsDialog m_PropertyInvoiceOptionsDialog = new PropertyOptionsDialog() { Title = "PROPERTY_INVOICE_SETTINGS" };

        #endregion

        #region PROPERTIES

        private static string BusinessAddress
        {
            get
            {
                if(string.IsNullOrWhiteSpace(m_BusinessAddress))
                {
                    if (!string.IsNullOrWhiteSpace(ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Address))
                    {
                        m_BusinessAddress = ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Address;
                    }

                    if (!string.IsNullOrWhiteSpace(ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.City))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                        {
                            m_BusinessAddress = ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.City;
                        }
                        else
                        {
                            m_BusinessAddress = m_BusinessAddress + ", " + ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.City;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince))
                    {
                        if (string.IsNullOrWhiteSpace(m_BusinessAddress))
                        {
                            m_BusinessAddress = ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince;
                        }
                        else
                        {
                            m_BusinessAddress = m_BusinessAddress + ", " + ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.StateOrProvince;
                        }
                    }
                }
                return m_BusinessAddress;
            }
        }

        #endregion
     #region CONSTRUCTOR

     public ReportsLayoutDialog()
		{
            ElteRio.Common.CLocale.SetLayout(this);

            InitializeComponent();
		}

		#endregion
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ElteRio.Windows.ButtonEx btnSave;
    private ElteRio.Windows.ButtonEx btnClose;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private ElteRio.Windows.TabControlEx ctrlTab;
    private System.Windows.Forms.TabPage tabRetail;
    private System.Windows.Forms.TabPage tabReports;
    private ElteRio.Windows.PanelEx pnlLeftInvoices;
    private FastReport.Preview.PreviewControl ctrlPrintPreviewReports;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoicePrinter;
    private ElteRio.Windows.Separator separator1;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoicePrintingPaperSize;
    private ElteRio.Windows.Separator separator2;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoicePrintPreviewOptions;
    private ElteRio.Windows.PanelEx pnlLeftReports;
    private ElteRio.Windows.ComboBoxStringValueField cboReportsPrintPreviewOptions;
    private ElteRio.Windows.Separator separator3;
    private ElteRio.Windows.ComboBoxStringValueField cboReportsPrintingPaperSize;
    private ElteRio.Windows.Separator separator4;
    private ElteRio.Windows.ComboBoxStringValueField cboReportsPrinter;
    private ElteRio.Windows.Separator separator5;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoicePrintingSize;
    private ElteRio.Windows.ButtonEx btnPrint;
    private ElteRio.Windows.Separator separator10;
    private ElteRio.Windows.TableLayoutPanelEx tblMain;
    private ElteRio.Windows.TableLayoutPanelEx tblLeft;
    private ElteRio.Windows.TableLayoutPanelEx tblButtons;
    private ElteRio.Windows.TableLayoutPanelEx tblInvoices;
    private ElteRio.Windows.TableLayoutPanelEx tblReports;
    private ElteRio.Windows.Separator separator12;
    private ElteRio.Windows.CheckBoxEx cbShowLogoOnReports;
    private ElteRio.Windows.TableLayoutPanelEx tblRestuDepartmentOrders;
    private ElteRio.Windows.PanelEx pnlKOTPrintOptionsWrapper;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuDepartmentPrintingSize;
    private ElteRio.Windows.Separator separator19;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuDepartmentPrintingPaperSize;
    private ElteRio.Windows.Separator separator20;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuDepartmentPrinter;
    private FastReport.Preview.PreviewControl ctrlRestuDepartmentPrintPreview;
    private System.Windows.Forms.TabPage tabResturant;
    private ElteRio.Windows.TableLayoutPanelEx tblRestaurantPrintSettings;
    private ElteRio.Windows.PanelEx panelEx3;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuInvoicePrintPreviewOptions;
    private ElteRio.Windows.Separator separator21;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuInvoicePrintingSize;
    private ElteRio.Windows.Separator separator22;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuInvoicePrintingPaperSize;
    private ElteRio.Windows.Separator separator23;
    private ElteRio.Windows.ComboBoxStringValueField cboRestuInvoicePrinter;
    private ElteRio.Windows.CheckBoxEx cbRetailInvoiceUsePaperRoll;
    private ElteRio.Windows.CheckBoxEx cbRestuInvoiceUsePaperRoll;
    private ElteRio.Windows.CheckBoxEx cbRestuDepartmentUsePaperRoll;
    private ElteRio.Windows.NumericField fldRetailInvoicePrintNoOfCopies;
    private ElteRio.Windows.NumericField fldRestuInvoicePrintNoOfCopies;
    private System.Windows.Forms.TableLayoutPanel tblDepartments;
    private ElteRio.Windows.Heading3 lblHeadingRestuDepartments;
    private System.Windows.Forms.TreeView tvRestuDepartments;
    private ElteRio.Windows.Separator separator9;
    private System.Windows.Forms.TableLayoutPanel tblButton;
    private ElteRio.Windows.ButtonEx btnSaveRestuDepartmentSettings;
    private System.Windows.Forms.TabPage tabQuotation;
    private ElteRio.Windows.TableLayoutPanelEx tblQuotationPrintSettings;
    private ElteRio.Windows.PanelEx panelEx1;
    private ElteRio.Windows.NumericField fldQuotationPrintNoOfCopies;
    private ElteRio.Windows.ComboBoxStringValueField cboQuotationPrintPreviewOptions;
    private ElteRio.Windows.Separator separator6;
    private ElteRio.Windows.ComboBoxStringValueField cboQuotationPrintingSize;
    private ElteRio.Windows.Separator separator7;
    private ElteRio.Windows.CheckBoxEx cbQuotationUsePaperRoll;
    private ElteRio.Windows.ComboBoxStringValueField cboQuotationPrintingPaperSize;
    private ElteRio.Windows.Separator separator8;
    private ElteRio.Windows.ComboBoxStringValueField cboQuotationPrinter;
    private FastReport.Preview.PreviewControl ctrlPrintPreviewRetailInvoices;
    private FastReport.Preview.PreviewControl ctrlPrintPreviewQuotations;
    private FastReport.Preview.PreviewControl ctrlPrintPreviewRestuInvoices;
    private System.Windows.Forms.TabPage tabProperty;
    private ElteRio.Windows.TableLayoutPanelEx tblPropertyInvoicePrintSettings;
    private FastReport.Preview.PreviewControl ctrlPrintPreviewPropertyInvoice;
    private ElteRio.Windows.PanelEx panelEx2;
    private ElteRio.Windows.NumericField fldPropertyInvoicePrintNoOfCopies;
    private ElteRio.Windows.ComboBoxStringValueField cboPropertyInvoicePrintPreviewOptions;
    private ElteRio.Windows.Separator separator11;
    private ElteRio.Windows.ComboBoxStringValueField cboPropertyInvoicePrintingSize;
    private ElteRio.Windows.Separator separator13;
    private ElteRio.Windows.CheckBoxEx cbPropertyInvoiceUsePaperRoll;
    private ElteRio.Windows.ComboBoxStringValueField cboPropertyInvoicePrintingPaperSize;
    private ElteRio.Windows.Separator separator14;
    private ElteRio.Windows.ComboBoxStringValueField cboPropertyInvoicePrinter;
    private ElteRio.Windows.TabControlEx ctrlTabRestuInvoiceSettings;
    private System.Windows.Forms.TabPage tabRestuInvoicesPrintSettings;
    private System.Windows.Forms.TabPage tabRestuDepartmentTickets;
    private ElteRio.Windows.TabControlEx ctrlTabRetailInvoiceSettings;
    private System.Windows.Forms.TabPage tabRetailInvoicesPrintSettings;
    private System.Windows.Forms.TabPage tabRetailDepartmentTickets;
    private ElteRio.Windows.TableLayoutPanelEx tblRetailDepartmentOrders;
    private ElteRio.Windows.PanelEx panelEx4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private ElteRio.Windows.ButtonEx btnSaveRetailDepartmentSettings;
    private ElteRio.Windows.Separator separator15;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailDepartmentPrintingSize;
    private ElteRio.Windows.Separator separator16;
    private ElteRio.Windows.CheckBoxEx cbRetailDepartmentUsePaperRoll;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailDepartmentPrintingPaperSize;
    private ElteRio.Windows.Separator separator17;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailDepartmentPrinter;
    private FastReport.Preview.PreviewControl ctrlRetailDepartmentPrintPreview;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TreeView tvRetailDepartments;
    private ElteRio.Windows.Heading3 lblHeadingRetailDepartments;
    private ElteRio.Windows.Separator separator18;
    private System.Windows.Forms.GroupBox gbSecondCopy;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoiceSecondCopyPrinter;
    private ElteRio.Windows.Separator separator24;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoiceSecondCopyPrintingPaperSize;
    private ElteRio.Windows.CheckBoxEx cbRetailInvoiceSecondCopyUsePaperRoll;
    private ElteRio.Windows.Separator separator25;
    private ElteRio.Windows.ComboBoxStringValueField cboRetailInvoiceSecondCopyPrintingSize;
    private ElteRio.Windows.Spacer spacer2;
    private ElteRio.Windows.Spacer spacer1;
    private ElteRio.Windows.CheckBoxEx cbEnableSecondCopy;
    private ElteRio.Windows.NumericField fldRetailInvoiceSecondCopyPrintNoOfCopies;
    private ElteRio.Windows.CheckBoxEx cbRetailInvoiceDepartmentPriting;
    private ElteRio.Windows.Spacer spacer3;
}
}
