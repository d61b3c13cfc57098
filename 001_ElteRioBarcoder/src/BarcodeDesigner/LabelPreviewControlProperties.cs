/*
 * Provides a side panel for editing a label-sheet layout: printer, paper, custom paper size,
 * margins, grid columns and rows, spacing and copy count. Every edit is written into the
 * LabelDefinition of the attached LabelPreviewControl, and the preview is then redrawn. Load fills
 * the printer and paper lists from the installed printers and attaches the change handlers.
 * SetBarcodePreviewControl detaches those handlers, copies the stored settings into the boxes, and
 * attaches the handlers again. After that, each box change goes through ApplyPropertyChange, which
 * rewrites the whole settings set from the boxes at once.
 */
namespace ElteRio.Barcoder.BarcodeDesigner
{
	/// <summary>
	/// Keeps this panel out of the designer toolbox.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public class LabelPreviewControlProperties : global::System.Windows.Forms.UserControl
	{
		#region Constructor

		/// <summary>
		/// InitializeComponent attaches only the Load and print-copies handlers; the other change
		/// handlers are attached later, in Load or SetBarcodePreviewControl.
		/// </summary>
		public LabelPreviewControlProperties()
			: base()
		{
			//This call is required by the designer.
			InitializeComponent();
		}

		#endregion

		#region Dispose

		//UserControl overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Event - Load

        private void LabelPreviewControlProperties_Load(object sender, global::System.EventArgs e)
        {
            // A preview control set before Load is held back while the lists are filled, so the
            // attached handlers return early, and it is set again at the end of Load.
            var previewControl = m_LabelPreviewControl;
            m_LabelPreviewControl = null;

            if (global::System.Drawing.Printing.PrinterSettings.InstalledPrinters?.Count > 0)
            {
                {
                    // One PrinterSettings object is reused: each loop pass sets its PrinterName so
                    // that IsDefaultPrinter reports on that printer.
                    var printerSettings = new global::System.Drawing.Printing.PrinterSettings();
                    foreach (string PrinterName in global::System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        printerSettings.PrinterName = PrinterName;
                        if (printerSettings.IsDefaultPrinter)
                        {
                            // Records the default printer's name so it can be selected once the
                            // list is complete; it stays empty if no printer reports itself as
                            // default.
                            SystemDefaultPrinterName = PrinterName;
                        }

                        cboPrinter.Items.Add(PrinterName);
                    }

                    if (cboPrinter.Items.Count > 0)
                    {
                        // The default printer's name came from the same list, so FindStringExact
                        // finds it here; with no default, the first printer is taken instead.
                        if (!string.IsNullOrWhiteSpace(SystemDefaultPrinterName))
                        {
                            cboPrinter.SelectedIndex = cboPrinter.FindStringExact(SystemDefaultPrinterName);
                        }
                        else
                        {
                            cboPrinter.SelectedIndex = 0;
                        }
                    }

                    if (cboPrinter.SelectedItem is object)
                    {
                        var p = new global::System.Drawing.Printing.PrinterSettings();
                        p.PrinterName = cboPrinter.SelectedItem.ToString();
                        // Fills the paper list from the paper sizes of the selected printer,
                        // keeping each PaperSize object with its name.
                        foreach (global::System.Drawing.Printing.PaperSize iPaper in p.PaperSizes)
                            cboPaper.Items.Add(new CListBoxItemPaperSize() { Text = iPaper.PaperName, Value = iPaper });

                        // A4 is preferred when that printer offers it; otherwise the first paper
                        // in the list is selected.
                        int index = cboPaper.FindStringExact("A4");
                        if (index >= 0)
                        {
                            cboPaper.SelectedIndex = index;
                        }
                        else
                        {
                            cboPaper.SelectedIndex = 0;
                        }

                        var plistBoxItem = cboPaper.SelectedItem as CListBoxItemPaperSize;
                        if (plistBoxItem is object)
                        {
                            // Only enables the size boxes here; they start disabled in the
                            // designer, so papers that are not custom leave them read-only.
                            if (plistBoxItem.Value.Kind == global::System.Drawing.Printing.PaperKind.Custom || plistBoxItem.Value.RawKind > 118)
                            {
                                nudCustomPaperWidth.Enabled = true;
                                nudCustomPaperHeight.Enabled = true;
                            }

                            // PaperSize holds hundredths of an inch and the boxes show inches, so
                            // a width of 827 shows as 8.27 and 850 by 1100 shows as 8.50 by 11.00.
                            nudCustomPaperWidth.Value = decimal.Divide(plistBoxItem.Value.Width, 100m);
                            nudCustomPaperHeight.Value = decimal.Divide(plistBoxItem.Value.Height, 100m);
                        }
                    }
                }
            }

            // On Load no preview control is set at this point, so this returns at once.
            LoadProperties();
            {
                // Each handler is removed and then added, so it stays attached exactly once, even
                // when SetBarcodePreviewControl already attached it before Load.
                cboPrinter.SelectedIndexChanged -= cboPrinter_SelectedIndexChanged;
                cboPrinter.SelectedIndexChanged += cboPrinter_SelectedIndexChanged;
            }
            {
                cboPaper.SelectedIndexChanged -= cboPaper_SelectedIndexChanged;
                cboPaper.SelectedIndexChanged += cboPaper_SelectedIndexChanged;
            }
            {
                nudCustomPaperWidth.ValueChanged -= nudCustomPaperWidth_ValueChanged;
                nudCustomPaperWidth.ValueChanged += nudCustomPaperWidth_ValueChanged;
            }
            {
                nudCustomPaperHeight.ValueChanged -= nudCustomPaperHeight_ValueChanged;
                nudCustomPaperHeight.ValueChanged += nudCustomPaperHeight_ValueChanged;
            }
            {
                nudMarginLeft.ValueChanged -= nudLeftMargin_ValueChanged;
                nudMarginLeft.ValueChanged += nudLeftMargin_ValueChanged;
            }
            {
                nudMarginTop.ValueChanged -= nudTopMargin_ValueChanged;
                nudMarginTop.ValueChanged += nudTopMargin_ValueChanged;
            }
            {
                nudMarginRight.ValueChanged -= nudRightMargin_ValueChanged;
                nudMarginRight.ValueChanged += nudRightMargin_ValueChanged;
            }
            {
                nudMarginBottom.ValueChanged -= nudBottomMargin_ValueChanged;
                nudMarginBottom.ValueChanged += nudBottomMargin_ValueChanged;
            }
            {
                nudColumns.ValueChanged -= nudColumns_ValueChanged;
                nudColumns.ValueChanged += nudColumns_ValueChanged;
            }
            {
                nudRows.ValueChanged -= nudRows_ValueChanged;
                nudRows.ValueChanged += nudRows_ValueChanged;
            }
            {
                nudColumnSpacing.ValueChanged -= nudColumnSpacing_ValueChanged;
                nudColumnSpacing.ValueChanged += nudColumnSpacing_ValueChanged;
            }
            {
                nudRowSpacing.ValueChanged -= nudRowSpacing_ValueChanged;
                nudRowSpacing.ValueChanged += nudRowSpacing_ValueChanged;
            }

            // Applies the held-back preview control now that the lists exist, so its stored
            // printer and paper names can be matched against them.
            if (previewControl is object)
            {
                SetBarcodePreviewControl(previewControl);
            }
        }

        #endregion

        #region Event - SetBarcodePreviewControl

        /// <summary>
        /// Attaches a preview control and shows its settings. All handlers are detached while
        /// LoadProperties fills the boxes. Without that, each box assignment would fire
        /// ApplyPropertyChange and write the half-loaded box values back over the settings still
        /// being read. The handlers are then attached again. If the settings hold no usable paper
        /// size, the paper handler is run once so that the current paper choice is stored in them.
        /// </summary>
        public void SetBarcodePreviewControl(global::ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl _BarcodePreviewControl)
        {
            m_LabelPreviewControl = _BarcodePreviewControl;
            {
                cboPrinter.SelectedIndexChanged -= cboPrinter_SelectedIndexChanged;
            }
            {
                cboPaper.SelectedIndexChanged -= cboPaper_SelectedIndexChanged;
            }
            {
                nudCustomPaperWidth.ValueChanged -= nudCustomPaperWidth_ValueChanged;
            }
            {
                nudCustomPaperHeight.ValueChanged -= nudCustomPaperHeight_ValueChanged;
            }
            {
                nudMarginLeft.ValueChanged -= nudLeftMargin_ValueChanged;
            }
            {
                nudMarginTop.ValueChanged -= nudTopMargin_ValueChanged;
            }
            {
                nudMarginRight.ValueChanged -= nudRightMargin_ValueChanged;
            }
            {
                nudMarginBottom.ValueChanged -= nudBottomMargin_ValueChanged;
            }
            {
                nudColumns.ValueChanged -= nudColumns_ValueChanged;
            }
            {
                nudRows.ValueChanged -= nudRows_ValueChanged;
            }
            {
                nudColumnSpacing.ValueChanged -= nudColumnSpacing_ValueChanged;
            }
            {
                nudRowSpacing.ValueChanged -= nudRowSpacing_ValueChanged;
            }

            LoadProperties();
            {
                cboPrinter.SelectedIndexChanged += cboPrinter_SelectedIndexChanged;
            }
            {
                cboPaper.SelectedIndexChanged += cboPaper_SelectedIndexChanged;
            }
            {
                nudCustomPaperWidth.ValueChanged += nudCustomPaperWidth_ValueChanged;
            }
            {
                nudCustomPaperHeight.ValueChanged += nudCustomPaperHeight_ValueChanged;
            }
            {
                nudMarginLeft.ValueChanged += nudLeftMargin_ValueChanged;
            }
            {
                nudMarginTop.ValueChanged += nudTopMargin_ValueChanged;
            }
            {
                nudMarginRight.ValueChanged += nudRightMargin_ValueChanged;
            }
            {
                nudMarginBottom.ValueChanged += nudBottomMargin_ValueChanged;
            }
            {
                nudColumns.ValueChanged += nudColumns_ValueChanged;
            }
            {
                nudRows.ValueChanged += nudRows_ValueChanged;
            }
            {
                nudColumnSpacing.ValueChanged += nudColumnSpacing_ValueChanged;
            }
            {
                nudRowSpacing.ValueChanged += nudRowSpacing_ValueChanged;
            }

            // Any of these cases (no settings, no PaperSize, zero width or zero height) seeds the
            // settings from the selected paper. When the settings object itself is null, the paper
            // handler returns at once.
            if (LabelPreviewSettings == null)
            {
                cboPaper_SelectedIndexChanged(cboPaper, new global::System.EventArgs());
            }
            else if (LabelPreviewSettings.PaperSize == null)
            {
                cboPaper_SelectedIndexChanged(cboPaper, new global::System.EventArgs());
            }
            else if (LabelPreviewSettings.PaperSize.Width == 0)
            {
                cboPaper_SelectedIndexChanged(cboPaper, new global::System.EventArgs());
            }
            else if (LabelPreviewSettings.PaperSize.Height == 0)
            {
                cboPaper_SelectedIndexChanged(cboPaper, new global::System.EventArgs());
            }
        }
        #endregion

        #region Event - PrinterSelectChanged

        /// <summary>
        /// Rebuilds the paper list for the newly chosen printer, stores the printer name and
        /// redraws the preview. With no preview control attached, it does nothing.
        /// </summary>
        private void cboPrinter_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            if (m_LabelPreviewControl == null)
                return;
            if (cboPrinter.SelectedItem == null)
                return;

            // The old printer's papers are cleared first, so that only sizes this printer supports
            // can be chosen.
            cboPaper.Items.Clear();
            var ps = new global::System.Drawing.Printing.PrinterSettings();
            ps.PrinterName = cboPrinter.SelectedItem.ToString();
            foreach (global::System.Drawing.Printing.PaperSize item in ps.PaperSizes)
                cboPaper.Items.Add(new CListBoxItemPaperSize() { Text = item.PaperName, Value = item });
            if (cboPaper.Items.Count > 0)
            {
                // When the handlers are attached, moving the selection from none to the first
                // entry raises the paper handler. That handler stores the first paper's size
                // before the printer name is written below.
                cboPaper.SelectedIndex = 0;
            }
            LabelPreviewSettings.PrinterName = ps.PrinterName;
            m_LabelPreviewControl.UpdatePreview();
        }
        #endregion

        #region Event - PaperSelectChanged

        /// <summary>
        /// Applies a paper choice. It enables the size boxes only for custom papers, shows the
        /// paper's size in inches, and stores the full settings set.
        /// </summary>
        private void cboPaper_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            if (m_LabelPreviewControl == null || LabelPreviewSettings == null)
                return;
            if (cboPaper.SelectedItem == null)
                return;

            // The as-cast yields null for list entries of any other type, and such entries go to
            // the else branch, which locks the size boxes.
            var selectedPaper = cboPaper.SelectedItem as CListBoxItemPaperSize;
            if (selectedPaper is object)
            {
                if (selectedPaper.Value.Kind == global::System.Drawing.Printing.PaperKind.Custom || selectedPaper.Value.RawKind > 118)
                {
                    nudCustomPaperWidth.Enabled = true;
                    nudCustomPaperHeight.Enabled = true;
                }
                else
                {
                    nudCustomPaperWidth.Enabled = false;
                    nudCustomPaperHeight.Enabled = false;
                }

                // With the handlers attached, these assignments raise ValueChanged only when the
                // value differs, so ApplyPropertyChange is also called here to store PaperSize
                // when it does not.
                nudCustomPaperWidth.Value = decimal.Divide(selectedPaper.Value.Width, 100m);
                nudCustomPaperHeight.Value = decimal.Divide(selectedPaper.Value.Height, 100m);
                ApplyPropertyChange();
            }
            else
            {
                nudCustomPaperWidth.Enabled = false;
                nudCustomPaperHeight.Enabled = false;
            }

            // This assignment comes after ApplyPropertyChange, so it replaces the paper name that
            // call stored.
            LabelPreviewSettings.PaperName = cboPaper.SelectedItem.ToString();
            m_LabelPreviewControl.UpdatePreview();
        }
        #endregion

        #region Event - PaperWidth/Height/Margin/Spacing Change:

        /// <summary>
        /// The ten size, margin, grid and spacing handlers all delegate to ApplyPropertyChange, so
        /// a change to any one of those boxes rewrites every layout value from the boxes.
        /// </summary>
        private void nudCustomPaperWidth_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudCustomPaperHeight_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudLeftMargin_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudTopMargin_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudRightMargin_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudBottomMargin_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudColumns_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudRows_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudColumnSpacing_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }

        private void nudRowSpacing_ValueChanged(object sender, global::System.EventArgs e)
        {
            ApplyPropertyChange();
        }
        #endregion

        /// <summary>
        /// Copies are stored on their own and without a preview redraw. The designer attaches this
        /// handler, so it is always active and needs its own null check. The box range of 1 to 1000
        /// fits in a short.
        /// </summary>
        private void nudPrintCopies_ValueChanged(object sender, global::System.EventArgs e)
        {
            if (LabelPreviewSettings == null)
                return;
            LabelPreviewSettings.PrintCopies = (short)(int)nudPrintCopies.Value;
        }

        #region Common Event Handlers

        /// <summary>
        /// Reads every box back into the settings and redraws the preview. The paper size is chosen
        /// in three ways. With no paper selected, a size named Custom is built from the boxes. A
        /// custom paper from the list keeps its own name but takes its size from the boxes. A
        /// standard paper uses the printer's own PaperSize object unchanged.
        /// </summary>
        private void ApplyPropertyChange()
        {
            if (m_LabelPreviewControl == null)
                return;
            // Used only when no printer is selected, for example when no printers are installed.
            string ActualPrinterName = "Default";
            if (cboPrinter.SelectedItem is object)
            {
                ActualPrinterName = cboPrinter.SelectedItem.ToString();
            }

            string PaperName = "Custom";
            // Inches go back to hundredths: 8.27 becomes 827. The boxes show two decimal places,
            // so values loaded from a PaperSize convert back exactly, and the int cast drops any
            // finer fraction.
            var ActualPaperSize = new global::System.Drawing.Printing.PaperSize(PaperName, (int)(nudCustomPaperWidth.Value * 100m), (int)(nudCustomPaperHeight.Value * 100m));
            if (cboPaper.SelectedItem is object)
            {
                var selectedPaper = cboPaper.SelectedItem as CListBoxItemPaperSize;
                if (selectedPaper is object)
                {
                    PaperName = selectedPaper.Value.PaperName;
                    if (selectedPaper.Value.Kind == global::System.Drawing.Printing.PaperKind.Custom || selectedPaper.Value.RawKind > 118)
                    {
                        // The custom check is the same as in Load and the paper handler, so the
                        // enabled boxes and the stored size always follow the same rule.
                        ActualPaperSize = new global::System.Drawing.Printing.PaperSize(PaperName, (int)(nudCustomPaperWidth.Value * 100m), (int)(nudCustomPaperHeight.Value * 100m));
                    }
                    else
                    {
                        ActualPaperSize = selectedPaper.Value;
                    }
                }
                else
                {
                    // Covers list entries that are not paper items: the entry's text becomes the
                    // name and the boxes give the size.
                    PaperName = cboPaper.SelectedItem.ToString();
                    ActualPaperSize = new global::System.Drawing.Printing.PaperSize(PaperName, (int)(nudCustomPaperWidth.Value * 100m), (int)(nudCustomPaperHeight.Value * 100m));
                }
            }

            LabelPreviewSettings.PrinterName = ActualPrinterName;
            LabelPreviewSettings.PaperSize = ActualPaperSize;
            LabelPreviewSettings.PaperName = PaperName;
            // Margins and spacings go from decimal box values to float, and columns and rows to
            // int; the boxes limit columns and rows to 1 through 16.
            LabelPreviewSettings.MarginLeft = (float)nudMarginLeft.Value;
            LabelPreviewSettings.MarginTop = (float)nudMarginTop.Value;
            LabelPreviewSettings.MarginRight = (float)nudMarginRight.Value;
            LabelPreviewSettings.MarginBottom = (float)nudMarginBottom.Value;
            LabelPreviewSettings.Columns = (int)nudColumns.Value;
            LabelPreviewSettings.Rows = (int)nudRows.Value;
            LabelPreviewSettings.ColumnSpacing = (float)nudColumnSpacing.Value;
            LabelPreviewSettings.RowSpacing = (float)nudRowSpacing.Value;
            m_LabelPreviewControl.UpdatePreview();
        }

        /// <summary>
        /// Copies the stored settings into the boxes. It does nothing until both a preview control
        /// and its settings exist, which is why the call in Load returns at once.
        /// </summary>
        private void LoadProperties()
        {
            if (m_LabelPreviewControl == null || LabelPreviewSettings == null)
                return;
            if (!string.IsNullOrWhiteSpace(LabelPreviewSettings.PrinterName))
            {
                // Handlers are detached here, so the printer handler is called directly to rebuild
                // the paper list for the chosen printer before the paper name below is looked up.
                // FindStringExact gives -1 when nothing matches, and that clears the selection.
                cboPrinter.SelectedIndex = cboPrinter.FindStringExact(LabelPreviewSettings.PrinterName);
                cboPrinter_SelectedIndexChanged(cboPrinter, new global::System.EventArgs());
            }

            // If the stored paper name is not in the rebuilt list, FindStringExact gives -1 and
            // the paper selection is cleared.
            if (!string.IsNullOrWhiteSpace(LabelPreviewSettings.PaperName))
            {
                cboPaper.SelectedIndex = cboPaper.FindStringExact(LabelPreviewSettings.PaperName);
            }

            // The stored size is shown only when both sides are positive, so an empty or zero size
            // leaves the boxes as they are. A null PaperSize makes the lifted comparison false.
            if (LabelPreviewSettings.PaperSize?.Width > 0)
            {
                if (LabelPreviewSettings.PaperSize?.Height > 0)
                {
                    nudCustomPaperWidth.Value = decimal.Divide(LabelPreviewSettings.PaperSize.Width, 100m);
                    nudCustomPaperHeight.Value = decimal.Divide(LabelPreviewSettings.PaperSize.Height, 100m);
                }
            }

            // Stored values must lie within each box's Minimum and Maximum, because the
            // NumericUpDown Value setter throws ArgumentOutOfRangeException otherwise. The ranges
            // are 0 to 16 for margins, 1 to 16 for columns and rows, and 0 to 1000 for spacing.
            nudMarginLeft.Value = (decimal)LabelPreviewSettings.MarginLeft;
            nudMarginTop.Value = (decimal)LabelPreviewSettings.MarginTop;
            nudMarginRight.Value = (decimal)LabelPreviewSettings.MarginRight;
            nudMarginBottom.Value = (decimal)LabelPreviewSettings.MarginBottom;
            nudColumns.Value = LabelPreviewSettings.Columns;
            nudRows.Value = LabelPreviewSettings.Rows;
            nudColumnSpacing.Value = (decimal)LabelPreviewSettings.ColumnSpacing;
            nudRowSpacing.Value = (decimal)LabelPreviewSettings.RowSpacing;
            // The print-copies handler stays attached during loading, so this assignment writes
            // the same count straight back into the settings.
            nudPrintCopies.Value = LabelPreviewSettings.PrintCopies;
        }

        #endregion

        #region Properties

        // Readonly Properties
        public global::ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl LabelPreviewControl
        {
            get
            {
                return m_LabelPreviewControl;
            }
        }

        /// <summary>
        /// Every handler reaches the settings through this property. It yields null until a preview
        /// control is attached, and the handlers check for that.
        /// </summary>
        public LabelDefinition LabelPreviewSettings
        {
            get
            {
                if (m_LabelPreviewControl is object)
                {
                    return m_LabelPreviewControl.LabelDefinition;
                }

                return null;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Set by SetBarcodePreviewControl. Load clears it for a moment so that handlers fired
        /// while the lists are filled return early.
        /// </summary>
        private global::ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl m_LabelPreviewControl;
        /// <summary>
        /// Empty until Load finds a printer that reports itself as the default.
        /// </summary>
        private string SystemDefaultPrinterName = "";

        #endregion

        #region Designer

        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TableLayoutPanel tblMain;
        private global::System.Windows.Forms.TableLayoutPanel tblColumns;
        private global::System.Windows.Forms.Label lblColumns;
        /// <summary>
        /// Columns and rows allow whole numbers from 1 to 16. They start at 2 and 4.
        /// </summary>
        private global::System.Windows.Forms.NumericUpDown nudColumns;
        private global::System.Windows.Forms.TableLayoutPanel tblRows;
        private global::System.Windows.Forms.Label lblRows;
        private global::System.Windows.Forms.NumericUpDown nudRows;
        private global::System.Windows.Forms.TableLayoutPanel tblColumSpacing;
        private global::System.Windows.Forms.Label lblColumnSpacing;
        private global::System.Windows.Forms.NumericUpDown nudColumnSpacing;
        private global::System.Windows.Forms.TableLayoutPanel tblRowSpacing;
        private global::System.Windows.Forms.Label lblRowSpacing;
        private global::System.Windows.Forms.NumericUpDown nudRowSpacing;
        private global::System.Windows.Forms.TableLayoutPanel tblPrinter;
        private global::System.Windows.Forms.Label lblPrinter;
        private global::System.Windows.Forms.ComboBox cboPrinter;
        private global::System.Windows.Forms.TableLayoutPanel tblPaper;
        private global::System.Windows.Forms.Label lblPaper;
        private global::System.Windows.Forms.ComboBox cboPaper;
        private global::System.Windows.Forms.TableLayoutPanel tblLeftMargin;
        private global::System.Windows.Forms.Label lblLeftMargin;
        /// <summary>
        /// Each margin box takes 0 to 16 in steps of 0.05 and shows two decimals. Its unit label
        /// reads Inch.
        /// </summary>
        private global::System.Windows.Forms.NumericUpDown nudMarginLeft;
        private global::System.Windows.Forms.Label lblLeftMarginUnit;
        private global::System.Windows.Forms.TableLayoutPanel tblTopMargin;
        private global::System.Windows.Forms.Label lblTopMargin;
        private global::System.Windows.Forms.NumericUpDown nudMarginTop;
        private global::System.Windows.Forms.Label lblTopMarginUnit;
        private global::System.Windows.Forms.TableLayoutPanel tblRightMargin;
        private global::System.Windows.Forms.Label lblRightMargin;
        private global::System.Windows.Forms.NumericUpDown nudMarginRight;
        private global::System.Windows.Forms.Label lblRightMarginUnit;
        private global::System.Windows.Forms.TableLayoutPanel tblBottomMargin;
        private global::System.Windows.Forms.Label lblBottomMargin;
        private global::System.Windows.Forms.NumericUpDown nudMarginBottom;
        private global::System.Windows.Forms.Label lblBottomMarginUnit;
        private global::System.Windows.Forms.Label lblRowSpacingUnit;
        private global::System.Windows.Forms.Label lblColumnSpacingUnit;
        private global::System.Windows.Forms.ToolStrip tbProperties;
        private global::System.Windows.Forms.ToolStripLabel lblHeadingProperties;
        private global::System.Windows.Forms.TableLayoutPanel tblCustomPaperWidth;
        private global::System.Windows.Forms.TableLayoutPanel tblCustomPaperHeight;
        private global::System.Windows.Forms.Label lblCustomPaperWidth;
        private global::System.Windows.Forms.Label lblCustomPaperHeight;
        /// <summary>
        /// The custom width and height boxes take 0 to 5000 inches, start disabled, and are enabled
        /// only for custom papers.
        /// </summary>
        private global::System.Windows.Forms.NumericUpDown nudCustomPaperWidth;
        private global::System.Windows.Forms.NumericUpDown nudCustomPaperHeight;
        private global::System.Windows.Forms.Label lblCustomPaperWidthUnit;
        private global::System.Windows.Forms.Label lblCustomPaperHeightUnit;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::System.Windows.Forms.Label lblPrintCopies;
        /// <summary>
        /// Copies range from 1 to 1000 and start at 1.
        /// </summary>
        private global::System.Windows.Forms.NumericUpDown nudPrintCopies;

        /// <summary>
        /// Builds a single-column table with fourteen fixed rows of 26 pixels and one filler row.
        /// From top to bottom it holds: the heading, printer, paper, paper width and height, the
        /// four margins, columns, rows, the two spacings and copies. Each setting row is its own
        /// three-column table holding a caption, an input and a unit label. Only the Load and
        /// print-copies handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            tblMain = new global::System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            lblPrintCopies = new global::System.Windows.Forms.Label();
            nudPrintCopies = new global::System.Windows.Forms.NumericUpDown();
            tbProperties = new global::System.Windows.Forms.ToolStrip();
            lblHeadingProperties = new global::System.Windows.Forms.ToolStripLabel();
            tblBottomMargin = new global::System.Windows.Forms.TableLayoutPanel();
            lblBottomMargin = new global::System.Windows.Forms.Label();
            nudMarginBottom = new global::System.Windows.Forms.NumericUpDown();
            lblBottomMarginUnit = new global::System.Windows.Forms.Label();
            tblRightMargin = new global::System.Windows.Forms.TableLayoutPanel();
            lblRightMargin = new global::System.Windows.Forms.Label();
            nudMarginRight = new global::System.Windows.Forms.NumericUpDown();
            lblRightMarginUnit = new global::System.Windows.Forms.Label();
            tblTopMargin = new global::System.Windows.Forms.TableLayoutPanel();
            lblTopMargin = new global::System.Windows.Forms.Label();
            nudMarginTop = new global::System.Windows.Forms.NumericUpDown();
            lblTopMarginUnit = new global::System.Windows.Forms.Label();
            tblLeftMargin = new global::System.Windows.Forms.TableLayoutPanel();
            lblLeftMargin = new global::System.Windows.Forms.Label();
            nudMarginLeft = new global::System.Windows.Forms.NumericUpDown();
            lblLeftMarginUnit = new global::System.Windows.Forms.Label();
            tblPaper = new global::System.Windows.Forms.TableLayoutPanel();
            lblPaper = new global::System.Windows.Forms.Label();
            cboPaper = new global::System.Windows.Forms.ComboBox();
            tblPrinter = new global::System.Windows.Forms.TableLayoutPanel();
            lblPrinter = new global::System.Windows.Forms.Label();
            cboPrinter = new global::System.Windows.Forms.ComboBox();
            tblRowSpacing = new global::System.Windows.Forms.TableLayoutPanel();
            lblRowSpacing = new global::System.Windows.Forms.Label();
            nudRowSpacing = new global::System.Windows.Forms.NumericUpDown();
            lblRowSpacingUnit = new global::System.Windows.Forms.Label();
            tblColumSpacing = new global::System.Windows.Forms.TableLayoutPanel();
            lblColumnSpacing = new global::System.Windows.Forms.Label();
            nudColumnSpacing = new global::System.Windows.Forms.NumericUpDown();
            lblColumnSpacingUnit = new global::System.Windows.Forms.Label();
            tblRows = new global::System.Windows.Forms.TableLayoutPanel();
            lblRows = new global::System.Windows.Forms.Label();
            nudRows = new global::System.Windows.Forms.NumericUpDown();
            tblColumns = new global::System.Windows.Forms.TableLayoutPanel();
            lblColumns = new global::System.Windows.Forms.Label();
            nudColumns = new global::System.Windows.Forms.NumericUpDown();
            tblCustomPaperWidth = new global::System.Windows.Forms.TableLayoutPanel();
            lblCustomPaperWidth = new global::System.Windows.Forms.Label();
            nudCustomPaperWidth = new global::System.Windows.Forms.NumericUpDown();
            lblCustomPaperWidthUnit = new global::System.Windows.Forms.Label();
            tblCustomPaperHeight = new global::System.Windows.Forms.TableLayoutPanel();
            lblCustomPaperHeight = new global::System.Windows.Forms.Label();
            nudCustomPaperHeight = new global::System.Windows.Forms.NumericUpDown();
            lblCustomPaperHeightUnit = new global::System.Windows.Forms.Label();
            tblMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudPrintCopies).BeginInit();
            tbProperties.SuspendLayout();
            tblBottomMargin.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginBottom).BeginInit();
            tblRightMargin.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginRight).BeginInit();
            tblTopMargin.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginTop).BeginInit();
            tblLeftMargin.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginLeft).BeginInit();
            tblPaper.SuspendLayout();
            tblPrinter.SuspendLayout();
            tblRowSpacing.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudRowSpacing).BeginInit();
            tblColumSpacing.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudColumnSpacing).BeginInit();
            tblRows.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudRows).BeginInit();
            tblColumns.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudColumns).BeginInit();
            tblCustomPaperWidth.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudCustomPaperWidth).BeginInit();
            tblCustomPaperHeight.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudCustomPaperHeight).BeginInit();
            SuspendLayout();

            // tblMain
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblMain.Controls.Add(tableLayoutPanel1, 0, 13);
            tblMain.Controls.Add(tbProperties, 0, 0);
            tblMain.Controls.Add(tblBottomMargin, 0, 8);
            tblMain.Controls.Add(tblRightMargin, 0, 7);
            tblMain.Controls.Add(tblTopMargin, 0, 6);
            tblMain.Controls.Add(tblLeftMargin, 0, 5);
            tblMain.Controls.Add(tblPaper, 0, 2);
            tblMain.Controls.Add(tblPrinter, 0, 1);
            tblMain.Controls.Add(tblRowSpacing, 0, 12);
            tblMain.Controls.Add(tblColumSpacing, 0, 11);
            tblMain.Controls.Add(tblRows, 0, 10);
            tblMain.Controls.Add(tblColumns, 0, 9);
            tblMain.Controls.Add(tblCustomPaperWidth, 0, 3);
            tblMain.Controls.Add(tblCustomPaperHeight, 0, 4);
            tblMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblMain.Location = new global::System.Drawing.Point(0, 0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 15;
            for (int i = 0; i < 14; i++)
                tblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 26f));
            tblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblMain.Size = new global::System.Drawing.Size(243, 384);
            tblMain.TabIndex = 0;

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(lblPrintCopies, 0, 0);
            tableLayoutPanel1.Controls.Add(nudPrintCopies, 1, 0);
            tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 338);
            tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new global::System.Drawing.Size(243, 26);
            tableLayoutPanel1.TabIndex = 17;

            // lblPrintCopies
            lblPrintCopies.AutoSize = true;
            lblPrintCopies.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblPrintCopies.Location = new global::System.Drawing.Point(3, 3);
            lblPrintCopies.Margin = new global::System.Windows.Forms.Padding(3);
            lblPrintCopies.Name = "lblPrintCopies";
            lblPrintCopies.Size = new global::System.Drawing.Size(94, 20);
            lblPrintCopies.TabIndex = 1;
            lblPrintCopies.Text = "Print Copies : ";
            lblPrintCopies.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudPrintCopies
            nudPrintCopies.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudPrintCopies.Location = new global::System.Drawing.Point(103, 3);
            nudPrintCopies.Maximum = 1000m;
            nudPrintCopies.Minimum = 1m;
            nudPrintCopies.Name = "nudPrintCopies";
            nudPrintCopies.Size = new global::System.Drawing.Size(59, 20);
            nudPrintCopies.TabIndex = 2;
            nudPrintCopies.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudPrintCopies.Value = 1m;
            nudPrintCopies.ValueChanged += nudPrintCopies_ValueChanged;

            // tbProperties
            tbProperties.AutoSize = false;
            tbProperties.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tbProperties.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            tbProperties.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { lblHeadingProperties });
            tbProperties.Location = new global::System.Drawing.Point(0, 0);
            tbProperties.Name = "tbProperties";
            tbProperties.Size = new global::System.Drawing.Size(243, 26);
            tbProperties.TabIndex = 14;
            tbProperties.Text = "toolStrip1";

            // lblHeadingProperties
            lblHeadingProperties.Name = "lblHeadingProperties";
            lblHeadingProperties.Size = new global::System.Drawing.Size(135, 23);
            lblHeadingProperties.Text = "Label Preview Properties";

            // tblBottomMargin
            tblBottomMargin.ColumnCount = 3;
            tblBottomMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblBottomMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblBottomMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblBottomMargin.Controls.Add(lblBottomMargin, 0, 0);
            tblBottomMargin.Controls.Add(nudMarginBottom, 1, 0);
            tblBottomMargin.Controls.Add(lblBottomMarginUnit, 2, 0);
            tblBottomMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblBottomMargin.Location = new global::System.Drawing.Point(0, 208);
            tblBottomMargin.Margin = new global::System.Windows.Forms.Padding(0);
            tblBottomMargin.Name = "tblBottomMargin";
            tblBottomMargin.RowCount = 1;
            tblBottomMargin.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblBottomMargin.Size = new global::System.Drawing.Size(243, 26);
            tblBottomMargin.TabIndex = 13;

            // lblBottomMargin
            lblBottomMargin.AutoSize = true;
            lblBottomMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblBottomMargin.Location = new global::System.Drawing.Point(3, 3);
            lblBottomMargin.Margin = new global::System.Windows.Forms.Padding(3);
            lblBottomMargin.Name = "lblBottomMargin";
            lblBottomMargin.Size = new global::System.Drawing.Size(94, 20);
            lblBottomMargin.TabIndex = 1;
            lblBottomMargin.Text = "Bottom Margin : ";
            lblBottomMargin.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudMarginBottom
            nudMarginBottom.DecimalPlaces = 2;
            nudMarginBottom.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudMarginBottom.Increment = 0.05m;
            nudMarginBottom.Location = new global::System.Drawing.Point(103, 3);
            nudMarginBottom.Maximum = 16m;
            nudMarginBottom.Name = "nudMarginBottom";
            nudMarginBottom.Size = new global::System.Drawing.Size(59, 20);
            nudMarginBottom.TabIndex = 2;
            nudMarginBottom.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudMarginBottom.Value = 1m;

            // lblBottomMarginUnit
            lblBottomMarginUnit.AutoSize = true;
            lblBottomMarginUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblBottomMarginUnit.Location = new global::System.Drawing.Point(168, 3);
            lblBottomMarginUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblBottomMarginUnit.Name = "lblBottomMarginUnit";
            lblBottomMarginUnit.Size = new global::System.Drawing.Size(72, 20);
            lblBottomMarginUnit.TabIndex = 3;
            lblBottomMarginUnit.Text = "Inch";
            lblBottomMarginUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblRightMargin
            tblRightMargin.ColumnCount = 3;
            tblRightMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblRightMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblRightMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRightMargin.Controls.Add(lblRightMargin, 0, 0);
            tblRightMargin.Controls.Add(nudMarginRight, 1, 0);
            tblRightMargin.Controls.Add(lblRightMarginUnit, 2, 0);
            tblRightMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblRightMargin.Location = new global::System.Drawing.Point(0, 182);
            tblRightMargin.Margin = new global::System.Windows.Forms.Padding(0);
            tblRightMargin.Name = "tblRightMargin";
            tblRightMargin.RowCount = 1;
            tblRightMargin.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRightMargin.Size = new global::System.Drawing.Size(243, 26);
            tblRightMargin.TabIndex = 12;

            // lblRightMargin
            lblRightMargin.AutoSize = true;
            lblRightMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblRightMargin.Location = new global::System.Drawing.Point(3, 3);
            lblRightMargin.Margin = new global::System.Windows.Forms.Padding(3);
            lblRightMargin.Name = "lblRightMargin";
            lblRightMargin.Size = new global::System.Drawing.Size(94, 20);
            lblRightMargin.TabIndex = 1;
            lblRightMargin.Text = "Right Margin : ";
            lblRightMargin.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudMarginRight
            nudMarginRight.DecimalPlaces = 2;
            nudMarginRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudMarginRight.Increment = 0.05m;
            nudMarginRight.Location = new global::System.Drawing.Point(103, 3);
            nudMarginRight.Maximum = 16m;
            nudMarginRight.Name = "nudMarginRight";
            nudMarginRight.Size = new global::System.Drawing.Size(59, 20);
            nudMarginRight.TabIndex = 2;
            nudMarginRight.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudMarginRight.Value = 0.50m;

            // lblRightMarginUnit
            lblRightMarginUnit.AutoSize = true;
            lblRightMarginUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblRightMarginUnit.Location = new global::System.Drawing.Point(168, 3);
            lblRightMarginUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblRightMarginUnit.Name = "lblRightMarginUnit";
            lblRightMarginUnit.Size = new global::System.Drawing.Size(72, 20);
            lblRightMarginUnit.TabIndex = 3;
            lblRightMarginUnit.Text = "Inch";
            lblRightMarginUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblTopMargin
            tblTopMargin.ColumnCount = 3;
            tblTopMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblTopMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblTopMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblTopMargin.Controls.Add(lblTopMargin, 0, 0);
            tblTopMargin.Controls.Add(nudMarginTop, 1, 0);
            tblTopMargin.Controls.Add(lblTopMarginUnit, 2, 0);
            tblTopMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblTopMargin.Location = new global::System.Drawing.Point(0, 156);
            tblTopMargin.Margin = new global::System.Windows.Forms.Padding(0);
            tblTopMargin.Name = "tblTopMargin";
            tblTopMargin.RowCount = 1;
            tblTopMargin.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblTopMargin.Size = new global::System.Drawing.Size(243, 26);
            tblTopMargin.TabIndex = 11;

            // lblTopMargin
            lblTopMargin.AutoSize = true;
            lblTopMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblTopMargin.Location = new global::System.Drawing.Point(3, 3);
            lblTopMargin.Margin = new global::System.Windows.Forms.Padding(3);
            lblTopMargin.Name = "lblTopMargin";
            lblTopMargin.Size = new global::System.Drawing.Size(94, 20);
            lblTopMargin.TabIndex = 1;
            lblTopMargin.Text = "Top Margin : ";
            lblTopMargin.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudMarginTop
            nudMarginTop.DecimalPlaces = 2;
            nudMarginTop.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudMarginTop.Increment = 0.05m;
            nudMarginTop.Location = new global::System.Drawing.Point(103, 3);
            nudMarginTop.Maximum = 16m;
            nudMarginTop.Name = "nudMarginTop";
            nudMarginTop.Size = new global::System.Drawing.Size(59, 20);
            nudMarginTop.TabIndex = 2;
            nudMarginTop.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudMarginTop.Value = 1m;

            // lblTopMarginUnit
            lblTopMarginUnit.AutoSize = true;
            lblTopMarginUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblTopMarginUnit.Location = new global::System.Drawing.Point(168, 3);
            lblTopMarginUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblTopMarginUnit.Name = "lblTopMarginUnit";
            lblTopMarginUnit.Size = new global::System.Drawing.Size(72, 20);
            lblTopMarginUnit.TabIndex = 3;
            lblTopMarginUnit.Text = "Inch";
            lblTopMarginUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblLeftMargin
            tblLeftMargin.ColumnCount = 3;
            tblLeftMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblLeftMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblLeftMargin.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblLeftMargin.Controls.Add(lblLeftMargin, 0, 0);
            tblLeftMargin.Controls.Add(nudMarginLeft, 1, 0);
            tblLeftMargin.Controls.Add(lblLeftMarginUnit, 2, 0);
            tblLeftMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblLeftMargin.Location = new global::System.Drawing.Point(0, 130);
            tblLeftMargin.Margin = new global::System.Windows.Forms.Padding(0);
            tblLeftMargin.Name = "tblLeftMargin";
            tblLeftMargin.RowCount = 1;
            tblLeftMargin.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblLeftMargin.Size = new global::System.Drawing.Size(243, 26);
            tblLeftMargin.TabIndex = 10;

            // lblLeftMargin
            lblLeftMargin.AutoSize = true;
            lblLeftMargin.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblLeftMargin.Location = new global::System.Drawing.Point(3, 3);
            lblLeftMargin.Margin = new global::System.Windows.Forms.Padding(3);
            lblLeftMargin.Name = "lblLeftMargin";
            lblLeftMargin.Size = new global::System.Drawing.Size(94, 20);
            lblLeftMargin.TabIndex = 1;
            lblLeftMargin.Text = "Left Margin : ";
            lblLeftMargin.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudMarginLeft
            nudMarginLeft.DecimalPlaces = 2;
            nudMarginLeft.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudMarginLeft.Increment = 0.05m;
            nudMarginLeft.Location = new global::System.Drawing.Point(103, 3);
            nudMarginLeft.Maximum = 16m;
            nudMarginLeft.Name = "nudMarginLeft";
            nudMarginLeft.Size = new global::System.Drawing.Size(59, 20);
            nudMarginLeft.TabIndex = 2;
            nudMarginLeft.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudMarginLeft.Value = 0.50m;

            // lblLeftMarginUnit
            lblLeftMarginUnit.AutoSize = true;
            lblLeftMarginUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblLeftMarginUnit.Location = new global::System.Drawing.Point(168, 3);
            lblLeftMarginUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblLeftMarginUnit.Name = "lblLeftMarginUnit";
            lblLeftMarginUnit.Size = new global::System.Drawing.Size(72, 20);
            lblLeftMarginUnit.TabIndex = 3;
            lblLeftMarginUnit.Text = "Inch";
            lblLeftMarginUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblPaper
            tblPaper.ColumnCount = 3;
            tblPaper.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblPaper.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblPaper.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 5f));
            tblPaper.Controls.Add(lblPaper, 0, 0);
            tblPaper.Controls.Add(cboPaper, 1, 0);
            tblPaper.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblPaper.Location = new global::System.Drawing.Point(0, 52);
            tblPaper.Margin = new global::System.Windows.Forms.Padding(0);
            tblPaper.Name = "tblPaper";
            tblPaper.RowCount = 1;
            tblPaper.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblPaper.Size = new global::System.Drawing.Size(243, 26);
            tblPaper.TabIndex = 9;

            // lblPaper
            lblPaper.AutoSize = true;
            lblPaper.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblPaper.Location = new global::System.Drawing.Point(3, 3);
            lblPaper.Margin = new global::System.Windows.Forms.Padding(3);
            lblPaper.Name = "lblPaper";
            lblPaper.Size = new global::System.Drawing.Size(94, 20);
            lblPaper.TabIndex = 2;
            lblPaper.Text = "Paper : ";
            lblPaper.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // cboPaper
            cboPaper.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cboPaper.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPaper.FormattingEnabled = true;
            cboPaper.Location = new global::System.Drawing.Point(103, 3);
            cboPaper.Name = "cboPaper";
            cboPaper.Size = new global::System.Drawing.Size(132, 21);
            cboPaper.TabIndex = 3;

            // tblPrinter
            tblPrinter.ColumnCount = 3;
            tblPrinter.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblPrinter.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblPrinter.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 5f));
            tblPrinter.Controls.Add(lblPrinter, 0, 0);
            tblPrinter.Controls.Add(cboPrinter, 1, 0);
            tblPrinter.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblPrinter.Location = new global::System.Drawing.Point(0, 26);
            tblPrinter.Margin = new global::System.Windows.Forms.Padding(0);
            tblPrinter.Name = "tblPrinter";
            tblPrinter.RowCount = 1;
            tblPrinter.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblPrinter.Size = new global::System.Drawing.Size(243, 26);
            tblPrinter.TabIndex = 8;

            // lblPrinter
            lblPrinter.AutoSize = true;
            lblPrinter.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblPrinter.Location = new global::System.Drawing.Point(3, 3);
            lblPrinter.Margin = new global::System.Windows.Forms.Padding(3);
            lblPrinter.Name = "lblPrinter";
            lblPrinter.Size = new global::System.Drawing.Size(94, 20);
            lblPrinter.TabIndex = 2;
            lblPrinter.Text = "Printer : ";
            lblPrinter.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // cboPrinter
            cboPrinter.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cboPrinter.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPrinter.FormattingEnabled = true;
            cboPrinter.Location = new global::System.Drawing.Point(103, 3);
            cboPrinter.Name = "cboPrinter";
            cboPrinter.Size = new global::System.Drawing.Size(132, 21);
            cboPrinter.TabIndex = 3;

            // tblRowSpacing
            tblRowSpacing.ColumnCount = 3;
            tblRowSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblRowSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblRowSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRowSpacing.Controls.Add(lblRowSpacing, 0, 0);
            tblRowSpacing.Controls.Add(nudRowSpacing, 1, 0);
            tblRowSpacing.Controls.Add(lblRowSpacingUnit, 2, 0);
            tblRowSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblRowSpacing.Location = new global::System.Drawing.Point(0, 312);
            tblRowSpacing.Margin = new global::System.Windows.Forms.Padding(0);
            tblRowSpacing.Name = "tblRowSpacing";
            tblRowSpacing.RowCount = 1;
            tblRowSpacing.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRowSpacing.Size = new global::System.Drawing.Size(243, 26);
            tblRowSpacing.TabIndex = 3;

            // lblRowSpacing
            lblRowSpacing.AutoSize = true;
            lblRowSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblRowSpacing.Location = new global::System.Drawing.Point(3, 3);
            lblRowSpacing.Margin = new global::System.Windows.Forms.Padding(3);
            lblRowSpacing.Name = "lblRowSpacing";
            lblRowSpacing.Size = new global::System.Drawing.Size(94, 20);
            lblRowSpacing.TabIndex = 1;
            lblRowSpacing.Text = "Row Spacing : ";
            lblRowSpacing.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudRowSpacing
            nudRowSpacing.DecimalPlaces = 2;
            nudRowSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudRowSpacing.Increment = 0.05m;
            nudRowSpacing.Location = new global::System.Drawing.Point(103, 3);
            nudRowSpacing.Maximum = 1000m;
            nudRowSpacing.Name = "nudRowSpacing";
            nudRowSpacing.Size = new global::System.Drawing.Size(59, 20);
            nudRowSpacing.TabIndex = 2;
            nudRowSpacing.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudRowSpacing.Value = 0.50m;

            // lblRowSpacingUnit
            lblRowSpacingUnit.Location = new global::System.Drawing.Point(168, 3);
            lblRowSpacingUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblRowSpacingUnit.Name = "lblRowSpacingUnit";
            lblRowSpacingUnit.Size = new global::System.Drawing.Size(72, 20);
            lblRowSpacingUnit.TabIndex = 3;
            lblRowSpacingUnit.Text = "Inch";
            lblRowSpacingUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblColumSpacing
            tblColumSpacing.ColumnCount = 3;
            tblColumSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblColumSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblColumSpacing.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblColumSpacing.Controls.Add(lblColumnSpacing, 0, 0);
            tblColumSpacing.Controls.Add(nudColumnSpacing, 1, 0);
            tblColumSpacing.Controls.Add(lblColumnSpacingUnit, 2, 0);
            tblColumSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblColumSpacing.Location = new global::System.Drawing.Point(0, 286);
            tblColumSpacing.Margin = new global::System.Windows.Forms.Padding(0);
            tblColumSpacing.Name = "tblColumSpacing";
            tblColumSpacing.RowCount = 1;
            tblColumSpacing.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblColumSpacing.Size = new global::System.Drawing.Size(243, 26);
            tblColumSpacing.TabIndex = 2;

            // lblColumnSpacing
            lblColumnSpacing.AutoSize = true;
            lblColumnSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblColumnSpacing.Location = new global::System.Drawing.Point(3, 3);
            lblColumnSpacing.Margin = new global::System.Windows.Forms.Padding(3);
            lblColumnSpacing.Name = "lblColumnSpacing";
            lblColumnSpacing.Size = new global::System.Drawing.Size(94, 20);
            lblColumnSpacing.TabIndex = 1;
            lblColumnSpacing.Text = "Column Spacing : ";
            lblColumnSpacing.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudColumnSpacing
            nudColumnSpacing.DecimalPlaces = 2;
            nudColumnSpacing.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudColumnSpacing.Increment = 0.05m;
            nudColumnSpacing.Location = new global::System.Drawing.Point(103, 3);
            nudColumnSpacing.Maximum = 1000m;
            nudColumnSpacing.Name = "nudColumnSpacing";
            nudColumnSpacing.Size = new global::System.Drawing.Size(59, 20);
            nudColumnSpacing.TabIndex = 5;
            nudColumnSpacing.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudColumnSpacing.Value = 0.50m;

            // lblColumnSpacingUnit
            lblColumnSpacingUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblColumnSpacingUnit.Location = new global::System.Drawing.Point(168, 3);
            lblColumnSpacingUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblColumnSpacingUnit.Name = "lblColumnSpacingUnit";
            lblColumnSpacingUnit.Size = new global::System.Drawing.Size(72, 20);
            lblColumnSpacingUnit.TabIndex = 6;
            lblColumnSpacingUnit.Text = "Inch";
            lblColumnSpacingUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblRows
            tblRows.ColumnCount = 3;
            tblRows.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblRows.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblRows.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRows.Controls.Add(lblRows, 0, 0);
            tblRows.Controls.Add(nudRows, 1, 0);
            tblRows.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblRows.Location = new global::System.Drawing.Point(0, 260);
            tblRows.Margin = new global::System.Windows.Forms.Padding(0);
            tblRows.Name = "tblRows";
            tblRows.RowCount = 1;
            tblRows.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblRows.Size = new global::System.Drawing.Size(243, 26);
            tblRows.TabIndex = 1;

            // lblRows
            lblRows.AutoSize = true;
            lblRows.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblRows.Location = new global::System.Drawing.Point(3, 3);
            lblRows.Margin = new global::System.Windows.Forms.Padding(3);
            lblRows.Name = "lblRows";
            lblRows.Size = new global::System.Drawing.Size(94, 20);
            lblRows.TabIndex = 1;
            lblRows.Text = "Rows : ";
            lblRows.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudRows
            nudRows.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudRows.Location = new global::System.Drawing.Point(103, 3);
            nudRows.Maximum = 16m;
            nudRows.Minimum = 1m;
            nudRows.Name = "nudRows";
            nudRows.Size = new global::System.Drawing.Size(59, 20);
            nudRows.TabIndex = 2;
            nudRows.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudRows.Value = 4m;

            // tblColumns
            tblColumns.ColumnCount = 3;
            tblColumns.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblColumns.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblColumns.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblColumns.Controls.Add(lblColumns, 0, 0);
            tblColumns.Controls.Add(nudColumns, 1, 0);
            tblColumns.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblColumns.Location = new global::System.Drawing.Point(0, 234);
            tblColumns.Margin = new global::System.Windows.Forms.Padding(0);
            tblColumns.Name = "tblColumns";
            tblColumns.RowCount = 1;
            tblColumns.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblColumns.Size = new global::System.Drawing.Size(243, 26);
            tblColumns.TabIndex = 0;

            // lblColumns
            lblColumns.AutoSize = true;
            lblColumns.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblColumns.Location = new global::System.Drawing.Point(3, 3);
            lblColumns.Margin = new global::System.Windows.Forms.Padding(3);
            lblColumns.Name = "lblColumns";
            lblColumns.Size = new global::System.Drawing.Size(94, 20);
            lblColumns.TabIndex = 1;
            lblColumns.Text = "Columns : ";
            lblColumns.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudColumns
            nudColumns.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudColumns.Location = new global::System.Drawing.Point(103, 3);
            nudColumns.Maximum = 16m;
            nudColumns.Minimum = 1m;
            nudColumns.Name = "nudColumns";
            nudColumns.Size = new global::System.Drawing.Size(59, 20);
            nudColumns.TabIndex = 2;
            nudColumns.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            nudColumns.Value = 2m;

            // tblCustomPaperWidth
            tblCustomPaperWidth.ColumnCount = 3;
            tblCustomPaperWidth.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblCustomPaperWidth.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblCustomPaperWidth.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblCustomPaperWidth.Controls.Add(lblCustomPaperWidth, 0, 0);
            tblCustomPaperWidth.Controls.Add(nudCustomPaperWidth, 1, 0);
            tblCustomPaperWidth.Controls.Add(lblCustomPaperWidthUnit, 2, 0);
            tblCustomPaperWidth.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblCustomPaperWidth.Location = new global::System.Drawing.Point(0, 78);
            tblCustomPaperWidth.Margin = new global::System.Windows.Forms.Padding(0);
            tblCustomPaperWidth.Name = "tblCustomPaperWidth";
            tblCustomPaperWidth.RowCount = 1;
            tblCustomPaperWidth.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblCustomPaperWidth.Size = new global::System.Drawing.Size(243, 26);
            tblCustomPaperWidth.TabIndex = 15;

            // lblCustomPaperWidth
            lblCustomPaperWidth.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblCustomPaperWidth.Location = new global::System.Drawing.Point(3, 3);
            lblCustomPaperWidth.Margin = new global::System.Windows.Forms.Padding(3);
            lblCustomPaperWidth.Name = "lblCustomPaperWidth";
            lblCustomPaperWidth.Size = new global::System.Drawing.Size(94, 20);
            lblCustomPaperWidth.TabIndex = 0;
            lblCustomPaperWidth.Text = "Paper Width :";
            lblCustomPaperWidth.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudCustomPaperWidth
            nudCustomPaperWidth.DecimalPlaces = 2;
            nudCustomPaperWidth.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudCustomPaperWidth.Enabled = false;
            nudCustomPaperWidth.Increment = 0.05m;
            nudCustomPaperWidth.Location = new global::System.Drawing.Point(103, 3);
            nudCustomPaperWidth.Maximum = 5000m;
            nudCustomPaperWidth.Name = "nudCustomPaperWidth";
            nudCustomPaperWidth.Size = new global::System.Drawing.Size(59, 20);
            nudCustomPaperWidth.TabIndex = 1;
            nudCustomPaperWidth.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;

            // lblCustomPaperWidthUnit
            lblCustomPaperWidthUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblCustomPaperWidthUnit.Location = new global::System.Drawing.Point(168, 3);
            lblCustomPaperWidthUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblCustomPaperWidthUnit.Name = "lblCustomPaperWidthUnit";
            lblCustomPaperWidthUnit.Size = new global::System.Drawing.Size(72, 20);
            lblCustomPaperWidthUnit.TabIndex = 2;
            lblCustomPaperWidthUnit.Text = "Inch";
            lblCustomPaperWidthUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // tblCustomPaperHeight
            tblCustomPaperHeight.ColumnCount = 3;
            tblCustomPaperHeight.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
            tblCustomPaperHeight.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 65f));
            tblCustomPaperHeight.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblCustomPaperHeight.Controls.Add(lblCustomPaperHeight, 0, 0);
            tblCustomPaperHeight.Controls.Add(nudCustomPaperHeight, 1, 0);
            tblCustomPaperHeight.Controls.Add(lblCustomPaperHeightUnit, 2, 0);
            tblCustomPaperHeight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblCustomPaperHeight.Location = new global::System.Drawing.Point(0, 104);
            tblCustomPaperHeight.Margin = new global::System.Windows.Forms.Padding(0);
            tblCustomPaperHeight.Name = "tblCustomPaperHeight";
            tblCustomPaperHeight.RowCount = 1;
            tblCustomPaperHeight.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tblCustomPaperHeight.Size = new global::System.Drawing.Size(243, 26);
            tblCustomPaperHeight.TabIndex = 16;

            // lblCustomPaperHeight
            lblCustomPaperHeight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblCustomPaperHeight.Location = new global::System.Drawing.Point(3, 3);
            lblCustomPaperHeight.Margin = new global::System.Windows.Forms.Padding(3);
            lblCustomPaperHeight.Name = "lblCustomPaperHeight";
            lblCustomPaperHeight.Size = new global::System.Drawing.Size(94, 20);
            lblCustomPaperHeight.TabIndex = 0;
            lblCustomPaperHeight.Text = "Paper Height :";
            lblCustomPaperHeight.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // nudCustomPaperHeight
            nudCustomPaperHeight.DecimalPlaces = 2;
            nudCustomPaperHeight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            nudCustomPaperHeight.Enabled = false;
            nudCustomPaperHeight.Increment = 0.05m;
            nudCustomPaperHeight.Location = new global::System.Drawing.Point(103, 3);
            nudCustomPaperHeight.Maximum = 5000m;
            nudCustomPaperHeight.Name = "nudCustomPaperHeight";
            nudCustomPaperHeight.Size = new global::System.Drawing.Size(59, 20);
            nudCustomPaperHeight.TabIndex = 1;
            nudCustomPaperHeight.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;

            // lblCustomPaperHeightUnit
            lblCustomPaperHeightUnit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblCustomPaperHeightUnit.Location = new global::System.Drawing.Point(168, 3);
            lblCustomPaperHeightUnit.Margin = new global::System.Windows.Forms.Padding(3);
            lblCustomPaperHeightUnit.Name = "lblCustomPaperHeightUnit";
            lblCustomPaperHeightUnit.Size = new global::System.Drawing.Size(72, 20);
            lblCustomPaperHeightUnit.TabIndex = 2;
            lblCustomPaperHeightUnit.Text = "Inch";
            lblCustomPaperHeightUnit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            // LabelPreviewControlProperties
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblMain);
            Name = "LabelPreviewControlProperties";
            Size = new global::System.Drawing.Size(243, 384);
            Load += LabelPreviewControlProperties_Load;

            tblMain.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudPrintCopies).EndInit();
            tbProperties.ResumeLayout(false);
            tbProperties.PerformLayout();
            tblBottomMargin.ResumeLayout(false);
            tblBottomMargin.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginBottom).EndInit();
            tblRightMargin.ResumeLayout(false);
            tblRightMargin.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginRight).EndInit();
            tblTopMargin.ResumeLayout(false);
            tblTopMargin.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginTop).EndInit();
            tblLeftMargin.ResumeLayout(false);
            tblLeftMargin.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudMarginLeft).EndInit();
            tblPaper.ResumeLayout(false);
            tblPaper.PerformLayout();
            tblPrinter.ResumeLayout(false);
            tblPrinter.PerformLayout();
            tblRowSpacing.ResumeLayout(false);
            tblRowSpacing.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudRowSpacing).EndInit();
            tblColumSpacing.ResumeLayout(false);
            tblColumSpacing.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudColumnSpacing).EndInit();
            tblRows.ResumeLayout(false);
            tblRows.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudRows).EndInit();
            tblColumns.ResumeLayout(false);
            tblColumns.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)nudColumns).EndInit();
            tblCustomPaperWidth.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)nudCustomPaperWidth).EndInit();
            tblCustomPaperHeight.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)nudCustomPaperHeight).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
