/*
 * Provides the editing panel for one ImageControl: width, height, back colour, image file, image
 * style and border size, colour and style. SetCanvasObject binds the control, fills both combo
 * boxes with enum names and copies the current values into the editors. Each editor handler
 * returns early when nothing is bound. A change is applied only when it differs from the current
 * value, and it is wrapped by OnBeforePropertyValueChanged and OnPropertyValueChanged, both passed
 * the bound control. The browse handler is the exception: it fires for any chosen file without
 * comparing.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    public partial class ImageControlProperties : UserControl
    {

        #region Events
        public event PropertyValueChanged OnPropertyValueChanged;
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;

        #endregion

        #region Properties
        /// <summary>
        /// Stays null until SetCanvasObject receives an ImageControl; because of the `as` cast, any
        /// other object type also leaves it null, so every handler does nothing.
        /// </summary>
        private ImageControl m_ImageControl;
        public ImageControl ImageControl
        {
            get { return m_ImageControl; }
        }
        #endregion

        #region Constructors/Destructors
        public ImageControlProperties()
        {
            InitializeComponent();
        }

        private void ImageControlProperties_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Items are cleared first so repeated calls do not duplicate entries. ApplyProperties must
        /// run after both lists are filled, because it selects entries with FindStringExact. Any
        /// handlers triggered by its assignments compare against the bound control, so only values
        /// that really differ raise events.
        /// </summary>
        public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
        {
            m_ImageControl = _LabelCanvasObject as ImageControl;

            cboImageStyle.Items.Clear();
            cboImageStyle.Items.Add(PictureBoxSizeMode.Normal.ToString());
            cboImageStyle.Items.Add(PictureBoxSizeMode.StretchImage.ToString());
            cboImageStyle.Items.Add(PictureBoxSizeMode.CenterImage.ToString());
            cboImageStyle.Items.Add(PictureBoxSizeMode.Zoom.ToString());

            cboBorderStyle.Items.Clear();
            cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());

            ApplyProperties();
        }

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_ImageControl == null)
                return;

            // The decimal is truncated by the cast; the editor has no decimal places set, so in
            // practice its values are whole. The new width goes through SetSize, which keeps the
            // current height.
            if (m_ImageControl.Size.Width != (int) nudWidth.Value)
            {
                FireBeforePropertyChangedEvent();
                m_ImageControl.SetSize((int) nudWidth.Value, m_ImageControl.Size.Height);
                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_ImageControl == null)
                return;

            if (m_ImageControl.Size.Height != (int) nudHeight.Value)
            {
                FireBeforePropertyChangedEvent();
                // Size is a struct, so a new one is built that keeps the current width and takes
                // only the new height.
                m_ImageControl.Size = new System.Drawing.Size(m_ImageControl.Size.Width, (int) nudHeight.Value);
                FirePropertyChangedEvent();
            }
        }

        private void lblBackColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBackColorValue.Cursor = Cursors.Hand;
        }

        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ImageControl == null)
                return;

            // The dialog opens at the current back colour. Cancelling, or choosing the same
            // colour, raises no events; otherwise the swatch label and the model are both updated
            // so they stay in step.
            ColorDialog _ColorDialog = new System.Windows.Forms.ColorDialog();
            _ColorDialog.Color = m_ImageControl.Image.BackColor;

            if (_ColorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (m_ImageControl.Image.BackColor != _ColorDialog.Color)
                {
                    FireBeforePropertyChangedEvent();
                    lblBackColorValue.BackColor = _ColorDialog.Color;
                    m_ImageControl.Image.BackColor = _ColorDialog.Color;
                    FirePropertyChangedEvent();
                }
            }
            _ColorDialog.Dispose();
            _ColorDialog = null;
        }

        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_ImageControl == null)
                return;

            // Compares as float; for example, an editor value of 1 against a BorderWidth of 1.0f
            // is equal, so nothing fires.
            if (m_ImageControl.Image.BorderWidth != (float) nudBorderSizeValue.Value)
            {
                FireBeforePropertyChangedEvent();
                m_ImageControl.Image.BorderWidth = (float) nudBorderSizeValue.Value;
                FirePropertyChangedEvent();
            }
        }

        private void lblBorderColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBorderColorValue.Cursor = Cursors.Hand;
        }

        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ImageControl == null)
                return;

            ColorDialog _ColorDialog = new System.Windows.Forms.ColorDialog();
            _ColorDialog.Color = m_ImageControl.Image.BorderColor;

            if (_ColorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (m_ImageControl.Image.BorderColor != _ColorDialog.Color)
                {
                    FireBeforePropertyChangedEvent();
                    lblBorderColorValue.BackColor = _ColorDialog.Color;
                    m_ImageControl.Image.BorderColor = _ColorDialog.Color;
                    FirePropertyChangedEvent();
                }
            }
            _ColorDialog.Dispose();
            _ColorDialog = null;
        }

        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ImageControl == null) 
                return;
            if (cboBorderStyle.SelectedItem == null)
                return;

            // Parsing succeeds because the items are exactly the DashStyle names added in
            // SetCanvasObject; an item that is not an enum name would make Enum.Parse throw.
            DashStyle _DashStyle = (DashStyle) Enum.Parse(typeof (DashStyle), cboBorderStyle.SelectedItem.ToString());

            if (m_ImageControl.Image.BorderStyle != _DashStyle)
            {
                FireBeforePropertyChangedEvent();
                m_ImageControl.Image.BorderStyle = _DashStyle;
                FirePropertyChangedEvent();
            }

        }

        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            if (m_ImageControl == null)
                return;

            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.RestoreDirectory = false;
            _OpenFileDialog.Multiselect = false;
            // Three filter entries, and only one file can be selected.
            _OpenFileDialog.Filter = "Png Images(*.png)|*.png|Jpg Images(*.jpg)|*.jpg|BMP Images(*.bmp)|*.bmp;";

            if (_OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FireBeforePropertyChangedEvent();
                // The file is read twice, so the thumbnail and the model hold separate Image
                // instances. If Image.FromFile throws, the before-event has already been raised
                // and the after-event never is.
                pbImageThumbnail.Image = System.Drawing.Image.FromFile(_OpenFileDialog.FileName);
                m_ImageControl.Image.Image = System.Drawing.Image.FromFile(_OpenFileDialog.FileName);
                FirePropertyChangedEvent();
            }

            _OpenFileDialog.Dispose();
            _OpenFileDialog = null;
        }

        private void cboImageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (m_ImageControl == null)
                return;
            if (cboImageStyle.SelectedItem == null)
                return;

            // As with the border style, this relies on the items being PictureBoxSizeMode names.
            PictureBoxSizeMode _PictureBoxSizeMode = (PictureBoxSizeMode) Enum.Parse(typeof (PictureBoxSizeMode), cboImageStyle.SelectedItem.ToString());

            if (m_ImageControl.Image.ImageStyle != _PictureBoxSizeMode)
            {
                FireBeforePropertyChangedEvent();
                m_ImageControl.Image.ImageStyle = _PictureBoxSizeMode;
                FirePropertyChangedEvent();
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The null check lets the panel run with no subscribers; listeners receive the bound
        /// control, which may still be null.
        /// </summary>
        private void FireBeforePropertyChangedEvent()
        {
            if (OnBeforePropertyValueChanged != null)
                OnBeforePropertyValueChanged(m_ImageControl);
        }
        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
                OnPropertyValueChanged(m_ImageControl);
        }
        /// <summary>
        /// Copies the model's values into the editors. Setting a NumericUpDown Value outside its
        /// range throws: width and height are capped at 1200 in the designer, and border size uses
        /// the control's default maximum of 100. FindStringExact returns -1 for a name that is not
        /// listed, which leaves the combo box with no selection.
        /// </summary>
        private void ApplyProperties()
        {
            if (m_ImageControl == null)
                return;

            ImageObject _ImageObject = m_ImageControl.Image;

            nudWidth.Value = _ImageObject.Size.Width;
            nudHeight.Value = _ImageObject.Size.Height;

            pbImageThumbnail.Image = _ImageObject.Image;
            cboImageStyle.SelectedIndex = cboImageStyle.FindStringExact(_ImageObject.ImageStyle.ToString());

            // The float is converted to decimal for the editor, for example 2.0f becomes 2.
            nudBorderSizeValue.Value = (decimal) _ImageObject.BorderWidth;
            lblBorderColorValue.BackColor = _ImageObject.BorderColor;
            cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(_ImageObject.BorderStyle.ToString());

            lblBackColorValue.BackColor = _ImageObject.BackColor;
        }
        #endregion

    }
}
