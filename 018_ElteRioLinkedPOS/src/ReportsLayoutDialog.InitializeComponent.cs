namespace ElteRio.LinkedPOS
{
    partial class ReportsLayoutDialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabRetail = new System.Windows.Forms.TabPage();
            this.tabReports = new System.Windows.Forms.TabPage();
            this.pnlLeftInvoices = new ElteRio.Windows.PanelEx();
            this.ctrlPrintPreviewReports = new FastReport.Preview.PreviewControl();
            this.cboRetailInvoicePrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.cboRetailInvoicePrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.cboRetailInvoicePrintPreviewOptions = new ElteRio.Windows.ComboBoxStringValueField();
            this.pnlLeftReports = new ElteRio.Windows.PanelEx();
            this.cboReportsPrintPreviewOptions = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.cboReportsPrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.cboReportsPrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.cboRetailInvoicePrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.separator10 = new ElteRio.Windows.Separator();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblLeft = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblInvoices = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblReports = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.separator12 = new ElteRio.Windows.Separator();
            this.cbShowLogoOnReports = new ElteRio.Windows.CheckBoxEx();
            this.tblRestuDepartmentOrders = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlKOTPrintOptionsWrapper = new ElteRio.Windows.PanelEx();
            this.cboRestuDepartmentPrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator19 = new ElteRio.Windows.Separator();
            this.cboRestuDepartmentPrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator20 = new ElteRio.Windows.Separator();
            this.cboRestuDepartmentPrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.ctrlRestuDepartmentPrintPreview = new FastReport.Preview.PreviewControl();
            this.tabResturant = new System.Windows.Forms.TabPage();
            this.tblRestaurantPrintSettings = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.panelEx3 = new ElteRio.Windows.PanelEx();
            this.cboRestuInvoicePrintPreviewOptions = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator21 = new ElteRio.Windows.Separator();
            this.cboRestuInvoicePrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator22 = new ElteRio.Windows.Separator();
            this.cboRestuInvoicePrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator23 = new ElteRio.Windows.Separator();
            this.cboRestuInvoicePrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.cbRetailInvoiceUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.cbRestuInvoiceUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.cbRestuDepartmentUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.fldRetailInvoicePrintNoOfCopies = new ElteRio.Windows.NumericField();
            this.fldRestuInvoicePrintNoOfCopies = new ElteRio.Windows.NumericField();
            this.tblDepartments = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeadingRestuDepartments = new ElteRio.Windows.Heading3();
            this.tvRestuDepartments = new System.Windows.Forms.TreeView();
            this.separator9 = new ElteRio.Windows.Separator();
            this.tblButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveRestuDepartmentSettings = new ElteRio.Windows.ButtonEx();
            this.tabQuotation = new System.Windows.Forms.TabPage();
            this.tblQuotationPrintSettings = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.panelEx1 = new ElteRio.Windows.PanelEx();
            this.fldQuotationPrintNoOfCopies = new ElteRio.Windows.NumericField();
            this.cboQuotationPrintPreviewOptions = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.cboQuotationPrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.cbQuotationUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.cboQuotationPrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.cboQuotationPrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.ctrlPrintPreviewRetailInvoices = new FastReport.Preview.PreviewControl();
            this.ctrlPrintPreviewQuotations = new FastReport.Preview.PreviewControl();
            this.ctrlPrintPreviewRestuInvoices = new FastReport.Preview.PreviewControl();
            this.tabProperty = new System.Windows.Forms.TabPage();
            this.tblPropertyInvoicePrintSettings = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.ctrlPrintPreviewPropertyInvoice = new FastReport.Preview.PreviewControl();
            this.panelEx2 = new ElteRio.Windows.PanelEx();
            this.fldPropertyInvoicePrintNoOfCopies = new ElteRio.Windows.NumericField();
            this.cboPropertyInvoicePrintPreviewOptions = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator11 = new ElteRio.Windows.Separator();
            this.cboPropertyInvoicePrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator13 = new ElteRio.Windows.Separator();
            this.cbPropertyInvoiceUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.cboPropertyInvoicePrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator14 = new ElteRio.Windows.Separator();
            this.cboPropertyInvoicePrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.ctrlTabRestuInvoiceSettings = new ElteRio.Windows.TabControlEx();
            this.tabRestuInvoicesPrintSettings = new System.Windows.Forms.TabPage();
            this.tabRestuDepartmentTickets = new System.Windows.Forms.TabPage();
            this.ctrlTabRetailInvoiceSettings = new ElteRio.Windows.TabControlEx();
            this.tabRetailInvoicesPrintSettings = new System.Windows.Forms.TabPage();
            this.tabRetailDepartmentTickets = new System.Windows.Forms.TabPage();
            this.tblRetailDepartmentOrders = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.panelEx4 = new ElteRio.Windows.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveRetailDepartmentSettings = new ElteRio.Windows.ButtonEx();
            this.separator15 = new ElteRio.Windows.Separator();
            this.cboRetailDepartmentPrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator16 = new ElteRio.Windows.Separator();
            this.cbRetailDepartmentUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.cboRetailDepartmentPrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator17 = new ElteRio.Windows.Separator();
            this.cboRetailDepartmentPrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.ctrlRetailDepartmentPrintPreview = new FastReport.Preview.PreviewControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tvRetailDepartments = new System.Windows.Forms.TreeView();
            this.lblHeadingRetailDepartments = new ElteRio.Windows.Heading3();
            this.separator18 = new ElteRio.Windows.Separator();
            this.gbSecondCopy = new System.Windows.Forms.GroupBox();
            this.cboRetailInvoiceSecondCopyPrinter = new ElteRio.Windows.ComboBoxStringValueField();
            this.separator24 = new ElteRio.Windows.Separator();
            this.cboRetailInvoiceSecondCopyPrintingPaperSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.cbRetailInvoiceSecondCopyUsePaperRoll = new ElteRio.Windows.CheckBoxEx();
            this.separator25 = new ElteRio.Windows.Separator();
            this.cboRetailInvoiceSecondCopyPrintingSize = new ElteRio.Windows.ComboBoxStringValueField();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.cbEnableSecondCopy = new ElteRio.Windows.CheckBoxEx();
            this.fldRetailInvoiceSecondCopyPrintNoOfCopies = new ElteRio.Windows.NumericField();
            this.cbRetailInvoiceDepartmentPriting = new ElteRio.Windows.CheckBoxEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.ctrlTab.SuspendLayout();
            this.tabRetail.SuspendLayout();
            this.tabReports.SuspendLayout();
            this.pnlLeftInvoices.SuspendLayout();
            this.pnlLeftReports.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.tblInvoices.SuspendLayout();
            this.tblReports.SuspendLayout();
            this.tblRestuDepartmentOrders.SuspendLayout();
            this.pnlKOTPrintOptionsWrapper.SuspendLayout();
            this.tabResturant.SuspendLayout();
            this.tblRestaurantPrintSettings.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tblDepartments.SuspendLayout();
            this.tblButton.SuspendLayout();
            this.tabQuotation.SuspendLayout();
            this.tblQuotationPrintSettings.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tabProperty.SuspendLayout();
            this.tblPropertyInvoicePrintSettings.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.ctrlTabRestuInvoiceSettings.SuspendLayout();
            this.tabRestuInvoicesPrintSettings.SuspendLayout();
            this.tabRestuDepartmentTickets.SuspendLayout();
            this.ctrlTabRetailInvoiceSettings.SuspendLayout();
            this.tabRetailInvoicesPrintSettings.SuspendLayout();
            this.tabRetailDepartmentTickets.SuspendLayout();
            this.tblRetailDepartmentOrders.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbSecondCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "CLOSE";
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ctrlTab
            // 
            this.ctrlTab.Controls.Add(this.tabRetail);
            this.ctrlTab.Controls.Add(this.tabResturant);
            this.ctrlTab.Controls.Add(this.tabProperty);
            this.ctrlTab.Controls.Add(this.tabQuotation);
            this.ctrlTab.Controls.Add(this.tabReports);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabRetail
            // 
            this.tabRetail.Controls.Add(this.ctrlTabRetailInvoiceSettings);
            this.tabRetail.Name = "tabRetail";
            this.tabRetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabRetail.Text = "RETAIL";
            this.tabRetail.UseVisualStyleBackColor = true;
            // 
            // tabReports
            // 
            this.tabReports.Controls.Add(this.tblReports);
            this.tabReports.Name = "tabReports";
            this.tabReports.Padding = new System.Windows.Forms.Padding(3);
            this.tabReports.Text = "REPORTS";
            this.tabReports.UseVisualStyleBackColor = true;
            // 
            // pnlLeftInvoices
            // 
            this.pnlLeftInvoices.Controls.Add(this.spacer3);
            this.pnlLeftInvoices.Controls.Add(this.gbSecondCopy);
            this.pnlLeftInvoices.Controls.Add(this.spacer1);
            this.pnlLeftInvoices.Controls.Add(this.cbRetailInvoiceDepartmentPriting);
            this.pnlLeftInvoices.Controls.Add(this.separator10);
            this.pnlLeftInvoices.Controls.Add(this.fldRetailInvoicePrintNoOfCopies);
            this.pnlLeftInvoices.Controls.Add(this.cboRetailInvoicePrintPreviewOptions);
            this.pnlLeftInvoices.Controls.Add(this.separator5);
            this.pnlLeftInvoices.Controls.Add(this.cboRetailInvoicePrintingSize);
            this.pnlLeftInvoices.Controls.Add(this.separator2);
            this.pnlLeftInvoices.Controls.Add(this.cbRetailInvoiceUsePaperRoll);
            this.pnlLeftInvoices.Controls.Add(this.cboRetailInvoicePrintingPaperSize);
            this.pnlLeftInvoices.Controls.Add(this.separator1);
            this.pnlLeftInvoices.Controls.Add(this.cboRetailInvoicePrinter);
            this.pnlLeftInvoices.Controls.Add(this.cbEnableSecondCopy);
            this.pnlLeftInvoices.AutoScroll = true;
            this.pnlLeftInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftInvoices.Name = "pnlLeftInvoices";
            this.pnlLeftInvoices.Padding = new System.Windows.Forms.Padding(6);
            // 
            // ctrlPrintPreviewReports
            // 
            this.ctrlPrintPreviewReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreviewReports.Name = "ctrlPrintPreviewReports";
            // 
            // cboRetailInvoicePrinter
            // 
            this.cboRetailInvoicePrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoicePrinter.Name = "cboRetailInvoicePrinter";
            this.cboRetailInvoicePrinter.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoicePrinter._LabelText = "PRINTER";
            this.cboRetailInvoicePrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRetailInvoicePrinter__OnSelectedItemChanged);
            // 
            // separator1
            // 
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailInvoicePrintingPaperSize
            // 
            this.cboRetailInvoicePrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoicePrintingPaperSize.Name = "cboRetailInvoicePrintingPaperSize";
            this.cboRetailInvoicePrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoicePrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboRetailInvoicePrintingPaperSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRetailInvoicePrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator2
            // 
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailInvoicePrintPreviewOptions
            // 
            this.cboRetailInvoicePrintPreviewOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoicePrintPreviewOptions.Name = "cboRetailInvoicePrintPreviewOptions";
            this.cboRetailInvoicePrintPreviewOptions.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoicePrintPreviewOptions._LabelText = "PRINT_PREVIEW_OPTIONS";
            this.cboRetailInvoicePrintPreviewOptions._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboInvoicePrintPreviewOptions__OnSelectedItemChanged);
            // 
            // pnlLeftReports
            // 
            this.pnlLeftReports.Controls.Add(this.cbShowLogoOnReports);
            this.pnlLeftReports.Controls.Add(this.separator12);
            this.pnlLeftReports.Controls.Add(this.cboReportsPrintPreviewOptions);
            this.pnlLeftReports.Controls.Add(this.separator3);
            this.pnlLeftReports.Controls.Add(this.cboReportsPrintingPaperSize);
            this.pnlLeftReports.Controls.Add(this.separator4);
            this.pnlLeftReports.Controls.Add(this.cboReportsPrinter);
            this.pnlLeftReports.AutoScroll = true;
            this.pnlLeftReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftReports.Name = "pnlLeftReports";
            this.pnlLeftReports.Padding = new System.Windows.Forms.Padding(6);
            // 
            // cboReportsPrintPreviewOptions
            // 
            this.cboReportsPrintPreviewOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboReportsPrintPreviewOptions.Name = "cboReportsPrintPreviewOptions";
            this.cboReportsPrintPreviewOptions.Size = new System.Drawing.Size(290, 41);
            this.cboReportsPrintPreviewOptions._LabelText = "PRINT_PREVIEW_OPTIONS";
            // 
            // separator3
            // 
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(290, 10);
            // 
            // cboReportsPrintingPaperSize
            // 
            this.cboReportsPrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboReportsPrintingPaperSize.Name = "cboReportsPrintingPaperSize";
            this.cboReportsPrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboReportsPrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboReportsPrintingPaperSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboReportsPrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator4
            // 
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(290, 10);
            // 
            // cboReportsPrinter
            // 
            this.cboReportsPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboReportsPrinter.Name = "cboReportsPrinter";
            this.cboReportsPrinter.Size = new System.Drawing.Size(290, 41);
            this.cboReportsPrinter._LabelText = "PRINTER";
            this.cboReportsPrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboReportsPrinter__OnSelectedItemChanged);
            // 
            // separator5
            // 
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailInvoicePrintingSize
            // 
            this.cboRetailInvoicePrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoicePrintingSize.Name = "cboRetailInvoicePrintingSize";
            this.cboRetailInvoicePrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoicePrintingSize._LabelText = "PRINTING_SIZE";
            this.cboRetailInvoicePrintingSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRetailInvoicePrintingSize__OnSelectedItemChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "PRINT";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // separator10
            // 
            this.separator10.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator10.Name = "separator10";
            this.separator10.Size = new System.Drawing.Size(290, 10);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ctrlTab, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 1);
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            // 
            // tblLeft
            // 
            this.tblLeft.ColumnCount = 1;
            this.tblLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLeft.RowCount = 1;
            this.tblLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLeft.Name = "tblLeft";
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Controls.Add(this.btnSave, 2, 0);
            this.tblButtons.Controls.Add(this.btnClose, 3, 0);
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            // 
            // tblInvoices
            // 
            this.tblInvoices.ColumnCount = 2;
            this.tblInvoices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblInvoices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInvoices.Controls.Add(this.pnlLeftInvoices, 0, 0);
            this.tblInvoices.Controls.Add(this.ctrlPrintPreviewRetailInvoices, 1, 0);
            this.tblInvoices.RowCount = 1;
            this.tblInvoices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblInvoices.Name = "tblInvoices";
            // 
            // tblReports
            // 
            this.tblReports.ColumnCount = 2;
            this.tblReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReports.Controls.Add(this.pnlLeftReports, 0, 0);
            this.tblReports.Controls.Add(this.ctrlPrintPreviewReports, 1, 0);
            this.tblReports.RowCount = 1;
            this.tblReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblReports.Name = "tblReports";
            // 
            // separator12
            // 
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Name = "separator12";
            this.separator12.Size = new System.Drawing.Size(290, 10);
            // 
            // cbShowLogoOnReports
            // 
            this.cbShowLogoOnReports.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowLogoOnReports.Name = "cbShowLogoOnReports";
            this.cbShowLogoOnReports.Size = new System.Drawing.Size(290, 24);
            this.cbShowLogoOnReports.Text = "SHOW_LOGO";
            this.cbShowLogoOnReports.CheckedChanged += new System.EventHandler(this.cbShowLogoOnReports_CheckedChanged);
            // 
            // tblRestuDepartmentOrders
            // 
            this.tblRestuDepartmentOrders.ColumnCount = 3;
            this.tblRestuDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tblRestuDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblRestuDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestuDepartmentOrders.Controls.Add(this.tblDepartments, 0, 0);
            this.tblRestuDepartmentOrders.Controls.Add(this.pnlKOTPrintOptionsWrapper, 1, 0);
            this.tblRestuDepartmentOrders.Controls.Add(this.ctrlRestuDepartmentPrintPreview, 2, 0);
            this.tblRestuDepartmentOrders.RowCount = 1;
            this.tblRestuDepartmentOrders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestuDepartmentOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRestuDepartmentOrders.Name = "tblRestuDepartmentOrders";
            // 
            // pnlKOTPrintOptionsWrapper
            // 
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.tblButton);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.cboRestuDepartmentPrintingSize);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.separator19);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.cbRestuDepartmentUsePaperRoll);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.cboRestuDepartmentPrintingPaperSize);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.separator20);
            this.pnlKOTPrintOptionsWrapper.Controls.Add(this.cboRestuDepartmentPrinter);
            this.pnlKOTPrintOptionsWrapper.AutoScroll = true;
            this.pnlKOTPrintOptionsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKOTPrintOptionsWrapper.Name = "pnlKOTPrintOptionsWrapper";
            this.pnlKOTPrintOptionsWrapper.Padding = new System.Windows.Forms.Padding(6);
            // 
            // cboRestuDepartmentPrintingSize
            // 
            this.cboRestuDepartmentPrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuDepartmentPrintingSize.Name = "cboRestuDepartmentPrintingSize";
            this.cboRestuDepartmentPrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboRestuDepartmentPrintingSize._LabelText = "PRINTING_SIZE";
            // 
            // separator19
            // 
            this.separator19.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator19.Name = "separator19";
            this.separator19.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRestuDepartmentPrintingPaperSize
            // 
            this.cboRestuDepartmentPrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuDepartmentPrintingPaperSize.Name = "cboRestuDepartmentPrintingPaperSize";
            this.cboRestuDepartmentPrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboRestuDepartmentPrintingPaperSize._LabelText = "PAPER_SIZE";
            // 
            // separator20
            // 
            this.separator20.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator20.Name = "separator20";
            this.separator20.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRestuDepartmentPrinter
            // 
            this.cboRestuDepartmentPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuDepartmentPrinter.Name = "cboRestuDepartmentPrinter";
            this.cboRestuDepartmentPrinter.Size = new System.Drawing.Size(290, 41);
            this.cboRestuDepartmentPrinter._LabelText = "PRINTER";
            // 
            // ctrlRestuDepartmentPrintPreview
            // 
            this.ctrlRestuDepartmentPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRestuDepartmentPrintPreview.Name = "ctrlRestuDepartmentPrintPreview";
            // 
            // tabResturant
            // 
            this.tabResturant.Controls.Add(this.ctrlTabRestuInvoiceSettings);
            this.tabResturant.Name = "tabResturant";
            this.tabResturant.Padding = new System.Windows.Forms.Padding(3);
            this.tabResturant.Text = "RESTAURANT";
            this.tabResturant.UseVisualStyleBackColor = true;
            // 
            // tblRestaurantPrintSettings
            // 
            this.tblRestaurantPrintSettings.ColumnCount = 2;
            this.tblRestaurantPrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblRestaurantPrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestaurantPrintSettings.Controls.Add(this.panelEx3, 0, 0);
            this.tblRestaurantPrintSettings.Controls.Add(this.ctrlPrintPreviewRestuInvoices, 1, 0);
            this.tblRestaurantPrintSettings.RowCount = 1;
            this.tblRestaurantPrintSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRestaurantPrintSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRestaurantPrintSettings.Name = "tblRestaurantPrintSettings";
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.fldRestuInvoicePrintNoOfCopies);
            this.panelEx3.Controls.Add(this.cboRestuInvoicePrintPreviewOptions);
            this.panelEx3.Controls.Add(this.separator21);
            this.panelEx3.Controls.Add(this.cboRestuInvoicePrintingSize);
            this.panelEx3.Controls.Add(this.separator22);
            this.panelEx3.Controls.Add(this.cbRestuInvoiceUsePaperRoll);
            this.panelEx3.Controls.Add(this.cboRestuInvoicePrintingPaperSize);
            this.panelEx3.Controls.Add(this.separator23);
            this.panelEx3.Controls.Add(this.cboRestuInvoicePrinter);
            this.panelEx3.AutoScroll = true;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(6);
            // 
            // cboRestuInvoicePrintPreviewOptions
            // 
            this.cboRestuInvoicePrintPreviewOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuInvoicePrintPreviewOptions.Name = "cboRestuInvoicePrintPreviewOptions";
            this.cboRestuInvoicePrintPreviewOptions.Size = new System.Drawing.Size(290, 41);
            this.cboRestuInvoicePrintPreviewOptions._LabelText = "PRINT_PREVIEW_OPTIONS";
            this.cboRestuInvoicePrintPreviewOptions._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRestuInvoicePrintPreviewOptions__OnSelectedItemChanged);
            // 
            // separator21
            // 
            this.separator21.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator21.Name = "separator21";
            this.separator21.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRestuInvoicePrintingSize
            // 
            this.cboRestuInvoicePrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuInvoicePrintingSize.Name = "cboRestuInvoicePrintingSize";
            this.cboRestuInvoicePrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboRestuInvoicePrintingSize._LabelText = "PRINTING_SIZE";
            this.cboRestuInvoicePrintingSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRestuInvoicePrintingSize__OnSelectedItemChanged);
            // 
            // separator22
            // 
            this.separator22.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator22.Name = "separator22";
            this.separator22.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRestuInvoicePrintingPaperSize
            // 
            this.cboRestuInvoicePrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuInvoicePrintingPaperSize.Name = "cboRestuInvoicePrintingPaperSize";
            this.cboRestuInvoicePrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboRestuInvoicePrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboRestuInvoicePrintingPaperSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator23
            // 
            this.separator23.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator23.Name = "separator23";
            this.separator23.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRestuInvoicePrinter
            // 
            this.cboRestuInvoicePrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRestuInvoicePrinter.Name = "cboRestuInvoicePrinter";
            this.cboRestuInvoicePrinter.Size = new System.Drawing.Size(290, 41);
            this.cboRestuInvoicePrinter._LabelText = "PRINTER";
            this.cboRestuInvoicePrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRestuInvoicePrinter__OnSelectedItemChanged);
            // 
            // cbRetailInvoiceUsePaperRoll
            // 
            this.cbRetailInvoiceUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRetailInvoiceUsePaperRoll.Name = "cbRetailInvoiceUsePaperRoll";
            this.cbRetailInvoiceUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbRetailInvoiceUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // cbRestuInvoiceUsePaperRoll
            // 
            this.cbRestuInvoiceUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRestuInvoiceUsePaperRoll.Name = "cbRestuInvoiceUsePaperRoll";
            this.cbRestuInvoiceUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbRestuInvoiceUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // cbRestuDepartmentUsePaperRoll
            // 
            this.cbRestuDepartmentUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRestuDepartmentUsePaperRoll.Name = "cbRestuDepartmentUsePaperRoll";
            this.cbRestuDepartmentUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbRestuDepartmentUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // fldRetailInvoicePrintNoOfCopies
            // 
            this.fldRetailInvoicePrintNoOfCopies.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRetailInvoicePrintNoOfCopies.Name = "fldRetailInvoicePrintNoOfCopies";
            this.fldRetailInvoicePrintNoOfCopies.Size = new System.Drawing.Size(290, 41);
            this.fldRetailInvoicePrintNoOfCopies._LabelText = "NO_OF_COPIES";
            // 
            // fldRestuInvoicePrintNoOfCopies
            // 
            this.fldRestuInvoicePrintNoOfCopies.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRestuInvoicePrintNoOfCopies.Name = "fldRestuInvoicePrintNoOfCopies";
            this.fldRestuInvoicePrintNoOfCopies.Size = new System.Drawing.Size(290, 41);
            this.fldRestuInvoicePrintNoOfCopies._LabelText = "NO_OF_COPIES";
            // 
            // tblDepartments
            // 
            this.tblDepartments.ColumnCount = 1;
            this.tblDepartments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDepartments.Controls.Add(this.lblHeadingRestuDepartments, 0, 0);
            this.tblDepartments.Controls.Add(this.separator9, 0, 1);
            this.tblDepartments.Controls.Add(this.tvRestuDepartments, 0, 2);
            this.tblDepartments.RowCount = 3;
            this.tblDepartments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblDepartments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblDepartments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDepartments.Name = "tblDepartments";
            // 
            // lblHeadingRestuDepartments
            // 
            this.lblHeadingRestuDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeadingRestuDepartments.Name = "lblHeadingRestuDepartments";
            this.lblHeadingRestuDepartments.Text = "KITCHEN_DEPARTMENTS";
            // 
            // tvRestuDepartments
            // 
            this.tvRestuDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvRestuDepartments.HideSelection = false;
            this.tvRestuDepartments.Name = "tvRestuDepartments";
            this.tvRestuDepartments.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvRestuDepartments_NodeMouseClick);
            // 
            // separator9
            // 
            this.separator9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separator9.Name = "separator9";
            this.separator9.Size = new System.Drawing.Size(290, 10);
            // 
            // tblButton
            // 
            this.tblButton.ColumnCount = 2;
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButton.Controls.Add(this.btnSaveRestuDepartmentSettings, 1, 0);
            this.tblButton.RowCount = 1;
            this.tblButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblButton.Name = "tblButton";
            this.tblButton.Size = new System.Drawing.Size(290, 40);
            // 
            // btnSaveRestuDepartmentSettings
            // 
            this.btnSaveRestuDepartmentSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveRestuDepartmentSettings.Name = "btnSaveRestuDepartmentSettings";
            this.btnSaveRestuDepartmentSettings.Text = "SAVE";
            this.btnSaveRestuDepartmentSettings.Click += new System.EventHandler(this.btnSaveRestuDepartmentSettings_Click);
            // 
            // tabQuotation
            // 
            this.tabQuotation.Controls.Add(this.tblQuotationPrintSettings);
            this.tabQuotation.Name = "tabQuotation";
            this.tabQuotation.Padding = new System.Windows.Forms.Padding(3);
            this.tabQuotation.Text = "QUOTATION";
            this.tabQuotation.UseVisualStyleBackColor = true;
            // 
            // tblQuotationPrintSettings
            // 
            this.tblQuotationPrintSettings.ColumnCount = 2;
            this.tblQuotationPrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblQuotationPrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblQuotationPrintSettings.Controls.Add(this.panelEx1, 0, 0);
            this.tblQuotationPrintSettings.Controls.Add(this.ctrlPrintPreviewQuotations, 1, 0);
            this.tblQuotationPrintSettings.RowCount = 1;
            this.tblQuotationPrintSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblQuotationPrintSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblQuotationPrintSettings.Name = "tblQuotationPrintSettings";
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.fldQuotationPrintNoOfCopies);
            this.panelEx1.Controls.Add(this.cboQuotationPrintPreviewOptions);
            this.panelEx1.Controls.Add(this.separator6);
            this.panelEx1.Controls.Add(this.cboQuotationPrintingSize);
            this.panelEx1.Controls.Add(this.separator7);
            this.panelEx1.Controls.Add(this.cbQuotationUsePaperRoll);
            this.panelEx1.Controls.Add(this.cboQuotationPrintingPaperSize);
            this.panelEx1.Controls.Add(this.separator8);
            this.panelEx1.Controls.Add(this.cboQuotationPrinter);
            this.panelEx1.AutoScroll = true;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(6);
            // 
            // fldQuotationPrintNoOfCopies
            // 
            this.fldQuotationPrintNoOfCopies.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldQuotationPrintNoOfCopies.Name = "fldQuotationPrintNoOfCopies";
            this.fldQuotationPrintNoOfCopies.Size = new System.Drawing.Size(290, 41);
            this.fldQuotationPrintNoOfCopies._LabelText = "NO_OF_COPIES";
            // 
            // cboQuotationPrintPreviewOptions
            // 
            this.cboQuotationPrintPreviewOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboQuotationPrintPreviewOptions.Name = "cboQuotationPrintPreviewOptions";
            this.cboQuotationPrintPreviewOptions.Size = new System.Drawing.Size(290, 41);
            this.cboQuotationPrintPreviewOptions._LabelText = "PRINT_PREVIEW_OPTIONS";
            this.cboQuotationPrintPreviewOptions._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboQuotationPrintPreviewOptions__OnSelectedItemChanged);
            // 
            // separator6
            // 
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(290, 10);
            // 
            // cboQuotationPrintingSize
            // 
            this.cboQuotationPrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboQuotationPrintingSize.Name = "cboQuotationPrintingSize";
            this.cboQuotationPrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboQuotationPrintingSize._LabelText = "PRINTING_SIZE";
            this.cboQuotationPrintingSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboQuotationPrintingSize__OnSelectedItemChanged);
            // 
            // separator7
            // 
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(290, 10);
            // 
            // cbQuotationUsePaperRoll
            // 
            this.cbQuotationUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbQuotationUsePaperRoll.Name = "cbQuotationUsePaperRoll";
            this.cbQuotationUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbQuotationUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // cboQuotationPrintingPaperSize
            // 
            this.cboQuotationPrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboQuotationPrintingPaperSize.Name = "cboQuotationPrintingPaperSize";
            this.cboQuotationPrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboQuotationPrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboQuotationPrintingPaperSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboQuotationPrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator8
            // 
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(290, 10);
            // 
            // cboQuotationPrinter
            // 
            this.cboQuotationPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboQuotationPrinter.Name = "cboQuotationPrinter";
            this.cboQuotationPrinter.Size = new System.Drawing.Size(290, 41);
            this.cboQuotationPrinter._LabelText = "PRINTER";
            this.cboQuotationPrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboQuotationPrinter__OnSelectedItemChanged);
            // 
            // ctrlPrintPreviewRetailInvoices
            // 
            this.ctrlPrintPreviewRetailInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreviewRetailInvoices.Name = "ctrlPrintPreviewRetailInvoices";
            // 
            // ctrlPrintPreviewQuotations
            // 
            this.ctrlPrintPreviewQuotations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreviewQuotations.Name = "ctrlPrintPreviewQuotations";
            // 
            // ctrlPrintPreviewRestuInvoices
            // 
            this.ctrlPrintPreviewRestuInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreviewRestuInvoices.Name = "ctrlPrintPreviewRestuInvoices";
            // 
            // tabProperty
            // 
            this.tabProperty.Controls.Add(this.tblPropertyInvoicePrintSettings);
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tabProperty.Text = "PROPERTY";
            this.tabProperty.UseVisualStyleBackColor = true;
            // 
            // tblPropertyInvoicePrintSettings
            // 
            this.tblPropertyInvoicePrintSettings.ColumnCount = 2;
            this.tblPropertyInvoicePrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblPropertyInvoicePrintSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPropertyInvoicePrintSettings.Controls.Add(this.panelEx2, 0, 0);
            this.tblPropertyInvoicePrintSettings.Controls.Add(this.ctrlPrintPreviewPropertyInvoice, 1, 0);
            this.tblPropertyInvoicePrintSettings.RowCount = 1;
            this.tblPropertyInvoicePrintSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPropertyInvoicePrintSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPropertyInvoicePrintSettings.Name = "tblPropertyInvoicePrintSettings";
            // 
            // ctrlPrintPreviewPropertyInvoice
            // 
            this.ctrlPrintPreviewPropertyInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPrintPreviewPropertyInvoice.Name = "ctrlPrintPreviewPropertyInvoice";
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.fldPropertyInvoicePrintNoOfCopies);
            this.panelEx2.Controls.Add(this.cboPropertyInvoicePrintPreviewOptions);
            this.panelEx2.Controls.Add(this.separator11);
            this.panelEx2.Controls.Add(this.cboPropertyInvoicePrintingSize);
            this.panelEx2.Controls.Add(this.separator13);
            this.panelEx2.Controls.Add(this.cbPropertyInvoiceUsePaperRoll);
            this.panelEx2.Controls.Add(this.cboPropertyInvoicePrintingPaperSize);
            this.panelEx2.Controls.Add(this.separator14);
            this.panelEx2.Controls.Add(this.cboPropertyInvoicePrinter);
            this.panelEx2.AutoScroll = true;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(6);
            // 
            // fldPropertyInvoicePrintNoOfCopies
            // 
            this.fldPropertyInvoicePrintNoOfCopies.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPropertyInvoicePrintNoOfCopies.Name = "fldPropertyInvoicePrintNoOfCopies";
            this.fldPropertyInvoicePrintNoOfCopies.Size = new System.Drawing.Size(290, 41);
            this.fldPropertyInvoicePrintNoOfCopies._LabelText = "NO_OF_COPIES";
            // 
            // cboPropertyInvoicePrintPreviewOptions
            // 
            this.cboPropertyInvoicePrintPreviewOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPropertyInvoicePrintPreviewOptions.Name = "cboPropertyInvoicePrintPreviewOptions";
            this.cboPropertyInvoicePrintPreviewOptions.Size = new System.Drawing.Size(290, 41);
            this.cboPropertyInvoicePrintPreviewOptions._LabelText = "PRINT_PREVIEW_OPTIONS";
            this.cboPropertyInvoicePrintPreviewOptions._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboPropertyInvoicePrintPreviewOptions__OnSelectedItemChanged);
            // 
            // separator11
            // 
            this.separator11.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator11.Name = "separator11";
            this.separator11.Size = new System.Drawing.Size(290, 10);
            // 
            // cboPropertyInvoicePrintingSize
            // 
            this.cboPropertyInvoicePrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPropertyInvoicePrintingSize.Name = "cboPropertyInvoicePrintingSize";
            this.cboPropertyInvoicePrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboPropertyInvoicePrintingSize._LabelText = "PRINTING_SIZE";
            this.cboPropertyInvoicePrintingSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboPropertyInvoicePrintingSize__OnSelectedItemChanged);
            // 
            // separator13
            // 
            this.separator13.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator13.Name = "separator13";
            this.separator13.Size = new System.Drawing.Size(290, 10);
            // 
            // cbPropertyInvoiceUsePaperRoll
            // 
            this.cbPropertyInvoiceUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPropertyInvoiceUsePaperRoll.Name = "cbPropertyInvoiceUsePaperRoll";
            this.cbPropertyInvoiceUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbPropertyInvoiceUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // cboPropertyInvoicePrintingPaperSize
            // 
            this.cboPropertyInvoicePrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPropertyInvoicePrintingPaperSize.Name = "cboPropertyInvoicePrintingPaperSize";
            this.cboPropertyInvoicePrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboPropertyInvoicePrintingPaperSize._LabelText = "PAPER_SIZE";
            this.cboPropertyInvoicePrintingPaperSize._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboPropertyInvoicePrintingPaperSize__OnSelectedItemChanged);
            // 
            // separator14
            // 
            this.separator14.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator14.Name = "separator14";
            this.separator14.Size = new System.Drawing.Size(290, 10);
            // 
            // cboPropertyInvoicePrinter
            // 
            this.cboPropertyInvoicePrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPropertyInvoicePrinter.Name = "cboPropertyInvoicePrinter";
            this.cboPropertyInvoicePrinter.Size = new System.Drawing.Size(290, 41);
            this.cboPropertyInvoicePrinter._LabelText = "PRINTER";
            this.cboPropertyInvoicePrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboPropertyInvoicePrinter__OnSelectedItemChanged);
            // 
            // ctrlTabRestuInvoiceSettings
            // 
            this.ctrlTabRestuInvoiceSettings.Controls.Add(this.tabRestuInvoicesPrintSettings);
            this.ctrlTabRestuInvoiceSettings.Controls.Add(this.tabRestuDepartmentTickets);
            this.ctrlTabRestuInvoiceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabRestuInvoiceSettings.Name = "ctrlTabRestuInvoiceSettings";
            this.ctrlTabRestuInvoiceSettings.SelectedIndexChanged += new System.EventHandler(this.ctrlTabRestuInvoiceSettings_SelectedIndexChanged);
            // 
            // tabRestuInvoicesPrintSettings
            // 
            this.tabRestuInvoicesPrintSettings.Controls.Add(this.tblRestaurantPrintSettings);
            this.tabRestuInvoicesPrintSettings.Name = "tabRestuInvoicesPrintSettings";
            this.tabRestuInvoicesPrintSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabRestuInvoicesPrintSettings.Text = "INVOICES";
            this.tabRestuInvoicesPrintSettings.UseVisualStyleBackColor = true;
            // 
            // tabRestuDepartmentTickets
            // 
            this.tabRestuDepartmentTickets.Controls.Add(this.tblRestuDepartmentOrders);
            this.tabRestuDepartmentTickets.Name = "tabRestuDepartmentTickets";
            this.tabRestuDepartmentTickets.Padding = new System.Windows.Forms.Padding(3);
            this.tabRestuDepartmentTickets.Text = "KITCHEN_ORDER_TICKETS";
            this.tabRestuDepartmentTickets.UseVisualStyleBackColor = true;
            // 
            // ctrlTabRetailInvoiceSettings
            // 
            this.ctrlTabRetailInvoiceSettings.Controls.Add(this.tabRetailInvoicesPrintSettings);
            this.ctrlTabRetailInvoiceSettings.Controls.Add(this.tabRetailDepartmentTickets);
            this.ctrlTabRetailInvoiceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabRetailInvoiceSettings.Name = "ctrlTabRetailInvoiceSettings";
            this.ctrlTabRetailInvoiceSettings.SelectedIndexChanged += new System.EventHandler(this.ctrlTabRetailInvoiceSettings_SelectedIndexChanged);
            // 
            // tabRetailInvoicesPrintSettings
            // 
            this.tabRetailInvoicesPrintSettings.Controls.Add(this.tblInvoices);
            this.tabRetailInvoicesPrintSettings.Name = "tabRetailInvoicesPrintSettings";
            this.tabRetailInvoicesPrintSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabRetailInvoicesPrintSettings.Text = "INVOICES";
            this.tabRetailInvoicesPrintSettings.UseVisualStyleBackColor = true;
            // 
            // tabRetailDepartmentTickets
            // 
            this.tabRetailDepartmentTickets.Controls.Add(this.tblRetailDepartmentOrders);
            this.tabRetailDepartmentTickets.Name = "tabRetailDepartmentTickets";
            this.tabRetailDepartmentTickets.Padding = new System.Windows.Forms.Padding(3);
            this.tabRetailDepartmentTickets.Text = "DEPARTMENT_TICKETS";
            this.tabRetailDepartmentTickets.UseVisualStyleBackColor = true;
            // 
            // tblRetailDepartmentOrders
            // 
            this.tblRetailDepartmentOrders.ColumnCount = 3;
            this.tblRetailDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tblRetailDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblRetailDepartmentOrders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRetailDepartmentOrders.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tblRetailDepartmentOrders.Controls.Add(this.panelEx4, 1, 0);
            this.tblRetailDepartmentOrders.Controls.Add(this.ctrlRetailDepartmentPrintPreview, 2, 0);
            this.tblRetailDepartmentOrders.RowCount = 1;
            this.tblRetailDepartmentOrders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRetailDepartmentOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRetailDepartmentOrders.Name = "tblRetailDepartmentOrders";
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.tableLayoutPanel1);
            this.panelEx4.Controls.Add(this.separator15);
            this.panelEx4.Controls.Add(this.cboRetailDepartmentPrintingSize);
            this.panelEx4.Controls.Add(this.separator16);
            this.panelEx4.Controls.Add(this.cbRetailDepartmentUsePaperRoll);
            this.panelEx4.Controls.Add(this.cboRetailDepartmentPrintingPaperSize);
            this.panelEx4.Controls.Add(this.separator17);
            this.panelEx4.Controls.Add(this.cboRetailDepartmentPrinter);
            this.panelEx4.AutoScroll = true;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(6);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.Controls.Add(this.btnSaveRetailDepartmentSettings, 1, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(290, 40);
            // 
            // btnSaveRetailDepartmentSettings
            // 
            this.btnSaveRetailDepartmentSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveRetailDepartmentSettings.Name = "btnSaveRetailDepartmentSettings";
            this.btnSaveRetailDepartmentSettings.Text = "SAVE";
            this.btnSaveRetailDepartmentSettings.Click += new System.EventHandler(this.btnSaveRetailDepartmentSettings_Click);
            // 
            // separator15
            // 
            this.separator15.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator15.Name = "separator15";
            this.separator15.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailDepartmentPrintingSize
            // 
            this.cboRetailDepartmentPrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailDepartmentPrintingSize.Name = "cboRetailDepartmentPrintingSize";
            this.cboRetailDepartmentPrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailDepartmentPrintingSize._LabelText = "PRINTING_SIZE";
            // 
            // separator16
            // 
            this.separator16.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator16.Name = "separator16";
            this.separator16.Size = new System.Drawing.Size(290, 10);
            // 
            // cbRetailDepartmentUsePaperRoll
            // 
            this.cbRetailDepartmentUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRetailDepartmentUsePaperRoll.Name = "cbRetailDepartmentUsePaperRoll";
            this.cbRetailDepartmentUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbRetailDepartmentUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // cboRetailDepartmentPrintingPaperSize
            // 
            this.cboRetailDepartmentPrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailDepartmentPrintingPaperSize.Name = "cboRetailDepartmentPrintingPaperSize";
            this.cboRetailDepartmentPrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailDepartmentPrintingPaperSize._LabelText = "PAPER_SIZE";
            // 
            // separator17
            // 
            this.separator17.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator17.Name = "separator17";
            this.separator17.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailDepartmentPrinter
            // 
            this.cboRetailDepartmentPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailDepartmentPrinter.Name = "cboRetailDepartmentPrinter";
            this.cboRetailDepartmentPrinter.Size = new System.Drawing.Size(290, 41);
            this.cboRetailDepartmentPrinter._LabelText = "PRINTER";
            // 
            // ctrlRetailDepartmentPrintPreview
            // 
            this.ctrlRetailDepartmentPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRetailDepartmentPrintPreview.Name = "ctrlRetailDepartmentPrintPreview";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblHeadingRetailDepartments, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.separator18, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tvRetailDepartments, 0, 2);
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tvRetailDepartments
            // 
            this.tvRetailDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvRetailDepartments.HideSelection = false;
            this.tvRetailDepartments.Name = "tvRetailDepartments";
            this.tvRetailDepartments.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvRetailDepartments_NodeMouseClick);
            // 
            // lblHeadingRetailDepartments
            // 
            this.lblHeadingRetailDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeadingRetailDepartments.Name = "lblHeadingRetailDepartments";
            this.lblHeadingRetailDepartments.Text = "ITEM_DEPARTMENTS";
            // 
            // separator18
            // 
            this.separator18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separator18.Name = "separator18";
            this.separator18.Size = new System.Drawing.Size(290, 10);
            // 
            // gbSecondCopy
            // 
            this.gbSecondCopy.Controls.Add(this.fldRetailInvoiceSecondCopyPrintNoOfCopies);
            this.gbSecondCopy.Controls.Add(this.cboRetailInvoiceSecondCopyPrintingSize);
            this.gbSecondCopy.Controls.Add(this.separator25);
            this.gbSecondCopy.Controls.Add(this.cbRetailInvoiceSecondCopyUsePaperRoll);
            this.gbSecondCopy.Controls.Add(this.cboRetailInvoiceSecondCopyPrintingPaperSize);
            this.gbSecondCopy.Controls.Add(this.separator24);
            this.gbSecondCopy.Controls.Add(this.cboRetailInvoiceSecondCopyPrinter);
            this.gbSecondCopy.Controls.Add(this.spacer2);
            this.gbSecondCopy.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSecondCopy.Name = "gbSecondCopy";
            this.gbSecondCopy.Padding = new System.Windows.Forms.Padding(6);
            this.gbSecondCopy.Size = new System.Drawing.Size(290, 238);
            this.gbSecondCopy.LocationChanged += new System.EventHandler(this.gbSecondCopy_LocationChanged);
            // 
            // cboRetailInvoiceSecondCopyPrinter
            // 
            this.cboRetailInvoiceSecondCopyPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoiceSecondCopyPrinter.Name = "cboRetailInvoiceSecondCopyPrinter";
            this.cboRetailInvoiceSecondCopyPrinter.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoiceSecondCopyPrinter._LabelText = "PRINTER";
            this.cboRetailInvoiceSecondCopyPrinter._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboRetailInvoiceSecondCopyPrinter__OnSelectedItemChanged);
            // 
            // separator24
            // 
            this.separator24.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator24.Name = "separator24";
            this.separator24.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailInvoiceSecondCopyPrintingPaperSize
            // 
            this.cboRetailInvoiceSecondCopyPrintingPaperSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoiceSecondCopyPrintingPaperSize.Name = "cboRetailInvoiceSecondCopyPrintingPaperSize";
            this.cboRetailInvoiceSecondCopyPrintingPaperSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoiceSecondCopyPrintingPaperSize._LabelText = "PAPER_SIZE";
            // 
            // cbRetailInvoiceSecondCopyUsePaperRoll
            // 
            this.cbRetailInvoiceSecondCopyUsePaperRoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRetailInvoiceSecondCopyUsePaperRoll.Name = "cbRetailInvoiceSecondCopyUsePaperRoll";
            this.cbRetailInvoiceSecondCopyUsePaperRoll.Size = new System.Drawing.Size(290, 24);
            this.cbRetailInvoiceSecondCopyUsePaperRoll.Text = "USE_PAPER_ROLL";
            // 
            // separator25
            // 
            this.separator25.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator25.Name = "separator25";
            this.separator25.Size = new System.Drawing.Size(290, 10);
            // 
            // cboRetailInvoiceSecondCopyPrintingSize
            // 
            this.cboRetailInvoiceSecondCopyPrintingSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboRetailInvoiceSecondCopyPrintingSize.Name = "cboRetailInvoiceSecondCopyPrintingSize";
            this.cboRetailInvoiceSecondCopyPrintingSize.Size = new System.Drawing.Size(290, 41);
            this.cboRetailInvoiceSecondCopyPrintingSize._LabelText = "PRINTING_SIZE";
            // 
            // spacer2
            // 
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(290, 10);
            // 
            // spacer1
            // 
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(290, 10);
            // 
            // cbEnableSecondCopy
            // 
            this.cbEnableSecondCopy.AutoSize = true;
            this.cbEnableSecondCopy.Location = new System.Drawing.Point(6, 0);
            this.cbEnableSecondCopy.Name = "cbEnableSecondCopy";
            this.cbEnableSecondCopy.Text = "PRINT_SECOND_COPY";
            this.cbEnableSecondCopy.CheckedChanged += new System.EventHandler(this.cbEnableSecondCopy_CheckedChanged);
            // 
            // fldRetailInvoiceSecondCopyPrintNoOfCopies
            // 
            this.fldRetailInvoiceSecondCopyPrintNoOfCopies.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRetailInvoiceSecondCopyPrintNoOfCopies.Name = "fldRetailInvoiceSecondCopyPrintNoOfCopies";
            this.fldRetailInvoiceSecondCopyPrintNoOfCopies.Size = new System.Drawing.Size(290, 41);
            this.fldRetailInvoiceSecondCopyPrintNoOfCopies._LabelText = "NO_OF_COPIES";
            // 
            // cbRetailInvoiceDepartmentPriting
            // 
            this.cbRetailInvoiceDepartmentPriting.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbRetailInvoiceDepartmentPriting.Name = "cbRetailInvoiceDepartmentPriting";
            this.cbRetailInvoiceDepartmentPriting.Size = new System.Drawing.Size(290, 24);
            this.cbRetailInvoiceDepartmentPriting.Text = "PRINT_DEPARTMENT_TICKETS";
            this.cbRetailInvoiceDepartmentPriting.CheckedChanged += new System.EventHandler(this.cbRetailInvoiceDepartmentPriting_CheckedChanged);
            // 
            // spacer3
            // 
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(290, 10);
            // 
            // ReportsLayoutDialog
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tblMain);
            this.cbEnableSecondCopy.BringToFront();
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.MinimizeBox = false;
            this.Name = "ReportsLayoutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "REPORT_SETTINGS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportsLayoutDialog_FormClosing);
            this.Load += new System.EventHandler(this.ReportsLayoutDialog_Load);
            this.gbSecondCopy.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.tblRetailDepartmentOrders.ResumeLayout(false);
            this.tabRetailDepartmentTickets.ResumeLayout(false);
            this.tabRetailInvoicesPrintSettings.ResumeLayout(false);
            this.ctrlTabRetailInvoiceSettings.ResumeLayout(false);
            this.tabRestuDepartmentTickets.ResumeLayout(false);
            this.tabRestuInvoicesPrintSettings.ResumeLayout(false);
            this.ctrlTabRestuInvoiceSettings.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tblPropertyInvoicePrintSettings.ResumeLayout(false);
            this.tabProperty.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.tblQuotationPrintSettings.ResumeLayout(false);
            this.tabQuotation.ResumeLayout(false);
            this.tblButton.ResumeLayout(false);
            this.tblDepartments.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.tblRestaurantPrintSettings.ResumeLayout(false);
            this.tabResturant.ResumeLayout(false);
            this.pnlKOTPrintOptionsWrapper.ResumeLayout(false);
            this.tblRestuDepartmentOrders.ResumeLayout(false);
            this.tblReports.ResumeLayout(false);
            this.tblInvoices.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.pnlLeftReports.ResumeLayout(false);
            this.pnlLeftInvoices.ResumeLayout(false);
            this.tabReports.ResumeLayout(false);
            this.tabRetail.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
