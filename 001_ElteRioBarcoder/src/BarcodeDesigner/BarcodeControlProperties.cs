/*
 * Provides a Windows Forms panel that edits one BarcodeControl on a label canvas. SetCanvasObject
 * must be called first. It stores the control, fills the three drop-downs with enum names and
 * copies the barcode's current values into the editors through ApplyProperties. After that, each
 * editor's handler follows one pattern: return if no control is set, compare the new value with
 * the current one, and only on a difference raise OnBeforePropertyValueChanged, write the value,
 * then raise OnPropertyValueChanged. Text and barcode-type edits must first pass
 * IsValidBarcodeValue, and a rejected value is put back in the editor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// User control designed for the BarcodeControl properties like text, border size, text positon, text color, text font etc.
    /// </summary>
    public class BarcodeControlProperties : UserControl
    {
        #region Private
        //An Instnance of Label Canvas Object Class Member Variable
        private BarcodeControl m_BarcodeBarsControl;
        #endregion Private

        #region Public
        #region Properties
        /// <summary>
        /// Gets the instance of the BarcodeControl Class
        /// </summary>
        public BarcodeControl BarcodeBarsControl
        {
            get { return m_BarcodeBarsControl; }
        }
        #endregion Properties

        #region Events
        /// <summary>
        /// Event triggered when property value get changed.
        /// </summary>
        public event PropertyValueChanged OnPropertyValueChanged;

        /// <summary>
        /// Event triggered before a property value gets changed.
        /// </summary>
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;
        #endregion Events

        /// <summary>
        /// Constructor
        /// </summary>
        public BarcodeControlProperties()
        {
            // Builds the child controls and wires every handler. Until SetCanvasObject stores a
            // control, each handler returns at its null check, so the designer's initial values
            // change nothing.
            InitializeComponent();
        }

        private void BarcodeControlProperties_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The "as" cast leaves the field null when the object is not a BarcodeControl. The lists
        /// are still filled in that case, but ApplyProperties then returns early and every editor
        /// handler becomes a no-op.
        /// </summary>
        public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
        {
            this.m_BarcodeBarsControl = _LabelCanvasObject as BarcodeControl;
            // Each list is cleared before it is filled, so calling this again for another canvas
            // object does not duplicate entries. The entries are enum ToString names, which lets
            // the handlers turn the selected text back into the enum with Enum.Parse.
            this.cboBorderStyle.Items.Clear();
            this.cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            this.cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            this.cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            this.cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            this.cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());


            this.cboTextPosition.Items.Clear();
            this.cboTextPosition.Items.Add(enLabelPosition.TopLeft.ToString());
            this.cboTextPosition.Items.Add(enLabelPosition.TopCenter.ToString());
            this.cboTextPosition.Items.Add(enLabelPosition.TopRight.ToString());
            this.cboTextPosition.Items.Add(enLabelPosition.BottomLeft.ToString());
            this.cboTextPosition.Items.Add(enLabelPosition.BottomCenter.ToString());
            this.cboTextPosition.Items.Add(enLabelPosition.BottomRight.ToString());

            this.cboBarcodeType.Items.Clear();
            this.cboBarcodeType.Items.Add(enBarcodeType.Code11.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code128.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code128A.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code128B.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code128C.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code39.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code39Extended.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.Code93.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.EAN13.ToString());
            this.cboBarcodeType.Items.Add(enBarcodeType.EAN8.ToString());

            // This must run after the lists are filled, because ApplyProperties selects entries
            // with FindStringExact, which only finds strings already in Items.
            this.ApplyProperties();
        }

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // The (int) cast drops any fraction of the decimal value. Comparing first means that
            // when ApplyProperties writes a width the control already has, no before/after events
            // are raised.
            if (m_BarcodeBarsControl.Size.Width != (int)this.nudWidth.Value)
            {
                FireBeforePropertyChangedEvent();
                // The height is passed through unchanged so that only the width moves;
                // nudHeight_ValueChanged mirrors this with the width kept.
                m_BarcodeBarsControl.SetSize((int)nudWidth.Value, m_BarcodeBarsControl.Size.Height);
                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            if (m_BarcodeBarsControl.Size.Height != (int)this.nudHeight.Value)
            {
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.SetSize(m_BarcodeBarsControl.Size.Width, (int)this.nudHeight.Value);
                FirePropertyChangedEvent();
            }
        }

        private void lblBackColorValue_MouseHover(object sender, EventArgs e)
        {
            this.lblBackColorValue.Cursor = Cursors.Hand;
        }

        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // The dialog is disposed by the using block whether or not the user confirms. A
            // cancelled dialog leaves both the swatch and the barcode untouched.
            using (ColorDialog dlgFR = new ColorDialog())
            {
                dlgFR.Color = m_BarcodeBarsControl.Barcode.BackColor;

                if (dlgFR.ShowDialog() == DialogResult.OK)
                {
                    // System.Drawing.Color equality also compares named-colour state, not only
                    // ARGB, so a picked colour with the same ARGB as a named colour can still
                    // count as a change.
                    if (m_BarcodeBarsControl.Barcode.BackColor != dlgFR.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        // The swatch label's background is the only on-screen display of the
                        // value, so it is updated together with the model inside the before/after
                        // event pair.
                        lblBackColorValue.BackColor = dlgFR.Color;
                        m_BarcodeBarsControl.Barcode.BackColor = dlgFR.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void lblTextColorValue_MouseHover(object sender, EventArgs e)
        {
            this.lblTextColorValue.Cursor = Cursors.Hand;
        }

        private void lblTextColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            using (ColorDialog dlgFR = new ColorDialog())
            {
                // Same flow as the back-colour swatch, but it reads and writes the barcode's
                // TextColor.
                dlgFR.Color = m_BarcodeBarsControl.Barcode.TextColor;

                if (dlgFR.ShowDialog() == DialogResult.OK)
                {
                    if (m_BarcodeBarsControl.Barcode.TextColor != dlgFR.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        lblTextColorValue.BackColor = dlgFR.Color;
                        m_BarcodeBarsControl.Barcode.TextColor = dlgFR.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void btnBrowseFont_Click(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            using (FontDialog dlgFR = new FontDialog())
            {
                dlgFR.Font = m_BarcodeBarsControl.Barcode.Font;

                if (dlgFR.ShowDialog() == DialogResult.OK)
                {
                    // The decision whether the font changed is delegated to IsFontChanged rather
                    // than to reference equality, since the dialog hands back a new Font object.
                    if (m_BarcodeBarsControl.Barcode.Font.IsFontChanged(dlgFR.Font))
                    {
                        FireBeforePropertyChangedEvent();
                        // Shows name, size to two decimals and style, for example "Arial, 12.00,
                        // Bold"; ApplyProperties uses the same format so both paths display alike.
                        lblFontValue.Text = String.Format("{0}, {1:0.00}, {2}", dlgFR.Font.Name, dlgFR.Font.Size, dlgFR.Font.Style);
                        m_BarcodeBarsControl.Barcode.Font = dlgFR.Font;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // The decimal spinner value is cast to float to match BorderWidth, for example 2
            // becomes 2.0f.
            if (m_BarcodeBarsControl.Barcode.BorderWidth != (float)nudBorderSizeValue.Value)
            {
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.BorderWidth = (float)nudBorderSizeValue.Value;
                FirePropertyChangedEvent();
            }
        }

        private void lblBorderColorValue_MouseHover(object sender, EventArgs e)
        {
            this.lblBorderColorValue.Cursor = Cursors.Hand;
        }

        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            using (ColorDialog dlgFR = new ColorDialog())
            {
                dlgFR.Color = m_BarcodeBarsControl.Barcode.BorderColor;

                if (dlgFR.ShowDialog() == DialogResult.OK)
                {
                    if (m_BarcodeBarsControl.Barcode.BorderColor != dlgFR.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        lblBorderColorValue.BackColor = dlgFR.Color;
                        m_BarcodeBarsControl.Barcode.BorderColor = dlgFR.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // SelectedItem is null when the index is -1, which happens when ApplyProperties cannot
            // find the current style in the list.
            if (cboBorderStyle.SelectedItem == null)
                return;

            // The round trip works because the items were added as DashStyle names in
            // SetCanvasObject, for example "DashDot" parses back to DashStyle.DashDot.
            DashStyle _DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());

            if (m_BarcodeBarsControl.Barcode.BorderStyle != _DashStyle)
            {
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.BorderStyle = _DashStyle;
                FirePropertyChangedEvent();
            }
        }

        private void txtText_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // Text is committed only on Enter here; ordinary keystrokes just edit the box.
            // txtText_Leave commits the same way when focus moves away.
            if (e.KeyCode == Keys.Enter)
            {
                // String.Compare with no options is case-sensitive, so changing only the letter
                // case counts as a change.
                if (String.Compare(m_BarcodeBarsControl.Barcode.Text, txtText.Text) != 0)
                {
                    String Code = txtText.Text.Trim();
                    // Validation uses the type selected in the drop-down, not the type stored on
                    // the barcode.
                    enBarcodeType _BarcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());
                    if (!IsValidBarcodeValue(Code, _BarcodeType))
                    {
                        // A rejected entry is replaced with the barcode's current text, so the box
                        // never keeps a value the model did not accept.
                        txtText.Text = m_BarcodeBarsControl.Barcode.Text;
                        return;
                    }
                    FireBeforePropertyChangedEvent();
                    m_BarcodeBarsControl.Barcode.Text = txtText.Text;
                    FirePropertyChangedEvent();
                }

            }
        }

        /// <summary>
        /// Gives the same commit and validation as pressing Enter. After an Enter commit the texts
        /// already match, so leaving the box raises no second pair of events.
        /// </summary>
        private void txtText_Leave(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            if (String.Compare(m_BarcodeBarsControl.Barcode.Text, txtText.Text) != 0)
            {
                String Code = txtText.Text.Trim();
                enBarcodeType _BarcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());
                if (!IsValidBarcodeValue(Code, _BarcodeType))
                {
                    txtText.Text = m_BarcodeBarsControl.Barcode.Text;
                    return;
                }
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.Text = txtText.Text;
                FirePropertyChangedEvent();
            }
        }

        private void cboTextPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            if (cboTextPosition.SelectedItem == null)
                return;

            enLabelPosition _textPosition = (enLabelPosition)Enum.Parse(typeof(enLabelPosition), cboTextPosition.SelectedItem.ToString());

            if (m_BarcodeBarsControl.Barcode.TextPosition != _textPosition)
            {
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.TextPosition = _textPosition;
                FirePropertyChangedEvent();
            }
        }

        private void cboBarcodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            if (cboBarcodeType.SelectedItem == null)
                return;

            // The selected name is parsed back into enBarcodeType; the list holds only the ten
            // names added in SetCanvasObject.
            enBarcodeType _BarcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());

            if (m_BarcodeBarsControl.Barcode.BarcodeType != _BarcodeType)
            {
                // The current text must be valid for the new type. For example, switching to EAN8
                // while the text is "12345" fails the 7-or-8 length rule.
                String Code = txtText.Text.Trim();
                if (!IsValidBarcodeValue(Code, _BarcodeType))
                {
                    // Reselecting the stored type re-enters this handler, which then finds the
                    // types equal and returns without events. If the stored type is missing from
                    // the list, FindStringExact gives -1 and the selection is cleared.
                    cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(m_BarcodeBarsControl.Barcode.BarcodeType.ToString());
                    return;
                }

                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.BarcodeType = _BarcodeType;
                FirePropertyChangedEvent();
            }
        }

        private void nudBarWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            // BarWidth is compared and stored as an int, so any fraction in the spinner value is
            // dropped.
            if (m_BarcodeBarsControl.Barcode.BarWidth != (int)nudBarWidth.Value)
            {
                FireBeforePropertyChangedEvent();
                m_BarcodeBarsControl.Barcode.BarWidth = (int)nudBarWidth.Value;
                FirePropertyChangedEvent();
            }
        }

        private void lblBarColorValue_MouseHover(object sender, EventArgs e)
        {
            this.lblBarColorValue.Cursor = Cursors.Hand;
        }

        private void lblBarColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_BarcodeBarsControl == null)
                return;

            using (ColorDialog dlgFR = new ColorDialog())
            {
                // Same flow as the other swatches, but it works on the barcode's BarsColor.
                dlgFR.Color = m_BarcodeBarsControl.Barcode.BarsColor;

                if (dlgFR.ShowDialog() == DialogResult.OK)
                {
                    if (m_BarcodeBarsControl.Barcode.BarsColor != dlgFR.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        lblBarColorValue.BackColor = dlgFR.Color;
                        m_BarcodeBarsControl.Barcode.BarsColor = dlgFR.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        /// <summary>
        /// Shows a message box and returns false on the first failed rule; any type without a case
        /// here is accepted as is. Ret starts true and is never changed, so every false comes from
        /// an early return.
        /// </summary>
        private Boolean IsValidBarcodeValue(String Code, enBarcodeType bcType)
        {
            Boolean Ret = true;
            switch (bcType)
            {
                case enBarcodeType.Code11:
                    // Hyphens are removed before the numeric check, so "12-34" is tested as "1234"
                    // and passes.
                    if (!CUtilMethods.CheckNumericOnly(Code.Replace("-", "")))
                    {
                        MessageBox.Show("Numeric data and '-' Only", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    break;
                case enBarcodeType.EAN13:
                    // Only the length is checked for EAN13, so any string of 12 or more characters
                    // passes here.
                    if (Code.Length < 12)
                    {
                        MessageBox.Show("Minimum 12 digits required.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    break;
                case enBarcodeType.EAN8:
                    // The length test runs before the numeric test: "1234567" passes both,
                    // "123456" fails on length, and "123456A" fails on digits.
                    if (Code.Length != 8 && Code.Length != 7)
                    {
                        MessageBox.Show("Minimum 7 or 8 digits required.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    if (!CUtilMethods.CheckNumericOnly(Code))
                    {
                        MessageBox.Show("Only numeric values are allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    break;
                default:
                    break;
            }

            return Ret;
        }
        #region Utility Functions
        /// <summary>
        /// Function to fire the before property changed event.
        /// </summary>   
        private void FireBeforePropertyChangedEvent()
        {
            // The null check skips raising when no handler is subscribed. The edited
            // BarcodeControl is passed so listeners can act on the control before its value
            // changes.
            if (OnBeforePropertyValueChanged != null)
            {
                this.OnBeforePropertyValueChanged(m_BarcodeBarsControl);
            }
        }

        /// <summary>
        /// Function to fire the property changed event.
        /// </summary>   
        private void FirePropertyChangedEvent()
        {
            // Raised after the value is written, with the same control as the before event, so
            // each change is bracketed by exactly one before/after pair.
            if (OnPropertyValueChanged != null)
            {
                this.OnPropertyValueChanged(m_BarcodeBarsControl);
            }
        }

        /// <summary>
        /// Copies the barcode's values into every editor. Each assignment can fire its ValueChanged
        /// or SelectedIndexChanged handler, but those handlers compare against the current values
        /// and raise events only when something differs.
        /// </summary>
        private void ApplyProperties()
        {
            if (m_BarcodeBarsControl == null)
                return;

            BarcodeObject _Barcode = m_BarcodeBarsControl.Barcode;

            // NumericUpDown throws when Value falls outside Minimum..Maximum, so width and height
            // must lie between 0 and the designer Maximum of 1200.
            this.nudWidth.Value = _Barcode.Size.Width;
            this.nudHeight.Value = _Barcode.Size.Height;
            // BorderWidth is a float, so it is cast to decimal to fit the spinner's Value type.
            this.nudBorderSizeValue.Value = (decimal)_Barcode.BorderWidth;
            this.lblBorderColorValue.BackColor = _Barcode.BorderColor;
            // If the style name is not in the list, the index becomes -1 and the drop-down shows
            // nothing.
            this.cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(_Barcode.BorderStyle.ToString());
            this.lblBackColorValue.BackColor = _Barcode.BackColor;
            this.txtText.Text = _Barcode.Text;
            this.lblTextColorValue.BackColor = _Barcode.TextColor;
            lblFontValue.Text = String.Format("{0}, {1:0.00}, {2}", _Barcode.Font.Name, _Barcode.Font.Size, _Barcode.Font.Style);
            this.cboTextPosition.SelectedIndex = cboTextPosition.FindStringExact(_Barcode.TextPosition.ToString());
            this.cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(_Barcode.BarcodeType.ToString());
            this.nudBarWidth.Value = _Barcode.BarWidth;
            lblBarColorValue.BackColor = _Barcode.BarsColor;
        }
        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblWidthUnit;
        private System.Windows.Forms.TableLayoutPanel tblHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label lblHeightUnit;
        private System.Windows.Forms.TableLayoutPanel tblBackColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblBackColorValue;
        private System.Windows.Forms.TableLayoutPanel tblTextColor;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.Label lblTextColorValue;
        private System.Windows.Forms.TableLayoutPanel tblFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Button btnBrowseFont;
        private System.Windows.Forms.Label lblFontValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderSize;
        private System.Windows.Forms.Label lblBorderSize;
        private System.Windows.Forms.NumericUpDown nudBorderSizeValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderColor;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Label lblBorderColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderStyle;
        private System.Windows.Forms.Label lblBorderStyle;
        private System.Windows.Forms.ComboBox cboBorderStyle;
        private System.Windows.Forms.TableLayoutPanel tblText;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.TableLayoutPanel tblBarcodeType;
        private System.Windows.Forms.Label lblBarcodeType;
        private System.Windows.Forms.ComboBox cboBarcodeType;
        private System.Windows.Forms.TableLayoutPanel tblBarColor;
        private System.Windows.Forms.Label lblBarColor;
        private System.Windows.Forms.Label lblBarColorValue;
        private System.Windows.Forms.TableLayoutPanel tblTextPosition;
        private System.Windows.Forms.Label lblTextPosition;
        private System.Windows.Forms.ComboBox cboTextPosition;
        private System.Windows.Forms.TableLayoutPanel tblBarWidth;
        private System.Windows.Forms.Label lblBarWidth;
        private System.Windows.Forms.NumericUpDown nudBarWidth;
        private ToolStrip tbProperties;
        private ToolStripLabel lblHeadingProperties;

        /// <summary>
        /// Lays out tblMain as 15 rows: row 0 holds the heading strip, rows 1 to 13 hold one
        /// property each at a fixed 26 pixels, and the last row takes the leftover space. Each
        /// property row is a small table of label, editor and spacer columns, and all handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbProperties = new System.Windows.Forms.ToolStrip();
            this.lblHeadingProperties = new System.Windows.Forms.ToolStripLabel();
            this.tblBarWidth = new System.Windows.Forms.TableLayoutPanel();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.nudBarWidth = new System.Windows.Forms.NumericUpDown();
            this.tblTextPosition = new System.Windows.Forms.TableLayoutPanel();
            this.lblTextPosition = new System.Windows.Forms.Label();
            this.cboTextPosition = new System.Windows.Forms.ComboBox();
            this.tblBarColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBarColor = new System.Windows.Forms.Label();
            this.lblBarColorValue = new System.Windows.Forms.Label();
            this.tblBarcodeType = new System.Windows.Forms.TableLayoutPanel();
            this.lblBarcodeType = new System.Windows.Forms.Label();
            this.cboBarcodeType = new System.Windows.Forms.ComboBox();
            this.tblText = new System.Windows.Forms.TableLayoutPanel();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.tblBorderStyle = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.cboBorderStyle = new System.Windows.Forms.ComboBox();
            this.tblBorderColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.lblBorderColorValue = new System.Windows.Forms.Label();
            this.tblBorderSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderSize = new System.Windows.Forms.Label();
            this.nudBorderSizeValue = new System.Windows.Forms.NumericUpDown();
            this.tblFont = new System.Windows.Forms.TableLayoutPanel();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnBrowseFont = new System.Windows.Forms.Button();
            this.lblFontValue = new System.Windows.Forms.Label();
            this.tblTextColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.lblTextColorValue = new System.Windows.Forms.Label();
            this.tblHeight = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeightUnit = new System.Windows.Forms.Label();
            this.tblWidth = new System.Windows.Forms.TableLayoutPanel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidthUnit = new System.Windows.Forms.Label();
            this.tblBackColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblBackColorValue = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.tbProperties.SuspendLayout();
            this.tblBarWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarWidth)).BeginInit();
            this.tblTextPosition.SuspendLayout();
            this.tblBarColor.SuspendLayout();
            this.tblBarcodeType.SuspendLayout();
            this.tblText.SuspendLayout();
            this.tblBorderStyle.SuspendLayout();
            this.tblBorderColor.SuspendLayout();
            this.tblBorderSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).BeginInit();
            this.tblFont.SuspendLayout();
            this.tblTextColor.SuspendLayout();
            this.tblHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.tblWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.tblBackColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbProperties, 0, 0);
            this.tblMain.Controls.Add(this.tblBarWidth, 0, 12);
            this.tblMain.Controls.Add(this.tblTextPosition, 0, 10);
            this.tblMain.Controls.Add(this.tblBarColor, 0, 13);
            this.tblMain.Controls.Add(this.tblBarcodeType, 0, 11);
            this.tblMain.Controls.Add(this.tblText, 0, 7);
            this.tblMain.Controls.Add(this.tblBorderStyle, 0, 6);
            this.tblMain.Controls.Add(this.tblBorderColor, 0, 5);
            this.tblMain.Controls.Add(this.tblBorderSize, 0, 4);
            this.tblMain.Controls.Add(this.tblFont, 0, 9);
            this.tblMain.Controls.Add(this.tblTextColor, 0, 8);
            this.tblMain.Controls.Add(this.tblHeight, 0, 2);
            this.tblMain.Controls.Add(this.tblWidth, 0, 1);
            this.tblMain.Controls.Add(this.tblBackColor, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 15;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(243, 381);
            this.tblMain.TabIndex = 0;
            // 
            // tbProperties
            // 
            this.tbProperties.AutoSize = false;
            this.tbProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblHeadingProperties});
            this.tbProperties.Location = new System.Drawing.Point(0, 0);
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.Size = new System.Drawing.Size(243, 26);
            this.tbProperties.TabIndex = 15;
            this.tbProperties.Text = "toolStrip1";
            // 
            // lblHeadingProperties
            // 
            this.lblHeadingProperties.Name = "lblHeadingProperties";
            this.lblHeadingProperties.Size = new System.Drawing.Size(106, 23);
            this.lblHeadingProperties.Text = "Barcode Properties";
            // 
            // tblBarWidth
            // 
            this.tblBarWidth.ColumnCount = 3;
            this.tblBarWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBarWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBarWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarWidth.Controls.Add(this.lblBarWidth, 0, 0);
            this.tblBarWidth.Controls.Add(this.nudBarWidth, 1, 0);
            this.tblBarWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBarWidth.Location = new System.Drawing.Point(0, 312);
            this.tblBarWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tblBarWidth.Name = "tblBarWidth";
            this.tblBarWidth.RowCount = 1;
            this.tblBarWidth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarWidth.Size = new System.Drawing.Size(243, 26);
            this.tblBarWidth.TabIndex = 14;
            // 
            // lblBarWidth
            // 
            this.lblBarWidth.AutoSize = true;
            this.lblBarWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBarWidth.Location = new System.Drawing.Point(3, 3);
            this.lblBarWidth.Margin = new System.Windows.Forms.Padding(3);
            this.lblBarWidth.Name = "lblBarWidth";
            this.lblBarWidth.Size = new System.Drawing.Size(79, 20);
            this.lblBarWidth.TabIndex = 1;
            this.lblBarWidth.Text = "Bar Width : ";
            this.lblBarWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudBarWidth
            // 
            this.nudBarWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBarWidth.Location = new System.Drawing.Point(88, 3);
            this.nudBarWidth.Name = "nudBarWidth";
            this.nudBarWidth.Size = new System.Drawing.Size(59, 20);
            this.nudBarWidth.TabIndex = 2;
            this.nudBarWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBarWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBarWidth.ValueChanged += new System.EventHandler(this.nudBarWidth_ValueChanged);
            // 
            // tblTextPosition
            // 
            this.tblTextPosition.ColumnCount = 3;
            this.tblTextPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblTextPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTextPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblTextPosition.Controls.Add(this.lblTextPosition, 0, 0);
            this.tblTextPosition.Controls.Add(this.cboTextPosition, 1, 0);
            this.tblTextPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTextPosition.Location = new System.Drawing.Point(0, 260);
            this.tblTextPosition.Margin = new System.Windows.Forms.Padding(0);
            this.tblTextPosition.Name = "tblTextPosition";
            this.tblTextPosition.RowCount = 1;
            this.tblTextPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTextPosition.Size = new System.Drawing.Size(243, 26);
            this.tblTextPosition.TabIndex = 13;
            // 
            // lblTextPosition
            // 
            this.lblTextPosition.AutoSize = true;
            this.lblTextPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextPosition.Location = new System.Drawing.Point(3, 3);
            this.lblTextPosition.Margin = new System.Windows.Forms.Padding(3);
            this.lblTextPosition.Name = "lblTextPosition";
            this.lblTextPosition.Size = new System.Drawing.Size(79, 20);
            this.lblTextPosition.TabIndex = 2;
            this.lblTextPosition.Text = "Text Position : ";
            this.lblTextPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTextPosition
            // 
            this.cboTextPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboTextPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextPosition.FormattingEnabled = true;
            this.cboTextPosition.Location = new System.Drawing.Point(88, 3);
            this.cboTextPosition.Name = "cboTextPosition";
            this.cboTextPosition.Size = new System.Drawing.Size(147, 21);
            this.cboTextPosition.TabIndex = 3;
            this.cboTextPosition.SelectedIndexChanged += new System.EventHandler(this.cboTextPosition_SelectedIndexChanged);
            // 
            // tblBarColor
            // 
            this.tblBarColor.ColumnCount = 3;
            this.tblBarColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBarColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBarColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarColor.Controls.Add(this.lblBarColor, 0, 0);
            this.tblBarColor.Controls.Add(this.lblBarColorValue, 1, 0);
            this.tblBarColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBarColor.Location = new System.Drawing.Point(0, 338);
            this.tblBarColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBarColor.Name = "tblBarColor";
            this.tblBarColor.RowCount = 1;
            this.tblBarColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarColor.Size = new System.Drawing.Size(243, 26);
            this.tblBarColor.TabIndex = 12;
            // 
            // lblBarColor
            // 
            this.lblBarColor.AutoSize = true;
            this.lblBarColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBarColor.Location = new System.Drawing.Point(3, 3);
            this.lblBarColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBarColor.Name = "lblBarColor";
            this.lblBarColor.Size = new System.Drawing.Size(79, 20);
            this.lblBarColor.TabIndex = 2;
            this.lblBarColor.Text = "Bars Color : ";
            this.lblBarColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBarColorValue
            // 
            this.lblBarColorValue.BackColor = System.Drawing.Color.White;
            this.lblBarColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBarColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBarColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBarColorValue.Name = "lblBarColorValue";
            this.lblBarColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBarColorValue.TabIndex = 3;
            this.lblBarColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBarColorValue_MouseDown);
            this.lblBarColorValue.MouseHover += new System.EventHandler(this.lblBarColorValue_MouseHover);
            // 
            // tblBarcodeType
            // 
            this.tblBarcodeType.ColumnCount = 3;
            this.tblBarcodeType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBarcodeType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarcodeType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblBarcodeType.Controls.Add(this.lblBarcodeType, 0, 0);
            this.tblBarcodeType.Controls.Add(this.cboBarcodeType, 1, 0);
            this.tblBarcodeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBarcodeType.Location = new System.Drawing.Point(0, 286);
            this.tblBarcodeType.Margin = new System.Windows.Forms.Padding(0);
            this.tblBarcodeType.Name = "tblBarcodeType";
            this.tblBarcodeType.RowCount = 1;
            this.tblBarcodeType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBarcodeType.Size = new System.Drawing.Size(243, 26);
            this.tblBarcodeType.TabIndex = 10;
            // 
            // lblBarcodeType
            // 
            this.lblBarcodeType.AutoSize = true;
            this.lblBarcodeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBarcodeType.Location = new System.Drawing.Point(2, 3);
            this.lblBarcodeType.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblBarcodeType.Name = "lblBarcodeType";
            this.lblBarcodeType.Size = new System.Drawing.Size(83, 20);
            this.lblBarcodeType.TabIndex = 2;
            this.lblBarcodeType.Text = "Barcode Type : ";
            this.lblBarcodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBarcodeType
            // 
            this.cboBarcodeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBarcodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarcodeType.FormattingEnabled = true;
            this.cboBarcodeType.Location = new System.Drawing.Point(88, 3);
            this.cboBarcodeType.Name = "cboBarcodeType";
            this.cboBarcodeType.Size = new System.Drawing.Size(147, 21);
            this.cboBarcodeType.TabIndex = 3;
            this.cboBarcodeType.SelectedIndexChanged += new System.EventHandler(this.cboBarcodeType_SelectedIndexChanged);
            // 
            // tblText
            // 
            this.tblText.ColumnCount = 3;
            this.tblText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblText.Controls.Add(this.lblText, 0, 0);
            this.tblText.Controls.Add(this.txtText, 1, 0);
            this.tblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblText.Location = new System.Drawing.Point(0, 182);
            this.tblText.Margin = new System.Windows.Forms.Padding(0);
            this.tblText.Name = "tblText";
            this.tblText.RowCount = 1;
            this.tblText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblText.Size = new System.Drawing.Size(243, 26);
            this.tblText.TabIndex = 8;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(3, 3);
            this.lblText.Margin = new System.Windows.Forms.Padding(3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(79, 20);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "Text : ";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtText
            // 
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Location = new System.Drawing.Point(88, 3);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(147, 20);
            this.txtText.TabIndex = 3;
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyUp);
            this.txtText.Leave += new System.EventHandler(this.txtText_Leave);
            // 
            // tblBorderStyle
            // 
            this.tblBorderStyle.ColumnCount = 3;
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblBorderStyle.Controls.Add(this.lblBorderStyle, 0, 0);
            this.tblBorderStyle.Controls.Add(this.cboBorderStyle, 1, 0);
            this.tblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderStyle.Location = new System.Drawing.Point(0, 156);
            this.tblBorderStyle.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderStyle.Name = "tblBorderStyle";
            this.tblBorderStyle.RowCount = 1;
            this.tblBorderStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.Size = new System.Drawing.Size(243, 26);
            this.tblBorderStyle.TabIndex = 7;
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderStyle.Location = new System.Drawing.Point(3, 3);
            this.lblBorderStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(79, 20);
            this.lblBorderStyle.TabIndex = 2;
            this.lblBorderStyle.Text = "Border Style : ";
            this.lblBorderStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBorderStyle.FormattingEnabled = true;
            this.cboBorderStyle.Location = new System.Drawing.Point(88, 3);
            this.cboBorderStyle.Name = "cboBorderStyle";
            this.cboBorderStyle.Size = new System.Drawing.Size(147, 21);
            this.cboBorderStyle.TabIndex = 3;
            this.cboBorderStyle.SelectedIndexChanged += new System.EventHandler(this.cboBorderStyle_SelectedIndexChanged);
            // 
            // tblBorderColor
            // 
            this.tblBorderColor.ColumnCount = 3;
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Controls.Add(this.lblBorderColor, 0, 0);
            this.tblBorderColor.Controls.Add(this.lblBorderColorValue, 1, 0);
            this.tblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderColor.Location = new System.Drawing.Point(0, 130);
            this.tblBorderColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderColor.Name = "tblBorderColor";
            this.tblBorderColor.RowCount = 1;
            this.tblBorderColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Size = new System.Drawing.Size(243, 26);
            this.tblBorderColor.TabIndex = 6;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.AutoSize = true;
            this.lblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColor.Location = new System.Drawing.Point(3, 3);
            this.lblBorderColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(79, 20);
            this.lblBorderColor.TabIndex = 2;
            this.lblBorderColor.Text = "Border Color : ";
            this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBorderColorValue
            // 
            this.lblBorderColorValue.BackColor = System.Drawing.Color.White;
            this.lblBorderColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBorderColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColorValue.Name = "lblBorderColorValue";
            this.lblBorderColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBorderColorValue.TabIndex = 3;
            this.lblBorderColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBorderColorValue_MouseDown);
            this.lblBorderColorValue.MouseHover += new System.EventHandler(this.lblBorderColorValue_MouseHover);
            // 
            // tblBorderSize
            // 
            this.tblBorderSize.ColumnCount = 3;
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Controls.Add(this.lblBorderSize, 0, 0);
            this.tblBorderSize.Controls.Add(this.nudBorderSizeValue, 1, 0);
            this.tblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderSize.Location = new System.Drawing.Point(0, 104);
            this.tblBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderSize.Name = "tblBorderSize";
            this.tblBorderSize.RowCount = 1;
            this.tblBorderSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Size = new System.Drawing.Size(243, 26);
            this.tblBorderSize.TabIndex = 5;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderSize.Location = new System.Drawing.Point(3, 3);
            this.lblBorderSize.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.Size = new System.Drawing.Size(79, 20);
            this.lblBorderSize.TabIndex = 1;
            this.lblBorderSize.Text = "Border Size : ";
            this.lblBorderSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudBorderSizeValue
            // 
            this.nudBorderSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBorderSizeValue.Location = new System.Drawing.Point(88, 3);
            this.nudBorderSizeValue.Name = "nudBorderSizeValue";
            this.nudBorderSizeValue.Size = new System.Drawing.Size(59, 20);
            this.nudBorderSizeValue.TabIndex = 2;
            this.nudBorderSizeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBorderSizeValue.ValueChanged += new System.EventHandler(this.nudBorderSizeValue_ValueChanged);
            // 
            // tblFont
            // 
            this.tblFont.ColumnCount = 4;
            this.tblFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblFont.Controls.Add(this.lblFont, 0, 0);
            this.tblFont.Controls.Add(this.btnBrowseFont, 2, 0);
            this.tblFont.Controls.Add(this.lblFontValue, 1, 0);
            this.tblFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFont.Location = new System.Drawing.Point(0, 234);
            this.tblFont.Margin = new System.Windows.Forms.Padding(0);
            this.tblFont.Name = "tblFont";
            this.tblFont.RowCount = 1;
            this.tblFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFont.Size = new System.Drawing.Size(243, 26);
            this.tblFont.TabIndex = 4;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFont.Location = new System.Drawing.Point(3, 3);
            this.lblFont.Margin = new System.Windows.Forms.Padding(3);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(79, 20);
            this.lblFont.TabIndex = 2;
            this.lblFont.Text = "Font : ";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowseFont
            // 
            this.btnBrowseFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseFont.Location = new System.Drawing.Point(208, 0);
            this.btnBrowseFont.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseFont.Name = "btnBrowseFont";
            this.btnBrowseFont.Size = new System.Drawing.Size(30, 26);
            this.btnBrowseFont.TabIndex = 3;
            this.btnBrowseFont.Text = "...";
            this.btnBrowseFont.UseVisualStyleBackColor = true;
            this.btnBrowseFont.Click += new System.EventHandler(this.btnBrowseFont_Click);
            // 
            // lblFontValue
            // 
            this.lblFontValue.BackColor = System.Drawing.Color.White;
            this.lblFontValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFontValue.Location = new System.Drawing.Point(88, 3);
            this.lblFontValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblFontValue.Name = "lblFontValue";
            this.lblFontValue.Size = new System.Drawing.Size(117, 20);
            this.lblFontValue.TabIndex = 4;
            this.lblFontValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblTextColor
            // 
            this.tblTextColor.ColumnCount = 3;
            this.tblTextColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblTextColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblTextColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTextColor.Controls.Add(this.lblTextColor, 0, 0);
            this.tblTextColor.Controls.Add(this.lblTextColorValue, 1, 0);
            this.tblTextColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTextColor.Location = new System.Drawing.Point(0, 208);
            this.tblTextColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblTextColor.Name = "tblTextColor";
            this.tblTextColor.RowCount = 1;
            this.tblTextColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTextColor.Size = new System.Drawing.Size(243, 26);
            this.tblTextColor.TabIndex = 3;
            // 
            // lblTextColor
            // 
            this.lblTextColor.AutoSize = true;
            this.lblTextColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextColor.Location = new System.Drawing.Point(3, 3);
            this.lblTextColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(79, 20);
            this.lblTextColor.TabIndex = 2;
            this.lblTextColor.Text = "Text Color : ";
            this.lblTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTextColorValue
            // 
            this.lblTextColorValue.BackColor = System.Drawing.Color.White;
            this.lblTextColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblTextColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblTextColorValue.Name = "lblTextColorValue";
            this.lblTextColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblTextColorValue.TabIndex = 3;
            this.lblTextColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTextColorValue_MouseDown);
            this.lblTextColorValue.MouseHover += new System.EventHandler(this.lblTextColorValue_MouseHover);
            // 
            // tblHeight
            // 
            this.tblHeight.ColumnCount = 3;
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Controls.Add(this.lblHeight, 0, 0);
            this.tblHeight.Controls.Add(this.nudHeight, 1, 0);
            this.tblHeight.Controls.Add(this.lblHeightUnit, 2, 0);
            this.tblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeight.Location = new System.Drawing.Point(0, 52);
            this.tblHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeight.Name = "tblHeight";
            this.tblHeight.RowCount = 1;
            this.tblHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Size = new System.Drawing.Size(243, 26);
            this.tblHeight.TabIndex = 1;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeight.Location = new System.Drawing.Point(3, 3);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(79, 20);
            this.lblHeight.TabIndex = 1;
            this.lblHeight.Text = "Height : ";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeight
            // 
            this.nudHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudHeight.Location = new System.Drawing.Point(88, 3);
            this.nudHeight.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(59, 20);
            this.nudHeight.TabIndex = 2;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeight.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
            // 
            // lblHeightUnit
            // 
            this.lblHeightUnit.AutoSize = true;
            this.lblHeightUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeightUnit.Location = new System.Drawing.Point(153, 3);
            this.lblHeightUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeightUnit.Name = "lblHeightUnit";
            this.lblHeightUnit.Size = new System.Drawing.Size(87, 20);
            this.lblHeightUnit.TabIndex = 3;
            this.lblHeightUnit.Text = "Pixels";
            this.lblHeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblWidth
            // 
            this.tblWidth.ColumnCount = 3;
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Controls.Add(this.lblWidth, 0, 0);
            this.tblWidth.Controls.Add(this.nudWidth, 1, 0);
            this.tblWidth.Controls.Add(this.lblWidthUnit, 2, 0);
            this.tblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWidth.Location = new System.Drawing.Point(0, 26);
            this.tblWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tblWidth.Name = "tblWidth";
            this.tblWidth.RowCount = 1;
            this.tblWidth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Size = new System.Drawing.Size(243, 26);
            this.tblWidth.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidth.Location = new System.Drawing.Point(3, 3);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(79, 20);
            this.lblWidth.TabIndex = 1;
            this.lblWidth.Text = "Width : ";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudWidth
            // 
            this.nudWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudWidth.Location = new System.Drawing.Point(88, 3);
            this.nudWidth.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(59, 20);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblWidthUnit
            // 
            this.lblWidthUnit.AutoSize = true;
            this.lblWidthUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidthUnit.Location = new System.Drawing.Point(153, 3);
            this.lblWidthUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.lblWidthUnit.Size = new System.Drawing.Size(87, 20);
            this.lblWidthUnit.TabIndex = 3;
            this.lblWidthUnit.Text = "Pixels";
            this.lblWidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblBackColor
            // 
            this.tblBackColor.ColumnCount = 3;
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Controls.Add(this.lblBackColor, 0, 0);
            this.tblBackColor.Controls.Add(this.lblBackColorValue, 1, 0);
            this.tblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBackColor.Location = new System.Drawing.Point(0, 78);
            this.tblBackColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBackColor.Name = "tblBackColor";
            this.tblBackColor.RowCount = 1;
            this.tblBackColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Size = new System.Drawing.Size(243, 26);
            this.tblBackColor.TabIndex = 2;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColor.Location = new System.Drawing.Point(3, 3);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(79, 20);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Text = "Back Color : ";
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackColorValue
            // 
            this.lblBackColorValue.BackColor = System.Drawing.Color.White;
            this.lblBackColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBackColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColorValue.Name = "lblBackColorValue";
            this.lblBackColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBackColorValue.TabIndex = 3;
            this.lblBackColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBackColorValue_MouseDown);
            this.lblBackColorValue.MouseHover += new System.EventHandler(this.lblBackColorValue_MouseHover);
            // 
            // BarcodeControlProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "BarcodeControlProperties";
            this.Size = new System.Drawing.Size(243, 381);
            this.Load += new System.EventHandler(this.BarcodeControlProperties_Load);
            this.tblMain.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbProperties.PerformLayout();
            this.tblBarWidth.ResumeLayout(false);
            this.tblBarWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarWidth)).EndInit();
            this.tblTextPosition.ResumeLayout(false);
            this.tblTextPosition.PerformLayout();
            this.tblBarColor.ResumeLayout(false);
            this.tblBarColor.PerformLayout();
            this.tblBarcodeType.ResumeLayout(false);
            this.tblBarcodeType.PerformLayout();
            this.tblText.ResumeLayout(false);
            this.tblText.PerformLayout();
            this.tblBorderStyle.ResumeLayout(false);
            this.tblBorderStyle.PerformLayout();
            this.tblBorderColor.ResumeLayout(false);
            this.tblBorderColor.PerformLayout();
            this.tblBorderSize.ResumeLayout(false);
            this.tblBorderSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).EndInit();
            this.tblFont.ResumeLayout(false);
            this.tblFont.PerformLayout();
            this.tblTextColor.ResumeLayout(false);
            this.tblTextColor.PerformLayout();
            this.tblHeight.ResumeLayout(false);
            this.tblHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.tblWidth.ResumeLayout(false);
            this.tblWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.tblBackColor.ResumeLayout(false);
            this.tblBackColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
