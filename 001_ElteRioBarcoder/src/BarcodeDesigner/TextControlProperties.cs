/*
 * Edits a text object on the label canvas through a property panel. SetCanvasObject stores the
 * selected object, fills the border-style and text-position lists from enum names, and copies the
 * object's current values into the editors. Each editor handler then compares the edited value
 * with the model. Only when they differ does it raise OnBeforePropertyValueChanged, write the
 * value into the model, and raise OnPropertyValueChanged; both events carry the edited control.
 * Until SetCanvasObject has received a TextControl, the stored reference is null and every handler
 * returns without doing anything.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    public partial class TextControlProperties : UserControl
    {
        #region private members

        /// <summary>
        /// Holds the object being edited; stays null when SetCanvasObject is given anything other
        /// than a TextControl.
        /// </summary>
        private TextControl m_TextControl = null;

        #endregion private members

        #region public members

        public TextControl TextControl { get { return m_TextControl; } }

        #endregion public members

        #region public events

        /// <summary>
        /// Raised after each model write and paired with OnBeforePropertyValueChanged, which fires
        /// just before the same write, so a listener sees the state on both sides of a single edit.
        /// </summary>
        public event PropertyValueChanged OnPropertyValueChanged;
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;

        #endregion public events

        #region constructor

        public TextControlProperties()
        {
            InitializeComponent();
        }

        #endregion constructor

        #region private methods

        private void TextControlProperties_Load(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;
        }

        #endregion private methods

        #region public methods

        /// <summary>
        /// The as-cast yields null for other canvas object types, which leaves the panel inert.
        /// Both lists are cleared before filling so repeated calls do not duplicate entries. They
        /// must be filled before ApplyProperties, because it selects items by their exact string.
        /// </summary>
        public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
        {
            m_TextControl = _LabelCanvasObject as TextControl;

            cboBorderStyle.Items.Clear();
            // Items are the enum names themselves, e.g. "DashDot", which is what lets the
            // selection handler turn them back into values with Enum.Parse.
            cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());

            cboTextPosition.Items.Clear();
            cboTextPosition.Items.Add(ContentAlignment.TopLeft.ToString());
            cboTextPosition.Items.Add(ContentAlignment.TopCenter.ToString());
            cboTextPosition.Items.Add(ContentAlignment.TopRight.ToString());
            cboTextPosition.Items.Add(ContentAlignment.MiddleLeft.ToString());
            cboTextPosition.Items.Add(ContentAlignment.MiddleCenter.ToString());
            cboTextPosition.Items.Add(ContentAlignment.MiddleRight.ToString());
            cboTextPosition.Items.Add(ContentAlignment.BottomLeft.ToString());
            cboTextPosition.Items.Add(ContentAlignment.BottomCenter.ToString());
            cboTextPosition.Items.Add(ContentAlignment.BottomRight.ToString());

            // Loading values into the editors fires their change handlers; since each handler
            // compares with the model first, values equal to what the model holds raise no events.
            ApplyProperties();
        }

        #endregion public methods

        #region events

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            // The spinner's decimal is cast to int for both the compare and the write; only the
            // width changes, while the height is taken from the current size.
            if (m_TextControl.Size.Width != (int)nudWidth.Value)
            {
                // Fired before SetSize so a listener sees the size as it was before the edit.
                FireBeforePropertyChangedEvent();

                m_TextControl.SetSize((int)nudWidth.Value, m_TextControl.Size.Height);

                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            if (m_TextControl.Size.Height != (int)nudHeight.Value)
            {
                FireBeforePropertyChangedEvent();

                m_TextControl.SetSize(m_TextControl.Size.Width, (int)nudHeight.Value);

                FirePropertyChangedEvent();
            }
        }

        private void lblBackColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBackColorValue.Cursor = Cursors.Hand;
        }

        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TextControl == null)
                return;

            // The dialog opens on the current back colour; cancelling, or picking the same colour,
            // changes nothing and raises no events.
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = m_TextControl.Text.BackColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    if (m_TextControl.Text.BackColor != cd.Color)
                    {
                        FireBeforePropertyChangedEvent();

                        // The swatch label shows the chosen colour through its own BackColor, so
                        // it has to be updated alongside the model.
                        lblBackColorValue.BackColor = cd.Color;
                        m_TextControl.Text.BackColor = cd.Color;

                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void lblTextColorValue_MouseHover(object sender, EventArgs e)
        {
            lblTextColorValue.Cursor = Cursors.Hand;
        }

        private void lblTextColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TextControl == null)
                return;

            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = m_TextControl.Text.TextColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    if (m_TextControl.Text.TextColor != cd.Color)
                    {
                        FireBeforePropertyChangedEvent();

                        lblTextColorValue.BackColor = cd.Color;
                        m_TextControl.Text.TextColor = cd.Color;

                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void btnBrowseFont_Click(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            using (FontDialog fd = new FontDialog())
            {
                fd.Font = m_TextControl.Text.Font;

                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // IsFontChanged decides whether the dialog's font differs from the current
                    // one; when it reports no change, nothing is written or raised.
                    if (m_TextControl.Text.Font.IsFontChanged(fd.Font))
                    {
                        FireBeforePropertyChangedEvent();

                        m_TextControl.Text.Font = fd.Font;
                        // Shows name, size to two decimals and style; for example, a 12-point bold
                        // Arial reads "Arial, 12.00, Bold".
                        lblFontValue.Text = string.Format("{0}, {1:0.00}, {2}", m_TextControl.Text.Font.Name, m_TextControl.Text.Font.Size, m_TextControl.Text.Font.Style);

                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            // The decimal spinner value is converted to float to match BorderWidth; a value of 2
            // gives 2.0f.
            if (m_TextControl.Text.BorderWidth != (float)nudBorderSizeValue.Value)
            {
                FireBeforePropertyChangedEvent();

                m_TextControl.Text.BorderWidth = (float)nudBorderSizeValue.Value;

                FirePropertyChangedEvent();
            }
        }

        private void lblBorderColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBorderColorValue.Cursor = Cursors.Hand;
        }

        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TextControl == null)
                return;

            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = m_TextControl.Text.BorderColor;

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    if (m_TextControl.Text.BorderColor != cd.Color)
                    {
                        FireBeforePropertyChangedEvent();

                        lblBorderColorValue.BackColor = cd.Color;
                        m_TextControl.Text.BorderColor = cd.Color;

                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            // SelectedItem is null after ApplyProperties sets SelectedIndex to -1 because the
            // model's style was not found in the list.
            if (cboBorderStyle.SelectedItem == null)
                return;

            // Parses the item's name back into the enum; this works because the items were created
            // from DashStyle names in SetCanvasObject.
            DashStyle borderStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());

            if (m_TextControl.Text.BorderStyle != borderStyle)
            {
                FireBeforePropertyChangedEvent();

                m_TextControl.Text.BorderStyle = borderStyle;

                FirePropertyChangedEvent();
            }
        }

        private void txtText_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_TextControl == null)
                return;

            // Typing alone does not update the model; the text is committed only on Enter here, or
            // when focus leaves the box.
            if (e.KeyCode == Keys.Enter)
            {
                if (string.Compare(m_TextControl.Text.Text, txtText.Text) != 0)
                {
                    FireBeforePropertyChangedEvent();

                    m_TextControl.Text.Text = txtText.Text;

                    FirePropertyChangedEvent();
                }
            }
        }

        private void txtText_Leave(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            // Same commit as on Enter, so an edit is kept when the user clicks elsewhere. If Enter
            // already committed the text, the comparison finds no difference and no second pair of
            // events fires.
            if (string.Compare(m_TextControl.Text.Text, txtText.Text) != 0)
            {
                FireBeforePropertyChangedEvent();

                m_TextControl.Text.Text = txtText.Text;

                FirePropertyChangedEvent();
            }
        }

        private void cboTextPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TextControl == null)
                return;

            if (cboTextPosition.SelectedItem == null)
                return;

            // As with the border style, the item is a ContentAlignment name; for example,
            // "MiddleCenter" parses back to ContentAlignment.MiddleCenter.
            ContentAlignment textPositon = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), cboTextPosition.SelectedItem.ToString());

            if (m_TextControl.Text.TextPosition != textPositon)
            {
                FireBeforePropertyChangedEvent();

                m_TextControl.Text.TextPosition = textPositon;

                FirePropertyChangedEvent();
            }
        }

        #endregion events

        #region internals

        /// <summary>
        /// Invokes the handler with the edited control; nothing happens when no one has subscribed.
        /// </summary>
        private void FireBeforePropertyChangedEvent()
        {
            if (OnBeforePropertyValueChanged != null)
                OnBeforePropertyValueChanged.Invoke(m_TextControl);
        }

        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
                OnPropertyValueChanged.Invoke(m_TextControl);
        }

        /// <summary>
        /// Copies every property of the text object into the editors, returning at once when no
        /// TextControl is set.
        /// </summary>
        private void ApplyProperties()
        {
            if (m_TextControl == null)
                return;

            TextObject textObject = m_TextControl.Text;

            // The value must lie between the spinner's Minimum and Maximum (0 to 1200 for width
            // and height), otherwise the assignment throws ArgumentOutOfRangeException.
            nudWidth.Value = textObject.Size.Width;
            nudHeight.Value = textObject.Size.Height;

            // This spinner keeps the NumericUpDown default range of 0 to 100, so the same
            // out-of-range rule applies to the border width.
            nudBorderSizeValue.Value = (decimal)textObject.BorderWidth;
            lblBorderColorValue.BackColor = textObject.BorderColor;
            // FindStringExact returns -1 when the name is not in the list, and setting
            // SelectedIndex to -1 clears the selection instead of failing.
            cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(textObject.BorderStyle.ToString());

            lblBackColorValue.BackColor = textObject.BackColor;

            txtText.Text = textObject.Text;
            lblTextColorValue.BackColor = textObject.TextColor;
            lblFontValue.Text = string.Format("{0}, {1:0.00}, {2}", textObject.Font.Name, textObject.Font.Size, textObject.Font.Style);
            cboTextPosition.SelectedIndex = cboTextPosition.FindStringExact(textObject.TextPosition.ToString());
        }

        #endregion internals
    }
}
