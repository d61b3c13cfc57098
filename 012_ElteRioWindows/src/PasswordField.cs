/*
 * A captioned password entry: a caption label sits above a masked text box, with a red marker
 * beside the box when input is required. Property setters push their values into the child
 * controls and, through SetValidatorProperties, into an IValidator that only the _ValueType setter
 * creates. Each key press is filtered by the current content type before it reaches the text,
 * sometimes by asking the validator about the text that would result. Text changes are raised as
 * _OnValueChanged and key events are passed on to the _OnKey* subscribers. The control keeps its
 * own height fitted to the caption plus the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
	[DefaultEvent("_OnValueChanged")]
	public partial class PasswordField : UserControl, IControlValidator
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private Version m_Version = new Version(1, 00, 00, 00);
		[Browsable(true), ReadOnly(true)]
		public Version Version { get { return m_Version; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool m_TranslationEnabled = true;
		/// <summary>
		/// Only later _LabelText reads and writes see a change here; text already on the caption is
		/// not retranslated.
		/// </summary>
		[DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled; }
			set { m_TranslationEnabled = value; }
		}
		/// <summary>
		/// Declared with new, so the children are switched only when the call goes through a
		/// PasswordField reference, not a Control one.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				base.Enabled = value;
				if (lblCaption != null)
				{
					lblCaption.Enabled = value;
				}
				if (txtValue != null)
				{
					txtValue.Enabled = value;
				}
				if (lblMandatorySymbol != null)
				{
					lblMandatorySymbol.Enabled = value;
				}
			}
		}

		[Browsable(true), ReadOnly(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_LabelText = "Password";
		/// <summary>
		/// Stores the untranslated name; with translation on, reads and writes go through
		/// CLocale.GetTextByName, and a null name is looked up as "Caption".
		/// </summary>
		[Browsable(true), ReadOnly(false)]
		public string _LabelText
		{
			get
			{
				if (_TranslationEnabled)
				{
					return CLocale.GetTextByName(m_LabelText != null ? m_LabelText : "Caption");
				}
				return m_LabelText;
			}

			set
			{
				m_LabelText = value;
				if (lblCaption != null)
				{
					if (_TranslationEnabled)
					{
						lblCaption.Text = CLocale.GetTextByName(value != null ? value : "Caption");
					}
					else
					{
						lblCaption.Text = value;
					}
				}
			}
		}
		/// <summary>
		/// Returns the text actually shown on the caption, or "" when the label does not exist.
		/// </summary>
		[ReadOnly(true)]
		public string _LabelDisplayText { get { return lblCaption != null ? lblCaption.Text : ""; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");
		[Browsable(true), ReadOnly(false), DefaultValue(typeof(Color), "#5C5C5C")]
		public Color _LabelForeColor
		{
			get { return m_LabelForeColor; }
			private set
			{
				m_LabelForeColor = value;
				lblCaption.ForeColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool m_Mandatory = false;
		[Browsable(true), ReadOnly(false)]
		public bool _Mandatory
		{
			get { return m_Mandatory; }
			// Turning this on raises a minimum length of 0 or less to 1, so the validator gets
			// MustHaveValue true; turning it off leaves that minimum as it was.
			set
			{
				m_Mandatory = value;
				lblMandatorySymbol.Visible = value;
				m_ValueMinLength = value && m_ValueMinLength <= 0 ? 1 : m_ValueMinLength;
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_Value = "";
		[Browsable(true), ReadOnly(false)]
		public string _Value
		{
			// The text box is the source of truth, so every read refreshes the backing field from
			// it.
			get { m_Value = txtValue.Text; return m_Value; }
			set
			{
				// Null and empty both become "", so the text box never receives null through this
				// setter.
				if (String.IsNullOrEmpty(value))
				{
					txtValue.Text = m_Value = "";
				}
				else
				{
					txtValue.Text = m_Value = value;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private enTextBoxContentType m_ValueType = enTextBoxContentType.Password;
		[Browsable(false), ReadOnly(false)]
		public enTextBoxContentType _ValueType
		{
			get { return m_ValueType; }
			// Each call replaces the validator; the SetValidatorProperties call at the end copies
			// the current limits and character lists onto the new one.
			set
			{
				txtValue.PasswordChar = '*';
				m_ValueType = value;
				m_Validator = CValidator.CreateValidator(value);
				switch (value)
				{
					case enTextBoxContentType.Boolean:
					case enTextBoxContentType.Byte:
					case enTextBoxContentType.SByte:
					case enTextBoxContentType.Int16:
					case enTextBoxContentType.UInt16:
					case enTextBoxContentType.Int32:
					case enTextBoxContentType.UInt32:
					case enTextBoxContentType.Int64:
					case enTextBoxContentType.UInt64:
					case enTextBoxContentType.Float:
					case enTextBoxContentType.Double:
					case enTextBoxContentType.Decimal:
					{
						// The text box takes the fresh validator's own MaxLength, before
						// SetValidatorProperties overwrites the validator's limit with
						// m_ValueMaxLength.
						txtValue.MaxLength = m_Validator.MaxLength;
						break;
					}
					case enTextBoxContentType.Password:
					{
						txtValue.PasswordChar = '*';
						txtValue.MaxLength = 32;
						break;
					}
					case enTextBoxContentType.AllowedChars:
					{
						// Defaults are filled in only when no list has been set, so a list given
						// earlier survives a change of type.
						if (String.IsNullOrEmpty(m_AllowedCahracters))
						{
							m_AllowedCahracters = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
						}
						break;
					}
					case enTextBoxContentType.NotAllowedChars:
					{
						if (String.IsNullOrEmpty(m_NotAllowedCahracters))
						{
							m_NotAllowedCahracters = "'\\;:~`\"";
						}
						break;
					}
				}
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private Color m_ValueForeColor = SystemColors.ControlText;
		[Browsable(true), ReadOnly(false)]
		public Color _ValueForeColor
		{
			get { return m_ValueForeColor; }
			set
			{
				m_ValueForeColor = value;
				txtValue.ForeColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int m_ValueMinLength = 0;
		[Browsable(true), ReadOnly(false)]
		public int _ValueMinLength
		{
			get { return m_ValueMinLength; }
			// A negative value shows an error and keeps the old minimum, but the validator is
			// re-synced anyway; the marker follows the minimum, so 0 hides it even when _Mandatory
			// is true.
			set
			{
				if (value < 0)
				{
					ShowInvalidPropertyValueError();
				}
				else
				{
					m_ValueMinLength = value;
					lblMandatorySymbol.Visible = value > 0;
				}
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int m_ValueMaxLength = 100;
		[Browsable(true), ReadOnly(false)]
		public int _ValueMaxLength
		{
			get { return m_ValueMaxLength; }
			// Sets the text box limit too, so whichever of this setter and _ValueType runs last
			// decides the box's MaxLength.
			set
			{
				if (value < 0)
				{
					ShowInvalidPropertyValueError();
				}
				else
				{
					m_ValueMaxLength = value;
					txtValue.MaxLength = value;
				}
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_AllowedCahracters = "";
		[Browsable(false), ReadOnly(false)]
		public string _AllowedCahracters
		{
			get { return m_AllowedCahracters; }
			set
			{
				m_AllowedCahracters = value;
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_NotAllowedCahracters = "";
		[Browsable(false), ReadOnly(false)]
		public string _NotAllowedCahracters
		{
			get { return m_NotAllowedCahracters; }
			set
			{
				m_NotAllowedCahracters = value;
				SetValidatorProperties();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool m_ReadOnly = false;
		[Browsable(true), ReadOnly(false)]
		public bool _ReadOnly
		{
			get { return m_ReadOnly; }
			// Read-only also takes the box and the control out of the tab order.
			set
			{
				m_ReadOnly = value;
				if (txtValue != null)
				{
					txtValue.ReadOnly = value;
					txtValue.TabStop = !value;
					TabStop = !value;
				}
			}
		}

		#region Events

		public event ValueChanged _OnValueChanged;
		public event KeyEventHandler _OnKeyDown;
		public event KeyPressEventHandler _OnKeyPress;
		public event KeyEventHandler _OnKeyUp;

		#endregion

		/// <summary>
		/// Copied into e.Handled in the right-to-left branch of txtValue_KeyPress.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool m_KeyStrokeHandled = false;

		/// <summary>
		/// Caret position saved on KeyDown and restored on the following KeyPress in the
		/// right-to-left branch.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int m_CaretLastPosition = 0;

		[Browsable(false)]
		private string TextBeforeChange
		{
			get { return m_TextBeforeChange; }
			set { m_TextBeforeChange = value; }
		}

		[Browsable(false)]
		private string TextAfterChange
		{
			get { return m_TextAfterChange; }
			set { m_TextAfterChange = value; }
		}

		public bool IsInputTranslateable
		{
			get { return _isInputTranslateable; }
			set { _isInputTranslateable = value; }
		}

		#region Private fields

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_TextBeforeChange = "";

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string m_TextAfterChange = "";

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool _isInputTranslateable = true;

		#endregion

		/// <summary>
		/// Extra pixels added to the computed height in AdjustSizeOnce.
		/// </summary>
		const int INFLATED_HEIGHT = 2;

		private IValidator m_Validator;

		/// <summary>
		/// Re-applies the mask after the designer code and syncs the marker with m_Mandatory, which
		/// starts false.
		/// </summary>
		public PasswordField()
		{
			InitializeComponent();
			txtValue.PasswordChar = '*';
			lblMandatorySymbol.Visible = m_Mandatory;
		}

		// Under Mono a fixed-height table row sets the height back, which would raise
		// OnSizeChanged again without end: one adjustment at a time.
		private bool m_AdjustingSize;
		private void AdjustSize()
		{
			if (m_AdjustingSize) return;
			m_AdjustingSize = true;
			// The finally clears the flag even if layout throws, so later size changes still
			// adjust.
			try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
		}
		private void AdjustSizeOnce()
		{
			tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;
			// Padding is counted twice on each side. Example: zero padding, caption 13 and box 20
			// give 13 + 20 + 2 = 35; a padding of 3 on all sides adds 12 more, giving 47.
			Height = Padding.Top * 2 + Padding.Bottom * 2 + lblCaption.PreferredHeight + txtValue.PreferredHeight + INFLATED_HEIGHT;
		}

		/// <summary>
		/// The height is recomputed before base raises SizeChanged, so an outside height change is
		/// replaced while the width is kept.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			AdjustSize();
			base.OnSizeChanged(e);
		}

		private void lblCaption_SizeChanged(object sender, EventArgs e)
		{
			AdjustSize();
		}

		private void txtValue_SizeChanged(object sender, EventArgs e)
		{
			AdjustSize();
		}

		/// <summary>
		/// Hides the base Focus and selects the whole text, so typing replaces the value.
		/// </summary>
		public new void Focus()
		{
			txtValue.Focus();
			ActiveControl = txtValue;
			txtValue.SelectionStart = 0;
			txtValue.SelectionLength = txtValue.Text.Length;
		}

		private void txtValue_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Raises the control's own KeyDown first; the finally still forwards to _OnKeyDown
				// if that throws.
				OnKeyDown(e);
				m_CaretLastPosition = txtValue.SelectionStart;
			}
			finally
			{
				if (_OnKeyDown != null)
				{
					_OnKeyDown(sender, e);
				}
			}
		}

		private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Kept for the Boolean completion in txtValue_TextChanged; setting e.Handled to
				// true below drops the typed character.
				TextBeforeChange = txtValue.Text;
				char key = e.KeyChar;
				switch (m_ValueType)
				{
					case enTextBoxContentType.Boolean:
					{
						// A t/T or f/F typed at position 0 replaces the whole text: 'T' gives
						// "True" and 'f' gives "false". Other letters, symbols and punctuation are
						// dropped.
						if ((key == 't' || key == 'T' || key == 'f' || key == 'F') && txtValue.SelectionStart == 0)
						{
							if (key == 't' || key == 'T') { txtValue.Text = key.ToString() + "rue"; }
							else { txtValue.Text = key.ToString() + "alse"; }
							e.Handled = true;
						}
						else if (Char.IsLetter(key) || Char.IsSymbol(key) || Char.IsSurrogate(key) || Char.IsPunctuation(key) || key.IsSpecial())
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.SByte:
					case enTextBoxContentType.Int16:
					case enTextBoxContentType.Int32:
					case enTextBoxContentType.Int64:
					{
						// A sign is accepted only into an empty box: '-' into "" passes, '-' into
						// "12" is dropped even with the caret at 0. Digits pass only if the
						// validator accepts the resulting text.
						if (key == '.')
						{
							e.Handled = true;
						}
						else if ((key == '+' || key == '-') && txtValue.Text.Length > 0)
						{
							e.Handled = true;
						}
						else if (key != '+' && key != '-' && (Char.IsLetter(key) || Char.IsSymbol(key) || Char.IsSurrogate(key) || Char.IsPunctuation(key) || key.IsSpecial()))
						{
							e.Handled = true;
						}
						else if (Char.IsDigit(key))
						{
							string msg;
							// The candidate is the current text with the selection replaced by the
							// key at the caret.
							if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, key.ToString()), out msg))
							{
								e.Handled = true;
							}
						}
						break;
					}
					case enTextBoxContentType.Byte:
					case enTextBoxContentType.UInt16:
					case enTextBoxContentType.UInt32:
					case enTextBoxContentType.UInt64:
					{
						// Unsigned types reject signs and the decimal point outright.
						if (key == '.' || key == '+' || key == '-')
						{
							e.Handled = true;
						}
						else if (Char.IsLetter(key) || Char.IsSymbol(key) || Char.IsSurrogate(key) || Char.IsPunctuation(key) || key.IsSpecial())
						{
							e.Handled = true;
						}
						else if (Char.IsDigit(key))
						{
							string msg;
							if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, key.ToString()), out msg))
							{
								e.Handled = true;
							}
						}
						break;
					}
					case enTextBoxContentType.Float:
					case enTextBoxContentType.Double:
					case enTextBoxContentType.Decimal:
					{
						// As with signed integers, a sign is accepted only into an empty box; a
						// second '.' is dropped.
						if ((key == '+' || key == '-') && txtValue.Text.Length > 0)
						{
							e.Handled = true;
						}
						else if (key == '.' && txtValue.Text.Contains("."))
						{
							e.Handled = true;
						}
						else if (key != '.' || txtValue.Text.Contains("."))
						{
							// A first '.' skips this branch and is accepted without a validator
							// check; digits are checked against the resulting text.
							if (key != '+' && key != '-' && (Char.IsLetter(key) || Char.IsSymbol(key) || Char.IsSurrogate(key) || Char.IsPunctuation(key) || key.IsSpecial()))
							{
								e.Handled = true;
							}
							else if (Char.IsDigit(key))
							{
								string msg;
								if (!m_Validator.Validate(txtValue.Text.Remove(txtValue.SelectionStart, txtValue.SelectionLength).Insert(txtValue.SelectionStart, key.ToString()), out msg))
								{
									e.Handled = true;
								}
							}
						}
						break;
					}
					case enTextBoxContentType.Alphabets:
					{
						// Control characters such as backspace pass in this case and in the next
						// three, so editing keys still work.
						if (!Char.IsLetter(key) && !Char.IsControl(key))
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.UppercaseChars:
					{
						if (!Char.IsUpper(key) && !Char.IsControl(key))
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.LowercaseChars:
					{
						if (!Char.IsLower(key) && !Char.IsControl(key))
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.AlphaNumeric:
					{
						if ((!Char.IsLetter(key)) && (!Char.IsDigit(key)) && (!Char.IsControl(key)))
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.AllowedChars:
					{
						// Membership in the list is the only test here, so any character outside
						// the list is dropped.
						if (_AllowedCahracters.IndexOf(key) < 0)
						{
							e.Handled = true;
						}
						break;
					}
					case enTextBoxContentType.NotAllowedChars:
					{
						if (_NotAllowedCahracters.IndexOf(key) >= 0)
						{
							e.Handled = true;
						}
						break;
					}
				}

				//--------------- Handle the RTL, when the text is not in the same language as the current Input language ----

				if (CLocale.RightToLeft && String.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) != 0)
				{
					// Reached when the UI language is right-to-left and the keyboard's language
					// differs from CLocale.LanguageISO. The caret returns to where KeyDown saw it,
					// or to the end if that position is out of range, and e.Handled is replaced by
					// m_KeyStrokeHandled whatever the filter above decided.
					if (m_CaretLastPosition >= 0 && m_CaretLastPosition < txtValue.Text.Length)
					{
						txtValue.SelectionStart = m_CaretLastPosition;
						e.Handled = m_KeyStrokeHandled;
					}
					else
					{
						txtValue.SelectionStart = txtValue.Text.Length;
						e.Handled = m_KeyStrokeHandled;
					}
				}
			}
			finally
			{
				// Runs after filtering, so _OnKeyPress subscribers see the final Handled value,
				// even when the filtering throws.
				if (_OnKeyPress != null)
				{
					_OnKeyPress(sender, e);
				}
			}
		}

		private void txtValue_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
			}
			finally
			{
				// Only forwards to _OnKeyUp subscribers.
				if (_OnKeyUp != null)
				{
					_OnKeyUp(sender, e);
				}
			}
		}

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				TextAfterChange = txtValue.Text;
				if (m_ValueType == enTextBoxContentType.Boolean)
				{
					if (String.Compare("t", Text, true) == 0 && m_TextBeforeChange.Length == 0)
					{
						Text = Text + "rue";
					}
					else if (String.Compare("f", Text, true) == 0 && m_TextBeforeChange.Length == 0)
					{
						Text = Text + "alse";
					}
				}
			}
			finally
			{
				// Raised on every text change of the box, including ones made through _Value and
				// the Boolean completion, and it carries the box's text.
				if (_OnValueChanged != null)
				{
					_OnValueChanged(this, txtValue.Text);
				}
			}
		}

		private void AdjustPlaceholder()
		{
			bool hideText = false;
			if (hideText)
			{
				if (txtValue != null)
				{
					txtValue.ForeColor = SystemColors.Control;
					txtValue.Font = new Font(txtValue.Font, FontStyle.Bold);
					txtValue.Text = _LabelText;
				}
			}
			else
			{
				if (txtValue != null)
				{
					txtValue.ForeColor = SystemColors.WindowText;
					txtValue.Font = new Font(txtValue.Font, FontStyle.Regular);
					txtValue.Text = "";
				}
			}
		}

		/// <summary>
		/// Returns true when no content type has created a validator; otherwise returns the
		/// validator's verdict on the current text, and its message is discarded.
		/// </summary>
		public bool Evaluate(bool ShowErrorMessage = false)
		{
			bool result = true;
			if (m_Validator != null)
			{
				String msg = "";
				result = m_Validator.Validate(txtValue.Text, out msg);
			}

			return result;
		}

		/// <summary>
		/// Called by every limit setter and by _ValueType, so whichever validator is current holds
		/// the latest settings; MustHaveValue comes only from a minimum length above 0.
		/// </summary>
		private void SetValidatorProperties()
		{
			if (m_Validator != null)
			{
				m_Validator.MinLength = m_ValueMinLength;
				m_Validator.MaxLength = m_ValueMaxLength;
				m_Validator.MustHaveValue = (m_ValueMinLength > 0);
				m_Validator.AllowedChars = m_AllowedCahracters;
				m_Validator.NotAllowedChars = m_NotAllowedCahracters;
			}
		}

		private void ShowInvalidPropertyValueError()
		{
			// Modal, so the setter that called it waits until the box is closed.
			MessageBox.Show("Invalid value for the property.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
