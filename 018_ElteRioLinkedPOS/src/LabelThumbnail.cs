using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using ElteRio.Barcoder;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One label file shown as its picture and name in OpenLabelDialog.
    /// A click selects it, moving the mouse over it highlights it, a double-click opens it.
    /// </summary>
    public class LabelThumbnail : UserControl
    {
        private PictureBox picImage;
        private Label lblName;

        public event LabelThumbnailSelected OnLabelThumbnailSelected;
        public event LabelThumbnailDoubleClicked OnLabelThumbnailDoubleClicked;
        public event LabelThumbnailHighlighted OnLabelThumbnailHighlighted;

        private string m_LabelFilePath = "";
        /// <summary>
        /// Setting the path shows the label's name and the picture stored in the file.
        /// </summary>
        public string LabelFilePath
        {
            get { return m_LabelFilePath; }
            set
            {
                m_LabelFilePath = value;
                lblName.Text = Path.GetFileNameWithoutExtension(m_LabelFilePath);
                picImage.Image = null;
                try
                {
                    string text = File.Exists(m_LabelFilePath) ? File.ReadAllText(m_LabelFilePath) : "";
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        XElement image = XDocument.Parse(text).Root.Element("LabelImage");
                        if (image != null)
                            picImage.Image = ImageHelper.ToImage(image.Value, null);
                    }
                }
                catch (Exception)
                {
                    // A file that cannot be read shows only its name.
                }
            }
        }

        public string LabelName { get { return lblName.Text; } }

        private bool m_IsSelected;
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                BackColor = m_IsSelected ? SystemColors.Highlight : SystemColors.Window;
                lblName.ForeColor = m_IsSelected ? SystemColors.HighlightText : SystemColors.WindowText;
            }
        }

        public LabelThumbnail()
        {
            InitializeComponent();

            foreach (Control control in new Control[] { this, picImage, lblName })
            {
                control.Click += (s, e) => { OnLabelThumbnailSelected?.Invoke(this); };
                control.DoubleClick += (s, e) => { OnLabelThumbnailDoubleClicked?.Invoke(this); };
                control.MouseEnter += (s, e) => { OnLabelThumbnailHighlighted?.Invoke(this); };
            }
        }

        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.lblName = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.BorderStyle = BorderStyle.FixedSingle;
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Name = "picImage";
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Dock = DockStyle.Bottom;
            this.lblName.Height = 22;
            this.lblName.Name = "lblName";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelThumbnail
            // 
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblName);
            this.Margin = new Padding(6);
            this.Name = "LabelThumbnail";
            this.Padding = new Padding(4);
            this.Size = new Size(160, 130);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
