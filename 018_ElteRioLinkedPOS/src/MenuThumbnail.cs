using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One restaurant menu shown as its picture and name in OpenMenuDialog.
    /// A click selects it, moving the mouse over it highlights it, a double-click opens it.
    /// </summary>
    public class MenuThumbnail : UserControl
    {
        private PictureBox picImage;
        private Label lblName;

        public event MenuThumbnailSelected OnMenuThumbnailSelected;
        public event MenuDoubleClicked OnMenuDoubleClicked;
        public event MenuHighlighted OnMenuHighlighted;

        private string m_MenuName = "";
        public string MenuName
        {
            get { return m_MenuName; }
            set { m_MenuName = value; lblName.Text = value; }
        }

        public Image MenuPhoto
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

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

        public MenuThumbnail()
        {
            InitializeComponent();

            foreach (Control control in new Control[] { this, picImage, lblName })
            {
                control.Click += (s, e) => { OnMenuThumbnailSelected?.Invoke(this); };
                control.DoubleClick += (s, e) => { OnMenuDoubleClicked?.Invoke(this); };
                control.MouseEnter += (s, e) => { OnMenuHighlighted?.Invoke(this); };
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
            // MenuThumbnail
            // 
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblName);
            this.Margin = new Padding(6);
            this.Name = "MenuThumbnail";
            this.Padding = new Padding(4);
            this.Size = new Size(160, 130);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
