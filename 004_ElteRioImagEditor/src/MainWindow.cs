using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.ImagEditor
{
    /// <summary>
    /// The editing dialog behind CImageEditor. It works on a copy of the picture: the toolbar
    /// rotates it and zooms the view, and dragging with the left button marks an area that OK
    /// crops to. Image holds the result once the dialog closes with OK.
    /// </summary>
    public partial class MainWindow : Form
    {
        private const float ZOOM_STEP = 1.25f;
        private const float ZOOM_MIN = 0.1f;
        private const float ZOOM_MAX = 8f;

        private Image m_Image;
        private float m_Zoom = 1f;
        private RubberbandRectangle m_Rubberband = new RubberbandRectangle();
        /// <summary>
        /// The marked area in view (zoomed) pixels; empty while nothing is marked.
        /// </summary>
        private Rectangle m_Selection = Rectangle.Empty;
        private Point m_SelectionStart;

        public Image Image
        {
            get { return m_Image; }
        }

        public MainWindow(Image _Image)
        {
            InitializeComponent();
            if (_Image != null)
            {
                m_Image = new Bitmap(_Image);
            }
            ShowImage();
        }

        /// <summary>
        /// Sizes the view to the picture at the current zoom and forgets the marked area.
        /// </summary>
        private void ShowImage()
        {
            m_Selection = Rectangle.Empty;
            pbImage.Image = m_Image;
            if (m_Image != null)
            {
                pbImage.Size = new Size((int)(m_Image.Width * m_Zoom), (int)(m_Image.Height * m_Zoom));
            }
            pbImage.Invalidate();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_Image != null && m_Selection.Width > 0 && m_Selection.Height > 0)
            {
                // The marked area is taken back to picture pixels and kept inside the picture.
                Rectangle _Crop = Rectangle.Intersect(new Rectangle((int)(m_Selection.X / m_Zoom), (int)(m_Selection.Y / m_Zoom), (int)(m_Selection.Width / m_Zoom), (int)(m_Selection.Height / m_Zoom)), new Rectangle(Point.Empty, m_Image.Size));
                if (_Crop.Width > 0 && _Crop.Height > 0)
                {
                    Bitmap _Cropped = ((Bitmap)m_Image).Clone(_Crop, m_Image.PixelFormat);
                    m_Image.Dispose();
                    m_Image = _Cropped;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnRotateLeft_Click(object sender, EventArgs e)
        {
            if (m_Image == null) return;
            m_Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            ShowImage();
        }

        private void btnRotateRight_Click(object sender, EventArgs e)
        {
            if (m_Image == null) return;
            m_Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ShowImage();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            m_Zoom = Math.Min(ZOOM_MAX, m_Zoom * ZOOM_STEP);
            ShowImage();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            m_Zoom = Math.Max(ZOOM_MIN, m_Zoom / ZOOM_STEP);
            ShowImage();
        }

        private void pbImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            m_SelectionStart = e.Location;
            m_Selection = Rectangle.Empty;
            pbImage.Invalidate();
        }

        private void pbImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            m_Selection = Rectangle.FromLTRB(Math.Min(m_SelectionStart.X, e.X), Math.Min(m_SelectionStart.Y, e.Y), Math.Max(m_SelectionStart.X, e.X), Math.Max(m_SelectionStart.Y, e.Y));
            pbImage.Invalidate();
        }

        /// <summary>
        /// The picture is painted afresh each time, so the frame is XOR-drawn once on top of it.
        /// </summary>
        private void pbImage_Paint(object sender, PaintEventArgs e)
        {
            if (m_Selection.Width > 0 && m_Selection.Height > 0)
            {
                m_Rubberband.DrawXORRectangle(e.Graphics, m_Selection.Left, m_Selection.Top, m_Selection.Right, m_Selection.Bottom);
            }
        }
    }
}
