using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Barcoder.BarcodeViewer;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// The label designer: a toolbar to create, open, save and close label files and to place
    /// objects, the drawing canvas with the properties of the selected object, the data fields
    /// that can be dragged onto the label, and the print settings with their preview. A host
    /// application hands in the data fields with AddUpdateField and, for printing many labels at
    /// once, the BulkLabels.
    /// </summary>
    [ToolboxItem(true)]
    public partial class LabelDesigner : UserControl
    {
        #region Data Members

        private LabelDefinition m_LabelDefinition;
        private string m_LabelFilePath = "";
        private bool m_AllowCreatingNewLabel = true;
        private bool m_AllowOpeningExistingLabel = true;
        private bool m_AllowClosingLabel = true;
        private enApplicationMode m_ApplicationMode = enApplicationMode.Standalone;
        private string m_WorkspacePath = "";
        private List<LabelData> m_BulkLabels = new List<LabelData>();

        /// <summary>
        /// The data fields handed in by the host, by internal name. They survive opening another
        /// label, so a label opened later shows the same values.
        /// </summary>
        private readonly List<FieldObject> m_Fields = new List<FieldObject>();

        private BarcodeControlProperties m_BarcodeProperties;
        private FieldControlProperties m_FieldProperties;
        private ImageControlProperties m_ImageProperties;
        private LineHorizontalControlProperties m_LineHorizontalProperties;
        private LineVerticalControlProperties m_LineVerticalProperties;
        private OvalControlProperties m_OvalProperties;
        private RectangleControlProperties m_RectangleProperties;
        private TextControlProperties m_TextProperties;

        #endregion

        #region Properties

        [DefaultValue(true)]
        public bool AllowCreatingNewLabel
        {
            get { return m_AllowCreatingNewLabel; }
            set { m_AllowCreatingNewLabel = value; ApplyToolbarState(); }
        }

        [DefaultValue(true)]
        public bool AllowOpeningExistingLabel
        {
            get { return m_AllowOpeningExistingLabel; }
            set { m_AllowOpeningExistingLabel = value; ApplyToolbarState(); }
        }

        [DefaultValue(true)]
        public bool AllowClosingLabel
        {
            get { return m_AllowClosingLabel; }
            set { m_AllowClosingLabel = value; ApplyToolbarState(); }
        }

        /// <summary>
        /// Standalone lets files be created and opened anywhere; the integrated modes keep new
        /// files in WorkspacePath.
        /// </summary>
        [DefaultValue(enApplicationMode.Standalone)]
        public enApplicationMode ApplicationMode
        {
            get { return m_ApplicationMode; }
            set { m_ApplicationMode = value; }
        }

        /// <summary>
        /// The folder that holds the label files; created when missing.
        /// </summary>
        public string WorkspacePath
        {
            get { return m_WorkspacePath; }
            set
            {
                m_WorkspacePath = value ?? "";
                if (!DesignMode && !string.IsNullOrWhiteSpace(m_WorkspacePath) && !Directory.Exists(m_WorkspacePath))
                {
                    Directory.CreateDirectory(m_WorkspacePath);
                }
            }
        }

        /// <summary>
        /// The data of the labels to print; empty prints copies of the label as designed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<LabelData> BulkLabels
        {
            get { return m_BulkLabels; }
            set { m_BulkLabels = value; }
        }

        [Browsable(false)]
        public string LabelFilePath { get { return m_LabelFilePath; } }

        [Browsable(false)]
        public bool IsLabelOpen { get { return m_LabelDefinition != null; } }

        #endregion

        public LabelDesigner()
        {
            InitializeComponent();

            ctrCanvas.OnLabelCanvasObjectActivated += ctrCanvas_OnLabelCanvasObjectActivated;
            ctrCanvas.OnLabelDrawingCanvasActivated += ctrCanvas_OnLabelDrawingCanvasActivated;
            ctrCanvas.OnLabelCanvasObjectDeleted += (o) => ShowCanvasProperties();
            ctrPreviewProperties.SetBarcodePreviewControl(ctrPreview);
            ApplyToolbarState();
        }

        #region Public Methods

        /// <summary>
        /// Adds a data field, or changes the caption, type and value of the field with this
        /// internal name. Fields on the open label with the same internal name show the new value
        /// after UpdateAllViews.
        /// </summary>
        public void AddUpdateField(string _InternalName, string _FieldName, Type _FieldDataType, string _FieldValue)
        {
            FieldObject field = m_Fields.FirstOrDefault(f => string.Compare(f.FieldInternalName, _InternalName, true) == 0);
            if (field == null)
            {
                field = new FieldObject() { FieldInternalName = _InternalName, Size = new Size(CConstants.TEXT_DEFAULT_WIDTH, CConstants.TEXT_DEFAULT_HIGHT) };
                m_Fields.Add(field);
            }

            field.FieldName = _FieldName;
            field.DisplayText = _FieldName;
            field.FieldDataType = _FieldDataType ?? typeof(string);
            field.FieldValue = _FieldValue ?? "";
            field.Text = field.FieldValue;
        }

        /// <summary>
        /// Opens a label file. With _NewLabel, or when the file is empty, a new label is started
        /// and written to that path. Returns false when the file cannot be read.
        /// </summary>
        public bool OpenLabelFromFile(string _FilePath, bool _NewLabel)
        {
            if (string.IsNullOrWhiteSpace(_FilePath))
            {
                MessageBox.Show("Label file path is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            LabelDefinition labelDefinition = new LabelDefinition();
            bool isNew = _NewLabel || !File.Exists(_FilePath) || string.IsNullOrWhiteSpace(File.ReadAllText(_FilePath));
            if (isNew)
            {
                labelDefinition.LabelName = Path.GetFileNameWithoutExtension(_FilePath);
            }
            else
            {
                try
                {
                    XDocument labelDocument = XDocument.Parse(File.ReadAllText(_FilePath));
                    labelDefinition.Open(labelDocument.Root);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Failed to open Label. {0}Error : {1}", Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            CloseCanvasAndPreview();

            m_LabelDefinition = labelDefinition;
            m_LabelFilePath = _FilePath;

            ctrCanvas.SetLabel(m_LabelDefinition);
            ctrCanvas.SetEditable(true);
            ctrCanvasProperties.SetControl(ctrCanvas);
            ctrPreview.SetLabel(m_LabelDefinition);

            if (isNew)
            {
                SaveLabel();
            }

            UpdateAllViews();
            ShowCanvasProperties();
            ApplyToolbarState();
            return true;
        }

        /// <summary>
        /// Closes the open label, asking first whether changes are to be saved. Returns false
        /// when the user cancels, and the label stays open.
        /// </summary>
        public bool CloseLabel()
        {
            if (m_LabelDefinition == null)
            {
                return true;
            }

            if (ctrCanvas.IsDirty)
            {
                DialogResult answer = MessageBox.Show(string.Format("Save changes to {0}?", Path.GetFileName(m_LabelFilePath)), CConstants.ApplicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    return false;
                }
                if (answer == DialogResult.Yes)
                {
                    SaveLabel();
                }
            }

            CloseCanvasAndPreview();
            m_LabelDefinition = null;
            m_LabelFilePath = "";
            ApplyToolbarState();
            return true;
        }

        /// <summary>
        /// Puts the current field values into the fields of the open label and redraws the
        /// canvas, the field list and the preview.
        /// </summary>
        public void UpdateAllViews()
        {
            // The field list of the label follows the host's fields.
            if (m_LabelDefinition != null)
            {
                foreach (FieldObject field in m_Fields)
                {
                    FieldObject labelField = m_LabelDefinition.Fields.FirstOrDefault(f => string.Compare(f.FieldInternalName, field.FieldInternalName, true) == 0);
                    if (labelField == null)
                    {
                        labelField = new FieldObject();
                        m_LabelDefinition.Fields.Add(labelField);
                    }
                    labelField.FieldInternalName = field.FieldInternalName;
                    labelField.FieldName = field.FieldName;
                    labelField.FieldDataType = field.FieldDataType;
                    labelField.FieldValue = field.FieldValue;
                    labelField.DisplayText = field.DisplayText;
                }
            }

            foreach (ILabelCanvasObject canvasObject in ctrCanvas.LabelCanvasObjectList)
            {
                FieldControl fieldControl = canvasObject as FieldControl;
                if (fieldControl == null) continue;

                FieldObject field = m_Fields.FirstOrDefault(f => string.Compare(f.FieldInternalName, fieldControl.Field.FieldInternalName, true) == 0);
                if (field != null)
                {
                    fieldControl.Field.FieldName = field.FieldName;
                    fieldControl.Field.FieldDataType = field.FieldDataType;
                    fieldControl.Field.FieldValue = field.FieldValue;
                    fieldControl.Field.Text = field.FieldValue;
                }
            }

            FillFieldsTree();
            ctrCanvas.UpdateCanvas();
            UpdatePreview();
        }

        #endregion

        #region Private Methods

        private void ApplyToolbarState()
        {
            if (tbDesigner == null) return;

            bool isOpen = m_LabelDefinition != null;
            btnNewLabel.Visible = m_AllowCreatingNewLabel;
            btnOpenLabel.Visible = m_AllowOpeningExistingLabel;
            btnCloseLabel.Visible = m_AllowClosingLabel;
            btnCloseLabel.Enabled = isOpen;
            btnSaveLabel.Enabled = isOpen;
            btnPrintPreview.Enabled = isOpen;
            foreach (ToolStripItem item in new ToolStripItem[] { btnText, btnBarcode, btnImage, btnLineHorizontal, btnLineVertical, btnRectangle, btnOval })
            {
                item.Enabled = isOpen;
            }
        }

        private void CloseCanvasAndPreview()
        {
            ctrCanvas.CloseCanvas();
            ctrCanvas.LabelCanvasObjectList.Clear();
            ctrCanvas.ResetDirty();
            ctrPreview.ClosePreview();
            pnlObjectProperties.Controls.Clear();
        }

        /// <summary>
        /// The folder new files go to and files are opened from.
        /// </summary>
        private string GetFilesFolder()
        {
            if (m_ApplicationMode != enApplicationMode.Standalone && !string.IsNullOrWhiteSpace(m_WorkspacePath))
            {
                return m_WorkspacePath;
            }
            return string.IsNullOrWhiteSpace(m_LabelFilePath) ? m_WorkspacePath : Path.GetDirectoryName(m_LabelFilePath);
        }

        /// <summary>
        /// Writes the label as shown on the canvas, with its fields and print settings, to the
        /// open file.
        /// </summary>
        private void SaveLabel()
        {
            if (m_LabelDefinition == null || string.IsNullOrWhiteSpace(m_LabelFilePath))
            {
                return;
            }

            m_LabelDefinition.Label = ctrCanvas.GetLabel();
            m_LabelDefinition.LabelImage = LabelPaintHelper.GetLabelImage(m_LabelDefinition.Label, false);

            XElement root = new XElement("Label");
            root.Add(new XElement("Application", CConstants.ApplicationName));
            root.Add(new XElement("Version", CConstants.Version.ToString()));
            m_LabelDefinition.Save(root);
            new XDocument(root).Save(m_LabelFilePath);

            ctrCanvas.ResetDirty();
        }

        private void UpdatePreview()
        {
            if (m_LabelDefinition == null) return;

            m_LabelDefinition.Label = ctrCanvas.GetLabel();
            m_LabelDefinition.LabelImage = LabelPaintHelper.GetLabelImage(m_LabelDefinition.Label, false);
            ctrPreview.SetLabel(m_LabelDefinition);
            ctrPreview.UpdatePreview();
        }

        /// <summary>
        /// One node per data field; a node is dragged onto the canvas to place the field.
        /// </summary>
        private void FillFieldsTree()
        {
            tvFields.BeginUpdate();
            tvFields.Nodes.Clear();
            foreach (FieldObject field in m_Fields)
            {
                TreeNode node = new TreeNode(string.Format("{0} = {1}", field.FieldName, field.FieldValue)) { Tag = field };
                tvFields.Nodes.Add(node);
            }
            tvFields.EndUpdate();
        }

        private void tvFields_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            FieldObject field = node?.Tag as FieldObject;
            if (field == null || m_LabelDefinition == null) return;

            // Each drag places a new copy of the field on the label.
            FieldObject labelField = new FieldObject();
            labelField.SetValues(field);
            labelField.ObjectId = Guid.NewGuid();
            labelField.Size = new Size(CConstants.TEXT_DEFAULT_WIDTH, CConstants.TEXT_DEFAULT_HIGHT);

            FieldControl fieldControl = new FieldControl(ctrCanvas, labelField, 0, 0);
            TreeNode dragNode = new TreeNode(node.Text) { Tag = new TreeViewNode(enObjectType.Field, fieldControl) };
            ctrCanvas.SetEditable(true);
            DoDragDrop(dragNode, DragDropEffects.Move);
        }

        private void ShowProperties(Control _PropertiesControl)
        {
            if (pnlObjectProperties.Controls.Count == 1 && pnlObjectProperties.Controls[0] == _PropertiesControl) return;

            pnlObjectProperties.Controls.Clear();
            if (_PropertiesControl != null)
            {
                _PropertiesControl.Dock = DockStyle.Fill;
                pnlObjectProperties.Controls.Add(_PropertiesControl);
            }
        }

        private void ShowCanvasProperties()
        {
            ShowProperties(m_LabelDefinition == null ? null : ctrCanvasProperties);
        }

        private void ctrCanvas_OnLabelDrawingCanvasActivated(LabelDrawingCanvasControl _CanvasControl)
        {
            ShowCanvasProperties();
        }

        /// <summary>
        /// Shows the properties of the selected object; every change goes through the canvas so
        /// it is redrawn and marked as changed.
        /// </summary>
        private void ctrCanvas_OnLabelCanvasObjectActivated(ILabelCanvasObject _LabelCanvasObject)
        {
            if (_LabelCanvasObject == null || _LabelCanvasObject.LabelObject == null) return;

            switch (_LabelCanvasObject.LabelObject.ObjectType)
            {
                case enObjectType.Barcode:
                    if (m_BarcodeProperties == null)
                    {
                        m_BarcodeProperties = new BarcodeControlProperties();
                        m_BarcodeProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_BarcodeProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_BarcodeProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_BarcodeProperties);
                    break;
                case enObjectType.Field:
                    if (m_FieldProperties == null)
                    {
                        m_FieldProperties = new FieldControlProperties();
                        m_FieldProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_FieldProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_FieldProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_FieldProperties);
                    break;
                case enObjectType.Image:
                    if (m_ImageProperties == null)
                    {
                        m_ImageProperties = new ImageControlProperties();
                        m_ImageProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_ImageProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_ImageProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_ImageProperties);
                    break;
                case enObjectType.LineHorizontal:
                    if (m_LineHorizontalProperties == null)
                    {
                        m_LineHorizontalProperties = new LineHorizontalControlProperties();
                        m_LineHorizontalProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_LineHorizontalProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_LineHorizontalProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_LineHorizontalProperties);
                    break;
                case enObjectType.LineVertical:
                    if (m_LineVerticalProperties == null)
                    {
                        m_LineVerticalProperties = new LineVerticalControlProperties();
                        m_LineVerticalProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_LineVerticalProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_LineVerticalProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_LineVerticalProperties);
                    break;
                case enObjectType.Oval:
                    if (m_OvalProperties == null)
                    {
                        m_OvalProperties = new OvalControlProperties();
                        m_OvalProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_OvalProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_OvalProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_OvalProperties);
                    break;
                case enObjectType.Rectangle:
                    if (m_RectangleProperties == null)
                    {
                        m_RectangleProperties = new RectangleControlProperties();
                        m_RectangleProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_RectangleProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_RectangleProperties.SetCanvasObject(_LabelCanvasObject as RectangleControl);
                    ShowProperties(m_RectangleProperties);
                    break;
                case enObjectType.Text:
                    if (m_TextProperties == null)
                    {
                        m_TextProperties = new TextControlProperties();
                        m_TextProperties.OnBeforePropertyValueChanged += ctrCanvas.BeforePropertyValueChanged;
                        m_TextProperties.OnPropertyValueChanged += ctrCanvas.PropertyValueChanged;
                    }
                    m_TextProperties.SetCanvasObject(_LabelCanvasObject);
                    ShowProperties(m_TextProperties);
                    break;
            }
        }

        #endregion

        #region Toolbar

        private void btnNewLabel_Click(object sender, EventArgs e)
        {
            if (!CloseLabel()) return;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = CConstants.LABEL_FILES_FILTER;
                dlg.DefaultExt = CConstants.LABEL_FILE_EXTENSION;
                dlg.InitialDirectory = GetFilesFolder();
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;

                OpenLabelFromFile(dlg.FileName, true);
            }
        }

        private void btnOpenLabel_Click(object sender, EventArgs e)
        {
            if (!CloseLabel()) return;

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = CConstants.LABEL_FILES_FILTER;
                dlg.InitialDirectory = GetFilesFolder();
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;

                OpenLabelFromFile(dlg.FileName, false);
            }
        }

        private void btnSaveLabel_Click(object sender, EventArgs e)
        {
            SaveLabel();
            UpdatePreview();
        }

        private void btnCloseLabel_Click(object sender, EventArgs e)
        {
            CloseLabel();
        }

        private void SelectObjectType(enObjectType _ObjectType)
        {
            // The next click on the canvas places one object of this type.
            ctrCanvas.SetEditable(true);
            ctrCanvas.SelectedObjectType = _ObjectType;
            ctrCanvas.Focus();
        }

        private void btnText_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.Text); }
        private void btnBarcode_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.Barcode); }
        private void btnImage_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.Image); }
        private void btnLineHorizontal_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.LineHorizontal); }
        private void btnLineVertical_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.LineVertical); }
        private void btnRectangle_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.Rectangle); }
        private void btnOval_Click(object sender, EventArgs e) { SelectObjectType(enObjectType.Oval); }

        /// <summary>
        /// Shows the print preview of the label as it is on the canvas, filled from BulkLabels
        /// when there are any.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            if (m_LabelDefinition == null) return;

            try
            {
                m_LabelDefinition.Label = ctrCanvas.GetLabel();
                m_LabelDefinition.LabelImage = LabelPaintHelper.GetLabelImage(m_LabelDefinition.Label, false);

                LabelPrintDocument printDocument = new LabelPrintDocument(m_LabelDefinition);
                printDocument.BulkLabels = m_BulkLabels;
                if (!string.IsNullOrWhiteSpace(m_LabelDefinition.PrinterName) && PrinterManager.IsPrinterInstalled(m_LabelDefinition.PrinterName))
                {
                    PrinterManager.MountedPrinter = m_LabelDefinition.PrinterName;
                    printDocument.PrinterSettings = PrinterManager.GetPrinterSettings(m_LabelDefinition.PrinterName);
                }
                if (m_LabelDefinition.PaperSize != null && (m_LabelDefinition.PaperSize.Kind == PaperKind.Custom || m_LabelDefinition.PaperSize.RawKind > (int)PaperKind.PrcEnvelopeNumber10Rotated))
                {
                    printDocument.DefaultPageSettings.PaperSize = m_LabelDefinition.PaperSize;
                }
                else if (!string.IsNullOrWhiteSpace(m_LabelDefinition.PaperName) && PrinterManager.IsPaperSupported(m_LabelDefinition.PaperName))
                {
                    printDocument.DefaultPageSettings.PaperSize = PrinterManager.GetPaperSize(printDocument.PrinterSettings, m_LabelDefinition.PaperName);
                }
                printDocument.DocumentName = m_LabelDefinition.LabelName;
                printDocument.DefaultPageSettings.Margins = new Margins((int)m_LabelDefinition.MarginLeft, (int)m_LabelDefinition.MarginRight, (int)m_LabelDefinition.MarginTop, (int)m_LabelDefinition.MarginBottom);

                using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                {
                    dlg.Document = printDocument;
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Failed to print Label. {0}Error : {1}", Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabDesigner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The print settings page shows the label as it now stands on the canvas.
            if (tabDesigner.SelectedTab == tpPrintSettings)
            {
                UpdatePreview();
            }
        }

        #endregion
    }
}
