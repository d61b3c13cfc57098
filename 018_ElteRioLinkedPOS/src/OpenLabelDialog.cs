using System;
using System.IO;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Picks the label file to design or print from the Labels folder, or names a new one. After
    /// OK, SelectedLabelFilePath is the file and ObjectMode tells whether it is new (Add) or an
    /// existing label (Edit).
    /// </summary>
    public partial class OpenLabelDialog : ThemedForm
    {
        public enObjectMode ObjectMode { get; private set; } = enObjectMode.Edit;

        public string SelectedLabelFilePath { get; private set; } = "";

        private LabelThumbnail m_SelectedThumbnail;

        /// <summary>
        /// The folder the label designer keeps its files in.
        /// </summary>
        private static string LabelsFolder
        {
            get { return Path.Combine(Environment.CurrentDirectory, "Labels"); }
        }

        public OpenLabelDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OpenLabelDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("OPEN_LABEL", "Open Label");
            lblHeading.Text = Text;

            if (!Directory.Exists(LabelsFolder))
            {
                Directory.CreateDirectory(LabelsFolder);
            }

            foreach (string file in Directory.GetFiles(LabelsFolder, "*." + CConstants.LABEL_FILE_EXTENSION))
            {
                LabelThumbnail thumbnail = new LabelThumbnail() { LabelFilePath = file };
                thumbnail.OnLabelThumbnailSelected += SelectThumbnail;
                thumbnail.OnLabelThumbnailDoubleClicked += (t) => { SelectThumbnail(t); btnOpen_Click(t, EventArgs.Empty); };
                flpThumbnails.Controls.Add(thumbnail);
            }
        }

        private void SelectThumbnail(LabelThumbnail _Thumbnail)
        {
            if (m_SelectedThumbnail != null) m_SelectedThumbnail.IsSelected = false;
            m_SelectedThumbnail = _Thumbnail;
            m_SelectedThumbnail.IsSelected = true;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (m_SelectedThumbnail == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SELECT_LABEL", "Please select a label."), this);
                return;
            }

            ObjectMode = enObjectMode.Edit;
            SelectedLabelFilePath = m_SelectedThumbnail.LabelFilePath;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A new label gets a file named after it in the Labels folder; the name must be a valid
        /// file name not used yet.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string name = (fldNewName._Value ?? "").Trim();
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldNewName._LabelDisplayText), this);
                fldNewName.Focus();
                return;
            }

            string path = Path.Combine(LabelsFolder, name + "." + CConstants.LABEL_FILE_EXTENSION);
            if (File.Exists(path))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_LABEL_EXISTS", "A label named {0} already exists."), name), this);
                fldNewName.Focus();
                return;
            }

            ObjectMode = enObjectMode.Add;
            SelectedLabelFilePath = path;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
