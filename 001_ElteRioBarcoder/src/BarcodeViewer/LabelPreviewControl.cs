using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeViewer {
    /// <summary>
    /// Preview control to label print simulation.
    /// </summary>
    [ToolboxItem(true)]
    public partial class LabelPreviewControl : UserControl {

        /// <summary>
        /// Flags a modified configuration, demading preview update.
        /// </summary>
        private bool m_IsDirty;
        /// <summary>
        /// Bounded label to print.
        /// </summary>
        private LabelDefinition m_LabelDefinition;

        /// <summary>
        /// Inform if current preview is unsynchronized with the label object.
        /// </summary>
        public bool IsDirty {
            get => this.m_IsDirty;
            private set => this.m_IsDirty = value;
        }

        /// <summary>
        /// Gets the current bounded label.
        /// </summary>
        public LabelDefinition LabelDefinition {
            get => this.m_LabelDefinition;
            private set => this.m_LabelDefinition = value;
        }


        /// <summary>
        /// Creates a new LabelPreviewControl default instance.
        /// </summary>
        public LabelPreviewControl() {
            InitializeComponent();
        }

        /// <summary>
        /// The preview is drawn only when both the preview control and a label exist; a label set
        /// later needs an explicit UpdatePreview.
        /// </summary>
        private void LabelPreviewControl_Load(object sender, EventArgs e) {

            if (this.ctrlPrintPreview == null) return;
            if (this.LabelDefinition == null) return;

            UpdatePreview();
        }

        /// <summary>
        /// Update preview.
        /// </summary>
        public void UpdatePreview() {

            // LabelDefinition must already be set through SetLabel; it is read here without a null
            // check.
            LabelPrintDocument pdoc = new LabelPrintDocument(this.LabelDefinition);

            // printer settings
            if (!String.IsNullOrWhiteSpace(this.LabelDefinition.PrinterName) &&
                PrinterManager.IsPrinterInstalled(this.LabelDefinition.PrinterName)) {

                // This also records the printer in PrinterManager.MountedPrinter, a change visible
                // outside this control. A blank or uninstalled name leaves pdoc.PrinterSettings
                // unchanged.
                PrinterManager.MountedPrinter = this.LabelDefinition.PrinterName;
                pdoc.PrinterSettings = PrinterManager.GetPrinterSettings(this.LabelDefinition.PrinterName);
            }


            // papersize settings
            if (!String.IsNullOrWhiteSpace(this.LabelDefinition.PaperName)) {

                // Custom sizes, and raw kinds above the last predefined PaperKind, are used as
                // stored. Named sizes are looked up on pdoc.PrinterSettings, which is why the
                // printer is assigned first. An unsupported name keeps the document's current
                // paper size.
                if (this.LabelDefinition.PaperSize != null &&
                    (this.LabelDefinition.PaperSize.Kind == PaperKind.Custom || this.LabelDefinition.PaperSize.RawKind > (int)PaperKind.PrcEnvelopeNumber10Rotated)) {
                    pdoc.DefaultPageSettings.PaperSize = this.LabelDefinition.PaperSize;
                }
                else {
                    if (PrinterManager.IsPaperSupported(this.LabelDefinition.PaperName)) {
                        pdoc.DefaultPageSettings.PaperSize = PrinterManager.GetPaperSize(pdoc.PrinterSettings, this.LabelDefinition.PaperName);
                    }
                }
            }

            pdoc.DocumentName = this.LabelDefinition.LabelName;
            // The (int) casts truncate, so a margin of 12.7 becomes 12. Margins takes its values
            // in the order left, right, top, bottom.
            pdoc.DefaultPageSettings.Margins = new Margins((int)this.LabelDefinition.MarginLeft, (int)this.LabelDefinition.MarginRight, (int)this.LabelDefinition.MarginTop, (int)this.LabelDefinition.MarginBottom);

            this.ctrlPrintPreview.Document = pdoc;
            this.ctrlPrintPreview.InvalidatePreview();
        }

        /// <summary>
        /// Defines the label to preview
        /// </summary>
        /// <param name="_LabelDefinition">Label to preview</param>
        public void SetLabel(LabelDefinition _LabelDefinition) {
            // This does not refresh the preview or change the dirty flag; call UpdatePreview
            // afterwards.
            this.m_LabelDefinition = _LabelDefinition;

        }

        /// <summary>
        /// Resets internal variables.
        /// </summary>
        public void ClosePreview() {
            // Only the label reference is cleared; the document already shown stays in
            // ctrlPrintPreview.
            this.m_LabelDefinition = null;
        }


        /// <summary>
        /// Sets the dirty flag.
        /// </summary>
        public void SetDirty() {
            this.m_IsDirty = true;
        }

        /// <summary>
        /// Resets the dirty flag.
        /// </summary>
        public void ResetDirty() {
            this.m_IsDirty = false;
        }

    }
}
