/*
 * Shows and edits the settings of one field control in a property panel that stacks a labelled row
 * per setting. SetCanvasObject binds the control, fills the combo boxes and copies the field's
 * values into the editors through ApplyProperties while the change handlers are detached. It then
 * reattaches the handlers. The editor handlers compare the new value with the field and, only when
 * it differs, raise OnBeforePropertyValueChanged, write the field and raise
 * OnPropertyValueChanged. Switching content between Text and Barcode swaps the text position list
 * and remaps positions so the stored one stays selectable. Barcode text and type changes must pass
 * IsValidBarcodeValue first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace ElteRio.Barcoder.BarcodeDesigner
{
	public class FieldControlProperties : UserControl
	{
		/// <summary>
		/// The bound control; it stays null until SetCanvasObject runs, and every editor handler
		/// returns early while it is null.
		/// </summary>
		private FieldControl m_FieldControl;

		private IContainer components;
		private TableLayoutPanel tblMain;
		private TableLayoutPanel tblWidth;
		private Label lblWidth;
		private NumericUpDown nudWidth;
		private Label lblWidthUnit;
		private TableLayoutPanel tblHeight;
		private Label lblHeight;
		private NumericUpDown nudHeight;
		private Label lblHeightUnit;
		private TableLayoutPanel tblBackColor;
		private Label lblBackColor;
		private Label lblBackColorValue;
		private TableLayoutPanel tblTextColor;
		private Label lblTextColor;
		private Label lblTextColorValue;
		private TableLayoutPanel tblFont;
		private Label lblFont;
		private Button btnBrowseFont;
		private Label lblFontValue;
		private TableLayoutPanel tblBorderSize;
		private Label lblBorderSize;
		private NumericUpDown nudBorderSizeValue;
		private TableLayoutPanel tblBorderColor;
		private Label lblBorderColor;
		private Label lblBorderColorValue;
		private TableLayoutPanel tblBorderStyle;
		private Label lblBorderStyle;
		private ComboBox cboBorderStyle;
		private TableLayoutPanel tblText;
		private Label lblText;
		private TextBox txtText;
		private TableLayoutPanel tblTextPosition;
		private Label lblTextPosition;
		private ComboBox cboTextPosition;
		private ToolStrip tbProperties;
		private ToolStripLabel lblHeadingProperties;
		private TableLayoutPanel tblContentType;
		private Label lblContentType;
		private ComboBox cboContentType;
		private TableLayoutPanel tblBarcodeType;
		private Label lblBarcodeType;
		private ComboBox cboBarcodeType;
		private TableLayoutPanel tblBarWidth;
		private Label lblBarWidth;
		private NumericUpDown nudBarWidth;
		private TableLayoutPanel tblBarColor;
		private Label lblBarsColor;
		private Label lblBarsColorValue;
		private TableLayoutPanel tblFieldName;
		private Label lblFieldName;
		private TextBox txtFieldName;

		/// <summary>
		/// Raised after a field value is written, with the bound control as argument.
		/// </summary>
		public event PropertyValueChanged OnPropertyValueChanged;
		/// <summary>
		/// Raised just before a field value is written, so subscribers still see the old value; it
		/// is paired with OnPropertyValueChanged around each edit.
		/// </summary>
		public event BeforePropertyValueChanged OnBeforePropertyValueChanged;

		/// <summary>
		/// Returns null until SetCanvasObject has bound a control.
		/// </summary>
		public FieldControl FieldControl
		{
			get { return m_FieldControl; }
		}

		public FieldControlProperties()
		{
			InitializeComponent();					
		}

		private void FieldControlProperties_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The argument must be a FieldControl, because Field is read right after the cast.
		/// </summary>
		public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
		{
			m_FieldControl = _LabelCanvasObject as FieldControl;

			// Handlers are detached so that clearing and refilling the lists and ApplyProperties
			// setting values do not run them and raise edit events or write back into the field.
			// The color labels and the text box are left attached because mouse and key events do
			// not fire on programmatic changes.
			nudWidth.ValueChanged -= nudWidth_ValueChanged;
			nudHeight.ValueChanged -= nudHeight_ValueChanged;
			cboContentType.SelectedIndexChanged -= cboContentType_SelectedIndexChanged;
			cboBorderStyle.SelectedIndexChanged -= cboBorderStyle_SelectedIndexChanged;
			nudBorderSizeValue.ValueChanged -= nudBorderSizeValue_ValueChanged;
			cboTextPosition.SelectedIndexChanged -= cboTextPosition_SelectedIndexChanged;
			cboBarcodeType.SelectedIndexChanged -= cboBarcodeType_SelectedIndexChanged;
			nudBarWidth.ValueChanged -= nudBarWidth_ValueChanged;

			txtText.Text = m_FieldControl.Field.Text;

			cboContentType.Items.Clear();
			cboContentType.Items.Add(enContentType.Text.ToString());
			cboContentType.Items.Add(enContentType.Barcode.ToString());

			// The list depends on content type: barcodes get six top and bottom names, text gets
			// all nine ContentAlignment names. The position handler parses every entry as
			// ContentAlignment, so enLabelPosition names must match ContentAlignment member names.
			cboTextPosition.Items.Clear();
			if (m_FieldControl.Field.ContentType == enContentType.Barcode)
			{
				foreach (enLabelPosition position in new[] { enLabelPosition.TopLeft, enLabelPosition.TopCenter, enLabelPosition.TopRight,
					enLabelPosition.BottomLeft, enLabelPosition.BottomCenter, enLabelPosition.BottomRight })
				{
					cboTextPosition.Items.Add(position.ToString());
				}
			}
			else
			{
				foreach (ContentAlignment alignment in new[] { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
					ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
					ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight })
				{
					cboTextPosition.Items.Add(alignment.ToString());
				}
			}

			cboBorderStyle.Items.Clear();
			foreach (DashStyle style in new[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot })
			{
				cboBorderStyle.Items.Add(style.ToString());
			}

			cboBarcodeType.Items.Clear();
			foreach (enBarcodeType type in new[] { enBarcodeType.None, enBarcodeType.Code11, enBarcodeType.Code128, enBarcodeType.Code128A,
				enBarcodeType.Code128B, enBarcodeType.Code128C, enBarcodeType.Code39, enBarcodeType.Code39Extended,
				enBarcodeType.Code93, enBarcodeType.EAN13, enBarcodeType.EAN8 })
			{
				cboBarcodeType.Items.Add(type.ToString());
			}

			// Runs with the handlers detached, so selecting items here writes nothing back.
			ApplyProperties();

			nudWidth.ValueChanged += nudWidth_ValueChanged;
			nudHeight.ValueChanged += nudHeight_ValueChanged;
			cboContentType.SelectedIndexChanged += cboContentType_SelectedIndexChanged;
			cboBorderStyle.SelectedIndexChanged += cboBorderStyle_SelectedIndexChanged;
			nudBorderSizeValue.ValueChanged += nudBorderSizeValue_ValueChanged;
			cboTextPosition.SelectedIndexChanged += cboTextPosition_SelectedIndexChanged;
			cboBarcodeType.SelectedIndexChanged += cboBarcodeType_SelectedIndexChanged;
			nudBarWidth.ValueChanged += nudBarWidth_ValueChanged;

			// Only the after event is raised here, with no matching before event, so subscribers
			// can refresh for the newly bound control.
			FirePropertyChangedEvent();
		}

		/// <summary>
		/// The spinner value is cast to int, so e.g. 150 compared with a 150 wide control does
		/// nothing.
		/// </summary>
		private void nudWidth_ValueChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			if (m_FieldControl.Size.Width != (int)nudWidth.Value)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.SetSize((int)nudWidth.Value, m_FieldControl.Size.Height);
				FirePropertyChangedEvent();
			}
		}

		private void nudHeight_ValueChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			if (m_FieldControl.Size.Height != (int)nudHeight.Value)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.SetSize(m_FieldControl.Size.Width, (int)nudHeight.Value);
				FirePropertyChangedEvent();
			}
		}

		/// <summary>
		/// Shared by the four color swatch labels; it only turns the cursor into a hand.
		/// </summary>
		private void lblColorValue_MouseHover(object sender, EventArgs e)
		{
			Label label = sender as Label;
			if (label != null)
				label.Cursor = Cursors.Hand;
		}

		/// <summary>
		/// The dialog starts at the current color. The swatch and the field change only on OK and
		/// only when the picked color differs, and the using block disposes the dialog.
		/// </summary>
		private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_FieldControl == null)
				return;

			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_FieldControl.Field.BackColor;
				if (dialog.ShowDialog() == DialogResult.OK && m_FieldControl.Field.BackColor != dialog.Color)
				{
					FireBeforePropertyChangedEvent();
					lblBackColorValue.BackColor = dialog.Color;
					m_FieldControl.Field.BackColor = dialog.Color;
					FirePropertyChangedEvent();
				}
			}
		}

		/// <summary>
		/// Switching content type raises one before event and one after event around the whole
		/// change. The barcode type selections made inside re-enter
		/// cboBarcodeType_SelectedIndexChanged, which may raise its own nested pair.
		/// </summary>
		private void cboContentType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;
			// SelectedItem is null after the list is cleared or no entry matches, and then there
			// is nothing to parse.
			if (cboContentType.SelectedItem == null)
				return;

			FieldObject field = m_FieldControl.Field;
			// Items are enum names, so the selected string parses back to the same value.
			enContentType contentType = (enContentType)Enum.Parse(typeof(enContentType), cboContentType.SelectedItem.ToString());
			if (field.ContentType == contentType)
				return;

			FireBeforePropertyChangedEvent();
			field.ContentType = contentType;

			if (field.ContentType == enContentType.Text)
			{
				// Selecting None runs the barcode type handler; None has no rule in
				// IsValidBarcodeValue, so the field's barcode type becomes None.
				cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(enBarcodeType.None.ToString());
				tblBarcodeType.Enabled = false;
				tblBarColor.Enabled = false;
				tblBarWidth.Enabled = false;

				// Clearing drops the current selection; the position handler ignores the resulting
				// null SelectedItem.
				cboTextPosition.Items.Clear();
				foreach (ContentAlignment alignment in new[] { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
					ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
					ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight })
				{
					cboTextPosition.Items.Add(alignment.ToString());
				}

				// Bottom positions become the Middle ones, e.g. BottomCenter becomes MiddleCenter;
				// Top positions are kept because both lists contain them.
				switch (field.TextPosition)
				{
					case ContentAlignment.BottomLeft:
						field.TextPosition = ContentAlignment.MiddleLeft;
						break;
					case ContentAlignment.BottomCenter:
						field.TextPosition = ContentAlignment.MiddleCenter;
						break;
					case ContentAlignment.BottomRight:
						field.TextPosition = ContentAlignment.MiddleRight;
						break;
				}
			}
			else if (field.ContentType == enContentType.Barcode)
			{
				// Without a FieldValue the text becomes twelve zeros, which also meets the twelve
				// character minimum checked for EAN13.
				if (!string.IsNullOrWhiteSpace(field.FieldValue))
					field.Text = field.FieldValue;
				else
					field.Text = "000000000000";

				// A barcode field is made at least 50 high; e.g. a 20 high control becomes 50,
				// keeping the field's width.
				if (m_FieldControl.Size.Height < 50)
					m_FieldControl.Size = new Size(field.Size.Width, 50);

				// Code128 has no rule in IsValidBarcodeValue, so the nested type handler always
				// accepts it.
				cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(enBarcodeType.Code128.ToString());
				tblBarcodeType.Enabled = true;
				tblBarColor.Enabled = true;
				tblBarWidth.Enabled = true;

				cboTextPosition.Items.Clear();
				foreach (enLabelPosition position in new[] { enLabelPosition.TopLeft, enLabelPosition.TopCenter, enLabelPosition.TopRight,
					enLabelPosition.BottomLeft, enLabelPosition.BottomCenter, enLabelPosition.BottomRight })
				{
					cboTextPosition.Items.Add(position.ToString());
				}

				// The barcode list has no Middle entries, so Middle positions move to Bottom, e.g.
				// MiddleRight becomes BottomRight.
				switch (field.TextPosition)
				{
					case ContentAlignment.MiddleLeft:
						field.TextPosition = ContentAlignment.BottomLeft;
						break;
					case ContentAlignment.MiddleCenter:
						field.TextPosition = ContentAlignment.BottomCenter;
						break;
					case ContentAlignment.MiddleRight:
						field.TextPosition = ContentAlignment.BottomRight;
						break;
				}
			}

			// After the remapping the stored position is always in the new list, so this finds an
			// entry; the position handler then sees an equal value and raises nothing.
			cboTextPosition.SelectedIndex = cboTextPosition.FindStringExact(field.TextPosition.ToString());
			FirePropertyChangedEvent();
		}

		private void lblTextColorValue_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_FieldControl == null)
				return;

			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_FieldControl.Field.TextColor;
				if (dialog.ShowDialog() == DialogResult.OK && m_FieldControl.Field.TextColor != dialog.Color)
				{
					FireBeforePropertyChangedEvent();
					lblTextColorValue.BackColor = dialog.Color;
					m_FieldControl.Field.TextColor = dialog.Color;
					FirePropertyChangedEvent();
				}
			}
		}

		/// <summary>
		/// The field takes the dialog's font only on OK and when IsFontChanged reports a
		/// difference. The label then shows name, size with two decimals and style, e.g. "Arial,
		/// 9.75, Regular".
		/// </summary>
		private void btnBrowseFont_Click(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			using (FontDialog dialog = new FontDialog())
			{
				dialog.Font = m_FieldControl.Field.Font;
				if (dialog.ShowDialog() == DialogResult.OK && ExtensionMethods.IsFontChanged(m_FieldControl.Field.Font, dialog.Font))
				{
					FireBeforePropertyChangedEvent();
					m_FieldControl.Field.Font = dialog.Font;
					Font font = m_FieldControl.Field.Font;
					lblFontValue.Text = string.Format("{0}, {1:0.00}, {2}", font.Name, font.Size, font.Style);
					FirePropertyChangedEvent();
				}
			}
		}

		private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			// The spinner's decimal is converted to the float the field stores before comparing.
			float borderWidth = (float)nudBorderSizeValue.Value;
			if (m_FieldControl.Field.BorderWidth != borderWidth)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.BorderWidth = borderWidth;
				FirePropertyChangedEvent();
			}
		}

		private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_FieldControl == null)
				return;

			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_FieldControl.Field.BorderColor;
				if (dialog.ShowDialog() == DialogResult.OK && m_FieldControl.Field.BorderColor != dialog.Color)
				{
					FireBeforePropertyChangedEvent();
					lblBorderColorValue.BackColor = dialog.Color;
					m_FieldControl.Field.BorderColor = dialog.Color;
					FirePropertyChangedEvent();
				}
			}
		}

		private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;
			if (cboBorderStyle.SelectedItem == null)
				return;

			DashStyle style = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());
			if (m_FieldControl.Field.BorderStyle != style)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.BorderStyle = style;
				FirePropertyChangedEvent();
			}
		}

		/// <summary>
		/// Text is committed only on the Enter key and only when it differs from the field. For
		/// barcode content the trimmed text is checked against the selected type, and a rejected
		/// value is replaced by the field's current text with no events. SelectedItem of
		/// cboBarcodeType must be set here, as it is parsed.
		/// </summary>
		private void txtText_KeyUp(object sender, KeyEventArgs e)
		{
			if (m_FieldControl == null)
				return;

			if (e.KeyCode == Keys.Return && string.Compare(m_FieldControl.Field.Text, txtText.Text) != 0)
			{
				if (m_FieldControl.Field.ContentType == enContentType.Barcode)
				{
					string code = txtText.Text.Trim();
					enBarcodeType barcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());
					if (!IsValidBarcodeValue(code, barcodeType))
					{
						txtText.Text = m_FieldControl.Field.Text;
						return;
					}
				}
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.Text = txtText.Text;
				FirePropertyChangedEvent();
			}
		}

		/// <summary>
		/// Commits the same way as the Enter key path when focus leaves the text box, so an edit is
		/// not lost without Enter.
		/// </summary>
		private void txtText_Leave(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			if (string.Compare(m_FieldControl.Field.Text, txtText.Text) != 0)
			{
				if (m_FieldControl.Field.ContentType == enContentType.Barcode)
				{
					string code = txtText.Text.Trim();
					enBarcodeType barcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());
					if (!IsValidBarcodeValue(code, barcodeType))
					{
						txtText.Text = m_FieldControl.Field.Text;
						return;
					}
				}
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.Text = txtText.Text;
				FirePropertyChangedEvent();
			}
		}

		private void cboTextPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;
			if (cboTextPosition.SelectedItem == null)
				return;

			// Entries from both lists parse as ContentAlignment because their names match its
			// members.
			ContentAlignment position = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), cboTextPosition.SelectedItem.ToString());
			if (m_FieldControl.Field.TextPosition != position)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.TextPosition = position;
				FirePropertyChangedEvent();
			}
		}

		private void cboBarcodeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;
			if (cboBarcodeType.SelectedItem == null)
				return;

			// The current text box text is checked against the newly chosen type. On rejection the
			// field's stored type is reselected, which re-enters this handler with a type equal to
			// the field's, so no events fire.
			string code = txtText.Text.Trim();
			enBarcodeType barcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), cboBarcodeType.SelectedItem.ToString());
			if (!IsValidBarcodeValue(code, barcodeType))
			{
				cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(m_FieldControl.Field.BarcodeType.ToString());
				return;
			}

			if (m_FieldControl.Field.BarcodeType != barcodeType)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.BarcodeType = barcodeType;
				FirePropertyChangedEvent();
			}
		}

		private void nudBarWidth_ValueChanged(object sender, EventArgs e)
		{
			if (m_FieldControl == null)
				return;

			// The spinner keeps the NumericUpDown default range of 0 to 100, and the value is cast
			// to int.
			if (m_FieldControl.Field.BarWidth != (int)nudBarWidth.Value)
			{
				FireBeforePropertyChangedEvent();
				m_FieldControl.Field.BarWidth = (int)nudBarWidth.Value;
				FirePropertyChangedEvent();
			}
		}

		private void lblBarsColorValue_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_FieldControl == null)
				return;

			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_FieldControl.Field.BarsColor;
				if (dialog.ShowDialog() == DialogResult.OK && m_FieldControl.Field.BarsColor != dialog.Color)
				{
					FireBeforePropertyChangedEvent();
					lblBarsColorValue.BackColor = dialog.Color;
					m_FieldControl.Field.BarsColor = dialog.Color;
					FirePropertyChangedEvent();
				}
			}
		}

		/// <summary>
		/// Shows a modal error box and returns false for the first failed rule. Types without a
		/// case, such as None and Code128, always pass.
		/// </summary>
		private bool IsValidBarcodeValue(string Code, enBarcodeType bcType)
		{
			switch (bcType)
			{
				case enBarcodeType.Code11:
					// Hyphens are removed before the numeric check, e.g. "12-34" is checked as
					// "1234".
					if (!CUtilMethods.CheckNumericOnly(Code.Replace("-", "")))
					{
						MessageBox.Show("Numeric data and '-' Only", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					break;
				case enBarcodeType.EAN13:
					// Only the length is checked for EAN13: "12345678901" (11 characters) fails,
					// while any 12 or more characters pass.
					if (Code.Length < 12)
					{
						MessageBox.Show("Minimum 12 digits required.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					break;
				case enBarcodeType.EAN8:
					// EAN8 needs exactly 7 or 8 characters, and then all of them must pass the
					// numeric check.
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
			}
			return true;
		}

		/// <summary>
		/// The null check covers the case of no subscribers. The argument is the bound control,
		/// which is non-null whenever an editor handler gets this far.
		/// </summary>
		private void FireBeforePropertyChangedEvent()
		{
			if (OnBeforePropertyValueChanged != null)
				OnBeforePropertyValueChanged(m_FieldControl);
		}

		private void FirePropertyChangedEvent()
		{
			if (OnPropertyValueChanged != null)
				OnPropertyValueChanged(m_FieldControl);
		}

		/// <summary>
		/// Copies every field value into its editor. Width and height spinners stop at 1200, and
		/// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range.
		/// </summary>
		private void ApplyProperties()
		{
			if (m_FieldControl == null)
				return;

			FieldObject field = m_FieldControl.Field;
			nudWidth.Value = field.Size.Width;
			nudHeight.Value = field.Size.Height;
			nudBorderSizeValue.Value = (decimal)field.BorderWidth;
			lblBorderColorValue.BackColor = field.BorderColor;
			cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(field.BorderStyle.ToString());
			lblBackColorValue.BackColor = field.BackColor;
			txtFieldName.Text = field.FieldName;
			cboContentType.SelectedIndex = cboContentType.FindStringExact(field.ContentType.ToString());
			txtText.Text = field.Text;
			lblTextColorValue.BackColor = field.TextColor;
			lblFontValue.Text = string.Format("{0}, {1:0.00}, {2}", field.Font.Name, field.Font.Size, field.Font.Style);

			// Barcode type, bar color and bar width rows are usable only for barcode content.
			tblBarcodeType.Enabled = field.ContentType == enContentType.Barcode;
			tblBarColor.Enabled = field.ContentType == enContentType.Barcode;
			tblBarWidth.Enabled = field.ContentType == enContentType.Barcode;

			// The stored position is rewritten in the field itself for barcodes, because the
			// barcode list lacks Middle entries and FindStringExact would otherwise return -1 and
			// leave nothing selected.
			if (field.ContentType == enContentType.Barcode)
			{
				switch (field.TextPosition)
				{
					case ContentAlignment.MiddleLeft:
						field.TextPosition = ContentAlignment.BottomLeft;
						break;
					case ContentAlignment.MiddleCenter:
						field.TextPosition = ContentAlignment.BottomCenter;
						break;
					case ContentAlignment.MiddleRight:
						field.TextPosition = ContentAlignment.BottomRight;
						break;
				}
			}

			cboTextPosition.SelectedIndex = cboTextPosition.FindStringExact(field.TextPosition.ToString());
			cboBarcodeType.SelectedIndex = cboBarcodeType.FindStringExact(field.BarcodeType.ToString());
			nudBarWidth.Value = field.BarWidth;
			lblBarsColorValue.BackColor = field.BarsColor;
		}

		/// <summary>
		/// Releases the designer container's components before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the panel as an 18 row table: a heading strip, then 26 pixel rows for size, back
		/// color, border, field name, content, text, font, position and bar settings, with a last
		/// row taking the rest. Width and height spinners range 0 to 1200 starting at 150 and 20.
		/// The text and field name boxes are read-only. Handlers are wired here, so the first
		/// SetCanvasObject finds them attached before it detaches them.
		/// </summary>
		private void InitializeComponent()
		{
			this.tblMain = new TableLayoutPanel();
			this.tblBarColor = new TableLayoutPanel();
			this.lblBarsColor = new Label();
			this.lblBarsColorValue = new Label();
			this.tblBarWidth = new TableLayoutPanel();
			this.lblBarWidth = new Label();
			this.nudBarWidth = new NumericUpDown();
			this.tblBarcodeType = new TableLayoutPanel();
			this.lblBarcodeType = new Label();
			this.cboBarcodeType = new ComboBox();
			this.tblContentType = new TableLayoutPanel();
			this.lblContentType = new Label();
			this.cboContentType = new ComboBox();
			this.tbProperties = new ToolStrip();
			this.lblHeadingProperties = new ToolStripLabel();
			this.tblTextPosition = new TableLayoutPanel();
			this.lblTextPosition = new Label();
			this.cboTextPosition = new ComboBox();
			this.tblText = new TableLayoutPanel();
			this.lblText = new Label();
			this.txtText = new TextBox();
			this.tblBorderStyle = new TableLayoutPanel();
			this.lblBorderStyle = new Label();
			this.cboBorderStyle = new ComboBox();
			this.tblBorderColor = new TableLayoutPanel();
			this.lblBorderColor = new Label();
			this.lblBorderColorValue = new Label();
			this.tblBorderSize = new TableLayoutPanel();
			this.lblBorderSize = new Label();
			this.nudBorderSizeValue = new NumericUpDown();
			this.tblFont = new TableLayoutPanel();
			this.lblFont = new Label();
			this.btnBrowseFont = new Button();
			this.lblFontValue = new Label();
			this.tblTextColor = new TableLayoutPanel();
			this.lblTextColor = new Label();
			this.lblTextColorValue = new Label();
			this.tblHeight = new TableLayoutPanel();
			this.lblHeight = new Label();
			this.nudHeight = new NumericUpDown();
			this.lblHeightUnit = new Label();
			this.tblWidth = new TableLayoutPanel();
			this.lblWidth = new Label();
			this.nudWidth = new NumericUpDown();
			this.lblWidthUnit = new Label();
			this.tblBackColor = new TableLayoutPanel();
			this.lblBackColor = new Label();
			this.lblBackColorValue = new Label();
			this.tblFieldName = new TableLayoutPanel();
			this.lblFieldName = new Label();
			this.txtFieldName = new TextBox();
			this.tblMain.SuspendLayout();
			this.tblBarColor.SuspendLayout();
			this.tblBarWidth.SuspendLayout();
			((ISupportInitialize)this.nudBarWidth).BeginInit();
			this.tblBarcodeType.SuspendLayout();
			this.tblContentType.SuspendLayout();
			this.tbProperties.SuspendLayout();
			this.tblTextPosition.SuspendLayout();
			this.tblText.SuspendLayout();
			this.tblBorderStyle.SuspendLayout();
			this.tblBorderColor.SuspendLayout();
			this.tblBorderSize.SuspendLayout();
			((ISupportInitialize)this.nudBorderSizeValue).BeginInit();
			this.tblFont.SuspendLayout();
			this.tblTextColor.SuspendLayout();
			this.tblHeight.SuspendLayout();
			((ISupportInitialize)this.nudHeight).BeginInit();
			this.tblWidth.SuspendLayout();
			((ISupportInitialize)this.nudWidth).BeginInit();
			this.tblBackColor.SuspendLayout();
			this.tblFieldName.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.tblFieldName, 0, 7);
			this.tblMain.Controls.Add(this.tblBarColor, 0, 15);
			this.tblMain.Controls.Add(this.tblBarWidth, 0, 14);
			this.tblMain.Controls.Add(this.tblBarcodeType, 0, 13);
			this.tblMain.Controls.Add(this.tblContentType, 0, 8);
			this.tblMain.Controls.Add(this.tbProperties, 0, 0);
			this.tblMain.Controls.Add(this.tblTextPosition, 0, 12);
			this.tblMain.Controls.Add(this.tblText, 0, 9);
			this.tblMain.Controls.Add(this.tblBorderStyle, 0, 6);
			this.tblMain.Controls.Add(this.tblBorderColor, 0, 5);
			this.tblMain.Controls.Add(this.tblBorderSize, 0, 4);
			this.tblMain.Controls.Add(this.tblFont, 0, 11);
			this.tblMain.Controls.Add(this.tblTextColor, 0, 10);
			this.tblMain.Controls.Add(this.tblHeight, 0, 2);
			this.tblMain.Controls.Add(this.tblWidth, 0, 1);
			this.tblMain.Controls.Add(this.tblBackColor, 0, 3);
			this.tblMain.Dock = DockStyle.Fill;
			this.tblMain.Location = new Point(0, 0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 18;
			for (int row = 0; row < 17; row++)
				this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblMain.Size = new Size(243, 523);
			this.tblMain.TabIndex = 0;
			// 
			// tblBarColor
			// 
			this.tblBarColor.ColumnCount = 3;
			this.tblBarColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBarColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblBarColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBarColor.Controls.Add(this.lblBarsColor, 0, 0);
			this.tblBarColor.Controls.Add(this.lblBarsColorValue, 1, 0);
			this.tblBarColor.Dock = DockStyle.Fill;
			this.tblBarColor.Location = new Point(0, 390);
			this.tblBarColor.Margin = new Padding(0);
			this.tblBarColor.Name = "tblBarColor";
			this.tblBarColor.RowCount = 1;
			this.tblBarColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBarColor.Size = new Size(243, 26);
			this.tblBarColor.TabIndex = 16;
			// 
			// lblBarsColor
			// 
			this.lblBarsColor.AutoSize = true;
			this.lblBarsColor.Dock = DockStyle.Fill;
			this.lblBarsColor.Location = new Point(3, 3);
			this.lblBarsColor.Margin = new Padding(3);
			this.lblBarsColor.Name = "lblBarsColor";
			this.lblBarsColor.Size = new Size(79, 20);
			this.lblBarsColor.TabIndex = 2;
			this.lblBarsColor.Text = "Bars Color : ";
			this.lblBarsColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblBarsColorValue
			// 
			this.lblBarsColorValue.BackColor = Color.White;
			this.lblBarsColorValue.Dock = DockStyle.Fill;
			this.lblBarsColorValue.Location = new Point(88, 3);
			this.lblBarsColorValue.Margin = new Padding(3);
			this.lblBarsColorValue.Name = "lblBarsColorValue";
			this.lblBarsColorValue.Size = new Size(59, 20);
			this.lblBarsColorValue.TabIndex = 3;
			this.lblBarsColorValue.MouseDown += new MouseEventHandler(this.lblBarsColorValue_MouseDown);
			this.lblBarsColorValue.MouseHover += new EventHandler(this.lblColorValue_MouseHover);
			// 
			// tblBarWidth
			// 
			this.tblBarWidth.ColumnCount = 3;
			this.tblBarWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBarWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblBarWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBarWidth.Controls.Add(this.lblBarWidth, 0, 0);
			this.tblBarWidth.Controls.Add(this.nudBarWidth, 1, 0);
			this.tblBarWidth.Dock = DockStyle.Fill;
			this.tblBarWidth.Location = new Point(0, 364);
			this.tblBarWidth.Margin = new Padding(0);
			this.tblBarWidth.Name = "tblBarWidth";
			this.tblBarWidth.RowCount = 1;
			this.tblBarWidth.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBarWidth.Size = new Size(243, 26);
			this.tblBarWidth.TabIndex = 15;
			// 
			// lblBarWidth
			// 
			this.lblBarWidth.AutoSize = true;
			this.lblBarWidth.Dock = DockStyle.Fill;
			this.lblBarWidth.Location = new Point(3, 3);
			this.lblBarWidth.Margin = new Padding(3);
			this.lblBarWidth.Name = "lblBarWidth";
			this.lblBarWidth.Size = new Size(79, 20);
			this.lblBarWidth.TabIndex = 1;
			this.lblBarWidth.Text = "Bar Width : ";
			this.lblBarWidth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nudBarWidth
			// 
			this.nudBarWidth.Dock = DockStyle.Fill;
			this.nudBarWidth.Location = new Point(88, 3);
			this.nudBarWidth.Name = "nudBarWidth";
			this.nudBarWidth.Size = new Size(59, 20);
			this.nudBarWidth.TabIndex = 2;
			this.nudBarWidth.TextAlign = HorizontalAlignment.Right;
			this.nudBarWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudBarWidth.ValueChanged += new EventHandler(this.nudBarWidth_ValueChanged);
			// 
			// tblBarcodeType
			// 
			this.tblBarcodeType.ColumnCount = 3;
			this.tblBarcodeType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBarcodeType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBarcodeType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblBarcodeType.Controls.Add(this.lblBarcodeType, 0, 0);
			this.tblBarcodeType.Controls.Add(this.cboBarcodeType, 1, 0);
			this.tblBarcodeType.Dock = DockStyle.Fill;
			this.tblBarcodeType.Location = new Point(0, 338);
			this.tblBarcodeType.Margin = new Padding(0);
			this.tblBarcodeType.Name = "tblBarcodeType";
			this.tblBarcodeType.RowCount = 1;
			this.tblBarcodeType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBarcodeType.Size = new Size(243, 26);
			this.tblBarcodeType.TabIndex = 12;
			// 
			// lblBarcodeType
			// 
			this.lblBarcodeType.AutoSize = true;
			this.lblBarcodeType.Dock = DockStyle.Fill;
			this.lblBarcodeType.Location = new Point(2, 3);
			this.lblBarcodeType.Margin = new Padding(2, 3, 0, 3);
			this.lblBarcodeType.Name = "lblBarcodeType";
			this.lblBarcodeType.Size = new Size(83, 20);
			this.lblBarcodeType.TabIndex = 2;
			this.lblBarcodeType.Text = "Barcode Type : ";
			this.lblBarcodeType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cboBarcodeType
			// 
			this.cboBarcodeType.Dock = DockStyle.Fill;
			this.cboBarcodeType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboBarcodeType.FormattingEnabled = true;
			this.cboBarcodeType.Location = new Point(88, 3);
			this.cboBarcodeType.Name = "cboBarcodeType";
			this.cboBarcodeType.Size = new Size(147, 21);
			this.cboBarcodeType.TabIndex = 3;
			this.cboBarcodeType.SelectedIndexChanged += new EventHandler(this.cboBarcodeType_SelectedIndexChanged);
			// 
			// tblContentType
			// 
			this.tblContentType.ColumnCount = 3;
			this.tblContentType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblContentType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblContentType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblContentType.Controls.Add(this.lblContentType, 0, 0);
			this.tblContentType.Controls.Add(this.cboContentType, 1, 0);
			this.tblContentType.Dock = DockStyle.Fill;
			this.tblContentType.Location = new Point(0, 208);
			this.tblContentType.Margin = new Padding(0);
			this.tblContentType.Name = "tblContentType";
			this.tblContentType.RowCount = 1;
			this.tblContentType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblContentType.Size = new Size(243, 26);
			this.tblContentType.TabIndex = 11;
			// 
			// lblContentType
			// 
			this.lblContentType.AutoSize = true;
			this.lblContentType.Dock = DockStyle.Fill;
			this.lblContentType.Location = new Point(3, 3);
			this.lblContentType.Margin = new Padding(3);
			this.lblContentType.Name = "lblContentType";
			this.lblContentType.Size = new Size(79, 20);
			this.lblContentType.TabIndex = 2;
			this.lblContentType.Text = "Content Type : ";
			this.lblContentType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cboContentType
			// 
			this.cboContentType.Dock = DockStyle.Fill;
			this.cboContentType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboContentType.FormattingEnabled = true;
			this.cboContentType.Location = new Point(88, 3);
			this.cboContentType.Name = "cboContentType";
			this.cboContentType.Size = new Size(147, 21);
			this.cboContentType.TabIndex = 3;
			this.cboContentType.SelectedIndexChanged += new EventHandler(this.cboContentType_SelectedIndexChanged);
			// 
			// tbProperties
			// 
			this.tbProperties.AutoSize = false;
			this.tbProperties.Dock = DockStyle.Fill;
			this.tbProperties.GripStyle = ToolStripGripStyle.Hidden;
			this.tbProperties.Items.AddRange(new ToolStripItem[] { this.lblHeadingProperties });
			this.tbProperties.Location = new Point(0, 0);
			this.tbProperties.Name = "tbProperties";
			this.tbProperties.Size = new Size(243, 26);
			this.tbProperties.TabIndex = 10;
			this.tbProperties.Text = "toolStrip1";
			// 
			// lblHeadingProperties
			// 
			this.lblHeadingProperties.Name = "lblHeadingProperties";
			this.lblHeadingProperties.Size = new Size(133, 23);
			this.lblHeadingProperties.Text = "External Field Properties";
			// 
			// tblTextPosition
			// 
			this.tblTextPosition.ColumnCount = 3;
			this.tblTextPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblTextPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblTextPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblTextPosition.Controls.Add(this.lblTextPosition, 0, 0);
			this.tblTextPosition.Controls.Add(this.cboTextPosition, 1, 0);
			this.tblTextPosition.Dock = DockStyle.Fill;
			this.tblTextPosition.Location = new Point(0, 312);
			this.tblTextPosition.Margin = new Padding(0);
			this.tblTextPosition.Name = "tblTextPosition";
			this.tblTextPosition.RowCount = 1;
			this.tblTextPosition.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblTextPosition.Size = new Size(243, 26);
			this.tblTextPosition.TabIndex = 9;
			// 
			// lblTextPosition
			// 
			this.lblTextPosition.AutoSize = true;
			this.lblTextPosition.Dock = DockStyle.Fill;
			this.lblTextPosition.Location = new Point(3, 3);
			this.lblTextPosition.Margin = new Padding(3);
			this.lblTextPosition.Name = "lblTextPosition";
			this.lblTextPosition.Size = new Size(79, 20);
			this.lblTextPosition.TabIndex = 2;
			this.lblTextPosition.Text = "Text Position : ";
			this.lblTextPosition.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cboTextPosition
			// 
			this.cboTextPosition.Dock = DockStyle.Fill;
			this.cboTextPosition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTextPosition.FormattingEnabled = true;
			this.cboTextPosition.Location = new Point(88, 3);
			this.cboTextPosition.Name = "cboTextPosition";
			this.cboTextPosition.Size = new Size(147, 21);
			this.cboTextPosition.TabIndex = 3;
			this.cboTextPosition.SelectedIndexChanged += new EventHandler(this.cboTextPosition_SelectedIndexChanged);
			// 
			// tblText
			// 
			this.tblText.ColumnCount = 3;
			this.tblText.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblText.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblText.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblText.Controls.Add(this.lblText, 0, 0);
			this.tblText.Controls.Add(this.txtText, 1, 0);
			this.tblText.Dock = DockStyle.Fill;
			this.tblText.Location = new Point(0, 234);
			this.tblText.Margin = new Padding(0);
			this.tblText.Name = "tblText";
			this.tblText.RowCount = 1;
			this.tblText.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblText.Size = new Size(243, 26);
			this.tblText.TabIndex = 8;
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Dock = DockStyle.Fill;
			this.lblText.Location = new Point(3, 3);
			this.lblText.Margin = new Padding(3);
			this.lblText.Name = "lblText";
			this.lblText.Size = new Size(79, 20);
			this.lblText.TabIndex = 2;
			this.lblText.Text = "Text : ";
			this.lblText.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtText
			// 
			this.txtText.Dock = DockStyle.Fill;
			this.txtText.Location = new Point(88, 3);
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.Size = new Size(147, 20);
			this.txtText.TabIndex = 3;
			this.txtText.KeyUp += new KeyEventHandler(this.txtText_KeyUp);
			this.txtText.Leave += new EventHandler(this.txtText_Leave);
			// 
			// tblBorderStyle
			// 
			this.tblBorderStyle.ColumnCount = 3;
			this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblBorderStyle.Controls.Add(this.lblBorderStyle, 0, 0);
			this.tblBorderStyle.Controls.Add(this.cboBorderStyle, 1, 0);
			this.tblBorderStyle.Dock = DockStyle.Fill;
			this.tblBorderStyle.Location = new Point(0, 156);
			this.tblBorderStyle.Margin = new Padding(0);
			this.tblBorderStyle.Name = "tblBorderStyle";
			this.tblBorderStyle.RowCount = 1;
			this.tblBorderStyle.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBorderStyle.Size = new Size(243, 26);
			this.tblBorderStyle.TabIndex = 7;
			// 
			// lblBorderStyle
			// 
			this.lblBorderStyle.AutoSize = true;
			this.lblBorderStyle.Dock = DockStyle.Fill;
			this.lblBorderStyle.Location = new Point(3, 3);
			this.lblBorderStyle.Margin = new Padding(3);
			this.lblBorderStyle.Name = "lblBorderStyle";
			this.lblBorderStyle.Size = new Size(79, 20);
			this.lblBorderStyle.TabIndex = 2;
			this.lblBorderStyle.Text = "Border Style : ";
			this.lblBorderStyle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cboBorderStyle
			// 
			this.cboBorderStyle.Dock = DockStyle.Fill;
			this.cboBorderStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboBorderStyle.FormattingEnabled = true;
			this.cboBorderStyle.Location = new Point(88, 3);
			this.cboBorderStyle.Name = "cboBorderStyle";
			this.cboBorderStyle.Size = new Size(147, 21);
			this.cboBorderStyle.TabIndex = 3;
			this.cboBorderStyle.SelectedIndexChanged += new EventHandler(this.cboBorderStyle_SelectedIndexChanged);
			// 
			// tblBorderColor
			// 
			this.tblBorderColor.ColumnCount = 3;
			this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBorderColor.Controls.Add(this.lblBorderColor, 0, 0);
			this.tblBorderColor.Controls.Add(this.lblBorderColorValue, 1, 0);
			this.tblBorderColor.Dock = DockStyle.Fill;
			this.tblBorderColor.Location = new Point(0, 130);
			this.tblBorderColor.Margin = new Padding(0);
			this.tblBorderColor.Name = "tblBorderColor";
			this.tblBorderColor.RowCount = 1;
			this.tblBorderColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBorderColor.Size = new Size(243, 26);
			this.tblBorderColor.TabIndex = 6;
			// 
			// lblBorderColor
			// 
			this.lblBorderColor.AutoSize = true;
			this.lblBorderColor.Dock = DockStyle.Fill;
			this.lblBorderColor.Location = new Point(3, 3);
			this.lblBorderColor.Margin = new Padding(3);
			this.lblBorderColor.Name = "lblBorderColor";
			this.lblBorderColor.Size = new Size(79, 20);
			this.lblBorderColor.TabIndex = 2;
			this.lblBorderColor.Text = "Border Color : ";
			this.lblBorderColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblBorderColorValue
			// 
			this.lblBorderColorValue.BackColor = Color.White;
			this.lblBorderColorValue.Dock = DockStyle.Fill;
			this.lblBorderColorValue.Location = new Point(88, 3);
			this.lblBorderColorValue.Margin = new Padding(3);
			this.lblBorderColorValue.Name = "lblBorderColorValue";
			this.lblBorderColorValue.Size = new Size(59, 20);
			this.lblBorderColorValue.TabIndex = 3;
			this.lblBorderColorValue.MouseDown += new MouseEventHandler(this.lblBorderColorValue_MouseDown);
			this.lblBorderColorValue.MouseHover += new EventHandler(this.lblColorValue_MouseHover);
			// 
			// tblBorderSize
			// 
			this.tblBorderSize.ColumnCount = 3;
			this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBorderSize.Controls.Add(this.lblBorderSize, 0, 0);
			this.tblBorderSize.Controls.Add(this.nudBorderSizeValue, 1, 0);
			this.tblBorderSize.Dock = DockStyle.Fill;
			this.tblBorderSize.Location = new Point(0, 104);
			this.tblBorderSize.Margin = new Padding(0);
			this.tblBorderSize.Name = "tblBorderSize";
			this.tblBorderSize.RowCount = 1;
			this.tblBorderSize.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBorderSize.Size = new Size(243, 26);
			this.tblBorderSize.TabIndex = 5;
			// 
			// lblBorderSize
			// 
			this.lblBorderSize.AutoSize = true;
			this.lblBorderSize.Dock = DockStyle.Fill;
			this.lblBorderSize.Location = new Point(3, 3);
			this.lblBorderSize.Margin = new Padding(3);
			this.lblBorderSize.Name = "lblBorderSize";
			this.lblBorderSize.Size = new Size(79, 20);
			this.lblBorderSize.TabIndex = 1;
			this.lblBorderSize.Text = "Border Size : ";
			this.lblBorderSize.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nudBorderSizeValue
			// 
			this.nudBorderSizeValue.Dock = DockStyle.Fill;
			this.nudBorderSizeValue.Location = new Point(88, 3);
			this.nudBorderSizeValue.Name = "nudBorderSizeValue";
			this.nudBorderSizeValue.Size = new Size(59, 20);
			this.nudBorderSizeValue.TabIndex = 2;
			this.nudBorderSizeValue.TextAlign = HorizontalAlignment.Right;
			this.nudBorderSizeValue.ValueChanged += new EventHandler(this.nudBorderSizeValue_ValueChanged);
			// 
			// tblFont
			// 
			this.tblFont.ColumnCount = 4;
			this.tblFont.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblFont.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblFont.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
			this.tblFont.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblFont.Controls.Add(this.lblFont, 0, 0);
			this.tblFont.Controls.Add(this.btnBrowseFont, 2, 0);
			this.tblFont.Controls.Add(this.lblFontValue, 1, 0);
			this.tblFont.Dock = DockStyle.Fill;
			this.tblFont.Location = new Point(0, 286);
			this.tblFont.Margin = new Padding(0);
			this.tblFont.Name = "tblFont";
			this.tblFont.RowCount = 1;
			this.tblFont.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblFont.Size = new Size(243, 26);
			this.tblFont.TabIndex = 4;
			// 
			// lblFont
			// 
			this.lblFont.AutoSize = true;
			this.lblFont.Dock = DockStyle.Fill;
			this.lblFont.Location = new Point(3, 3);
			this.lblFont.Margin = new Padding(3);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new Size(79, 20);
			this.lblFont.TabIndex = 2;
			this.lblFont.Text = "Font : ";
			this.lblFont.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnBrowseFont
			// 
			this.btnBrowseFont.Dock = DockStyle.Fill;
			this.btnBrowseFont.Location = new Point(208, 0);
			this.btnBrowseFont.Margin = new Padding(0);
			this.btnBrowseFont.Name = "btnBrowseFont";
			this.btnBrowseFont.Size = new Size(30, 26);
			this.btnBrowseFont.TabIndex = 3;
			this.btnBrowseFont.Text = "...";
			this.btnBrowseFont.UseVisualStyleBackColor = true;
			this.btnBrowseFont.Click += new EventHandler(this.btnBrowseFont_Click);
			// 
			// lblFontValue
			// 
			this.lblFontValue.BackColor = Color.White;
			this.lblFontValue.Dock = DockStyle.Fill;
			this.lblFontValue.Location = new Point(88, 3);
			this.lblFontValue.Margin = new Padding(3);
			this.lblFontValue.Name = "lblFontValue";
			this.lblFontValue.Size = new Size(117, 20);
			this.lblFontValue.TabIndex = 4;
			this.lblFontValue.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tblTextColor
			// 
			this.tblTextColor.ColumnCount = 3;
			this.tblTextColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblTextColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblTextColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblTextColor.Controls.Add(this.lblTextColor, 0, 0);
			this.tblTextColor.Controls.Add(this.lblTextColorValue, 1, 0);
			this.tblTextColor.Dock = DockStyle.Fill;
			this.tblTextColor.Location = new Point(0, 260);
			this.tblTextColor.Margin = new Padding(0);
			this.tblTextColor.Name = "tblTextColor";
			this.tblTextColor.RowCount = 1;
			this.tblTextColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblTextColor.Size = new Size(243, 26);
			this.tblTextColor.TabIndex = 3;
			// 
			// lblTextColor
			// 
			this.lblTextColor.AutoSize = true;
			this.lblTextColor.Dock = DockStyle.Fill;
			this.lblTextColor.Location = new Point(3, 3);
			this.lblTextColor.Margin = new Padding(3);
			this.lblTextColor.Name = "lblTextColor";
			this.lblTextColor.Size = new Size(79, 20);
			this.lblTextColor.TabIndex = 2;
			this.lblTextColor.Text = "Text Color : ";
			this.lblTextColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblTextColorValue
			// 
			this.lblTextColorValue.BackColor = Color.White;
			this.lblTextColorValue.Dock = DockStyle.Fill;
			this.lblTextColorValue.Location = new Point(88, 3);
			this.lblTextColorValue.Margin = new Padding(3);
			this.lblTextColorValue.Name = "lblTextColorValue";
			this.lblTextColorValue.Size = new Size(59, 20);
			this.lblTextColorValue.TabIndex = 3;
			this.lblTextColorValue.MouseDown += new MouseEventHandler(this.lblTextColorValue_MouseDown);
			this.lblTextColorValue.MouseHover += new EventHandler(this.lblColorValue_MouseHover);
			// 
			// tblHeight
			// 
			this.tblHeight.ColumnCount = 3;
			this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblHeight.Controls.Add(this.lblHeight, 0, 0);
			this.tblHeight.Controls.Add(this.nudHeight, 1, 0);
			this.tblHeight.Controls.Add(this.lblHeightUnit, 2, 0);
			this.tblHeight.Dock = DockStyle.Fill;
			this.tblHeight.Location = new Point(0, 52);
			this.tblHeight.Margin = new Padding(0);
			this.tblHeight.Name = "tblHeight";
			this.tblHeight.RowCount = 1;
			this.tblHeight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblHeight.Size = new Size(243, 26);
			this.tblHeight.TabIndex = 1;
			// 
			// lblHeight
			// 
			this.lblHeight.AutoSize = true;
			this.lblHeight.Dock = DockStyle.Fill;
			this.lblHeight.Location = new Point(3, 3);
			this.lblHeight.Margin = new Padding(3);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new Size(79, 20);
			this.lblHeight.TabIndex = 1;
			this.lblHeight.Text = "Height : ";
			this.lblHeight.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nudHeight
			// 
			this.nudHeight.Dock = DockStyle.Fill;
			this.nudHeight.Location = new Point(88, 3);
			this.nudHeight.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.nudHeight.Name = "nudHeight";
			this.nudHeight.Size = new Size(59, 20);
			this.nudHeight.TabIndex = 2;
			this.nudHeight.TextAlign = HorizontalAlignment.Right;
			this.nudHeight.Value = new decimal(new int[] { 20, 0, 0, 0 });
			this.nudHeight.ValueChanged += new EventHandler(this.nudHeight_ValueChanged);
			// 
			// lblHeightUnit
			// 
			this.lblHeightUnit.AutoSize = true;
			this.lblHeightUnit.Dock = DockStyle.Fill;
			this.lblHeightUnit.Location = new Point(153, 3);
			this.lblHeightUnit.Margin = new Padding(3);
			this.lblHeightUnit.Name = "lblHeightUnit";
			this.lblHeightUnit.Size = new Size(87, 20);
			this.lblHeightUnit.TabIndex = 3;
			this.lblHeightUnit.Text = "Pixels";
			this.lblHeightUnit.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tblWidth
			// 
			this.tblWidth.ColumnCount = 3;
			this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblWidth.Controls.Add(this.lblWidth, 0, 0);
			this.tblWidth.Controls.Add(this.nudWidth, 1, 0);
			this.tblWidth.Controls.Add(this.lblWidthUnit, 2, 0);
			this.tblWidth.Dock = DockStyle.Fill;
			this.tblWidth.Location = new Point(0, 26);
			this.tblWidth.Margin = new Padding(0);
			this.tblWidth.Name = "tblWidth";
			this.tblWidth.RowCount = 1;
			this.tblWidth.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblWidth.Size = new Size(243, 26);
			this.tblWidth.TabIndex = 0;
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Dock = DockStyle.Fill;
			this.lblWidth.Location = new Point(3, 3);
			this.lblWidth.Margin = new Padding(3);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new Size(79, 20);
			this.lblWidth.TabIndex = 1;
			this.lblWidth.Text = "Width : ";
			this.lblWidth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nudWidth
			// 
			this.nudWidth.Dock = DockStyle.Fill;
			this.nudWidth.Location = new Point(88, 3);
			this.nudWidth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new Size(59, 20);
			this.nudWidth.TabIndex = 2;
			this.nudWidth.TextAlign = HorizontalAlignment.Right;
			this.nudWidth.Value = new decimal(new int[] { 150, 0, 0, 0 });
			this.nudWidth.ValueChanged += new EventHandler(this.nudWidth_ValueChanged);
			// 
			// lblWidthUnit
			// 
			this.lblWidthUnit.AutoSize = true;
			this.lblWidthUnit.Dock = DockStyle.Fill;
			this.lblWidthUnit.Location = new Point(153, 3);
			this.lblWidthUnit.Margin = new Padding(3);
			this.lblWidthUnit.Name = "lblWidthUnit";
			this.lblWidthUnit.Size = new Size(87, 20);
			this.lblWidthUnit.TabIndex = 3;
			this.lblWidthUnit.Text = "Pixels";
			this.lblWidthUnit.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tblBackColor
			// 
			this.tblBackColor.ColumnCount = 3;
			this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
			this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblBackColor.Controls.Add(this.lblBackColor, 0, 0);
			this.tblBackColor.Controls.Add(this.lblBackColorValue, 1, 0);
			this.tblBackColor.Dock = DockStyle.Fill;
			this.tblBackColor.Location = new Point(0, 78);
			this.tblBackColor.Margin = new Padding(0);
			this.tblBackColor.Name = "tblBackColor";
			this.tblBackColor.RowCount = 1;
			this.tblBackColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblBackColor.Size = new Size(243, 26);
			this.tblBackColor.TabIndex = 2;
			// 
			// lblBackColor
			// 
			this.lblBackColor.AutoSize = true;
			this.lblBackColor.Dock = DockStyle.Fill;
			this.lblBackColor.Location = new Point(3, 3);
			this.lblBackColor.Margin = new Padding(3);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new Size(79, 20);
			this.lblBackColor.TabIndex = 2;
			this.lblBackColor.Text = "Back Color : ";
			this.lblBackColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblBackColorValue
			// 
			this.lblBackColorValue.BackColor = Color.White;
			this.lblBackColorValue.Dock = DockStyle.Fill;
			this.lblBackColorValue.Location = new Point(88, 3);
			this.lblBackColorValue.Margin = new Padding(3);
			this.lblBackColorValue.Name = "lblBackColorValue";
			this.lblBackColorValue.Size = new Size(59, 20);
			this.lblBackColorValue.TabIndex = 3;
			this.lblBackColorValue.MouseDown += new MouseEventHandler(this.lblBackColorValue_MouseDown);
			this.lblBackColorValue.MouseHover += new EventHandler(this.lblColorValue_MouseHover);
			// 
			// tblFieldName
			// 
			this.tblFieldName.ColumnCount = 3;
			this.tblFieldName.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
			this.tblFieldName.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblFieldName.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
			this.tblFieldName.Controls.Add(this.lblFieldName, 0, 0);
			this.tblFieldName.Controls.Add(this.txtFieldName, 1, 0);
			this.tblFieldName.Dock = DockStyle.Fill;
			this.tblFieldName.Location = new Point(0, 182);
			this.tblFieldName.Margin = new Padding(0);
			this.tblFieldName.Name = "tblFieldName";
			this.tblFieldName.RowCount = 1;
			this.tblFieldName.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblFieldName.Size = new Size(243, 26);
			this.tblFieldName.TabIndex = 17;
			// 
			// lblFieldName
			// 
			this.lblFieldName.AutoSize = true;
			this.lblFieldName.Dock = DockStyle.Fill;
			this.lblFieldName.Location = new Point(3, 3);
			this.lblFieldName.Margin = new Padding(3);
			this.lblFieldName.Name = "lblFieldName";
			this.lblFieldName.Size = new Size(79, 20);
			this.lblFieldName.TabIndex = 2;
			this.lblFieldName.Text = "Field Name : ";
			this.lblFieldName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtFieldName
			// 
			this.txtFieldName.Dock = DockStyle.Fill;
			this.txtFieldName.Location = new Point(88, 3);
			this.txtFieldName.Name = "txtFieldName";
			this.txtFieldName.ReadOnly = true;
			this.txtFieldName.Size = new Size(147, 20);
			this.txtFieldName.TabIndex = 3;
			// 
			// FieldControlProperties
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tblMain);
			this.Name = "FieldControlProperties";
			this.Size = new Size(243, 523);
			this.Load += new EventHandler(this.FieldControlProperties_Load);
			this.tblMain.ResumeLayout(false);
			this.tblBarColor.ResumeLayout(false);
			this.tblBarColor.PerformLayout();
			this.tblBarWidth.ResumeLayout(false);
			this.tblBarWidth.PerformLayout();
			((ISupportInitialize)this.nudBarWidth).EndInit();
			this.tblBarcodeType.ResumeLayout(false);
			this.tblBarcodeType.PerformLayout();
			this.tblContentType.ResumeLayout(false);
			this.tblContentType.PerformLayout();
			this.tbProperties.ResumeLayout(false);
			this.tbProperties.PerformLayout();
			this.tblTextPosition.ResumeLayout(false);
			this.tblTextPosition.PerformLayout();
			this.tblText.ResumeLayout(false);
			this.tblText.PerformLayout();
			this.tblBorderStyle.ResumeLayout(false);
			this.tblBorderStyle.PerformLayout();
			this.tblBorderColor.ResumeLayout(false);
			this.tblBorderColor.PerformLayout();
			this.tblBorderSize.ResumeLayout(false);
			this.tblBorderSize.PerformLayout();
			((ISupportInitialize)this.nudBorderSizeValue).EndInit();
			this.tblFont.ResumeLayout(false);
			this.tblFont.PerformLayout();
			this.tblTextColor.ResumeLayout(false);
			this.tblTextColor.PerformLayout();
			this.tblHeight.ResumeLayout(false);
			this.tblHeight.PerformLayout();
			((ISupportInitialize)this.nudHeight).EndInit();
			this.tblWidth.ResumeLayout(false);
			this.tblWidth.PerformLayout();
			((ISupportInitialize)this.nudWidth).EndInit();
			this.tblBackColor.ResumeLayout(false);
			this.tblBackColor.PerformLayout();
			this.tblFieldName.ResumeLayout(false);
			this.tblFieldName.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
