/*
 * A Windows Forms user control that stacks a caption label above a NumericBox, with a red asterisk
 * beside the box when the field is mandatory. Numeric settings such as limits, increment, decimal
 * places and content type are kept in backing fields and forwarded to the inner box whenever it
 * exists, and most getters read back from the box once it does. Caption text, colors, enabled
 * state and tab stops are rebuilt by ApplyControlProperties after each relevant setter. Height is
 * recomputed from the children's preferred heights on every resize, and the box's value-change and
 * key events are re-raised as this control's own.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
	[DefaultEvent("_OnValueChanged")]
	public class NumericField : UserControl, IControlValidator
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Version m_Version = new Version(1, 0, 0, 0);

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(true)]
		public Version Version { get { return m_Version; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;

		[System.ComponentModel.DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled; }
			set { m_TranslationEnabled = value; }
		}

		/// <summary>
		/// Hides the base property rather than overriding it, so the child controls are refreshed
		/// only when Enabled is set through a NumericField reference.
		/// </summary>
		public new bool Enabled
		{
			set
			{
				// call the base class method
				base.Enabled = value;

				ApplyControlProperties();
			}
			get { return base.Enabled; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_LabelText = "Caption";

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue("Caption")]
		public string _LabelText
		{
			// This getter returns the stored caption; the shown text is in _LabelDisplayText.
			// A null caption falls back to "Caption".
			get { return m_LabelText != null ? m_LabelText : "Caption"; }
			// Reapplying properties re-runs translation, so the label shows the translated form of
			// the new caption.
			set
			{
				m_LabelText = value;
				ApplyControlProperties();
			}
		}

		[System.ComponentModel.ReadOnly(true)]
		public string _LabelDisplayText
		{
			get { return lblCaption != null ? lblCaption.Text : ""; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_LabelForeColor = ColorTranslator.FromHtml("#5C5C5C");

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(typeof(Color), "#5C5C5C")]
		public Color _LabelForeColor
		{
			get { return m_LabelForeColor; }
			// The setter is private, so only code in this class can change the color;
			// ApplyControlProperties then pushes it to the label.
			private set
			{
				m_LabelForeColor = value;
				ApplyControlProperties();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private enDecimalContentType m_NumericContentType;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(typeof(enDecimalContentType), "Default")]
		public enDecimalContentType _NumericContentType
		{
			get { return m_NumericContentType; }
			set 
			{ 
				m_NumericContentType = value;
				ApplyControlProperties();

				if (txtNumeric != null)
					txtNumeric._NumericContentType = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private enDecimalPlacesMode m_DecimalPlacesMode;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(typeof(enDecimalPlacesMode), "System")]
		public enDecimalPlacesMode _DecimalPlacesMode
		{
			set
			{
				m_DecimalPlacesMode = value;
				ApplyControlProperties();

				if (txtNumeric != null)
					txtNumeric._DecimalPlacesMode = value;
			}
			// Once the box exists, its mode is reported rather than the backing field, so a change
			// made directly on the box is seen here.
			get { return txtNumeric == null ? m_DecimalPlacesMode : txtNumeric._DecimalPlacesMode; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_DecimalPlaces;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(0)]
		public int _DecimalPlaces
		{
			set
			{ 
				m_DecimalPlaces = value;

				if (txtNumeric != null)
					txtNumeric._DecimalPlaces = value;
			}
			get
			{
				return txtNumeric != null ? txtNumeric._DecimalPlaces : m_DecimalPlaces;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal m_Value;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(0)]
		public decimal _Value
		{
			set
			{
				// Writes to the box and then reads the value back, so the backing field matches
				// what the box actually holds.
				if (txtNumeric != null)
				{
					txtNumeric._Value = value;
					m_Value = txtNumeric._Value;
				}
				else
					m_Value = value;
			}
			get
			{
				// Also refreshes the backing field; before the box exists this returns zero, not
				// the value stored by the setter.
				return m_Value = txtNumeric != null ? txtNumeric._Value : decimal.Zero;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal m_Increment = decimal.One;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(1)]
		public decimal _Increment
		{
			set
			{
				m_Increment = value;

				if (txtNumeric != null)
					txtNumeric._Increment = value;
			}
			get
			{
				return txtNumeric != null ? txtNumeric._Increment : m_Increment;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal m_MinimumValue;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(0)]
		public decimal _MinimumValue
		{
			set 
			{ 
				m_MinimumValue = value;

				if (txtNumeric != null)
					txtNumeric._MinimumValue = value;
			}
			get
			{
				return txtNumeric != null ? txtNumeric._MinimumValue : m_MinimumValue;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal m_MaximumValue = int.MaxValue;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(2147483647)]
		public decimal _MaximumValue
		{
			set
			{
				m_MaximumValue = value;

				if (txtNumeric != null)
					txtNumeric._MaximumValue = value;
			}
			get
			{
				return txtNumeric != null ? txtNumeric._MaximumValue : m_MaximumValue;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_ValueForeColor = System.Drawing.SystemColors.ControlText;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public Color _ValueForeColor
		{
			set
			{
				m_ValueForeColor = value;
				ApplyControlProperties();
			}
			get { return m_ValueForeColor; }
		}

		private IValidator m_Validator;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_Mandatory;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public bool _Mandatory
		{
			set
			{
				m_Mandatory = value;
				ApplyControlProperties();
			}
			get { return m_Mandatory; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_ReadOnly = false;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.DefaultValue(false)]
		public bool _ReadOnly 
		{
			set
			{
				m_ReadOnly = value;
				ApplyControlProperties();
			}
			// Refreshes the backing field from the box's own ReadOnly flag whenever the box
			// exists.
			get { return m_ReadOnly = txtNumeric != null ? txtNumeric.ReadOnly : m_ReadOnly; }
		}

		public NumericField()
		{
			// InitializeComponent must run first because it creates txtNumeric, which every
			// following line dereferences.
			InitializeComponent();

			txtNumeric._NumericContentType = _NumericContentType;

			// The getters for limits, decimal settings and increment already read from the box at
			// this point, so these writes hand the box its own values; only the content type comes
			// from a backing field.
			txtNumeric._MinimumValue = _MinimumValue;
			txtNumeric._MaximumValue = _MaximumValue;
			txtNumeric._DecimalPlacesMode = _DecimalPlacesMode;
			txtNumeric._DecimalPlaces = _DecimalPlaces;
			txtNumeric._Increment = _Increment;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Sends the settings again when the control loads, with the content type first and
			// then the limits, decimal settings and increment.
			if (txtNumeric != null)
			{
				// Garante que o modo esteja correto
				txtNumeric._NumericContentType = _NumericContentType;

				txtNumeric._MinimumValue = _MinimumValue;
				txtNumeric._MaximumValue = _MaximumValue;
				txtNumeric._DecimalPlacesMode = _DecimalPlacesMode;
				txtNumeric._DecimalPlaces = _DecimalPlaces;
				txtNumeric._Increment = _Increment;
			}
		}

		// Summary:
		//   Gives the control input focus.
		public new void Focus()
		{
			// Setting ActiveControl as well makes the container treat the inner box as its focused
			// child.
			txtNumeric.Focus();
			this.ActiveControl = txtNumeric;
		}

		/// <summary>
		/// Extra pixels added to the computed height.
		/// </summary>
		const int INFLATED_HEIGHT = 2;

		// Under Mono a fixed-height table row sets the height back, which would raise
		// OnSizeChanged again without end: one adjustment at a time.
		private bool m_AdjustingSize;
		private void AdjustSize()
		{
			// Setting Height below raises OnSizeChanged again, so a nested call returns here
			// instead of recursing.
			if (m_AdjustingSize) return;
			m_AdjustingSize = true;
			try { AdjustSizeOnce(); } finally { m_AdjustingSize = false; }
		}
		private void AdjustSizeOnce()
		{
			// The caption row is sized to the label's preferred height, so a taller translated
			// font is not clipped.
			tblMain.RowStyles[0].Height = lblCaption.PreferredHeight;

			// Example: with zero padding, a 13-pixel label and a 20-pixel box, Height = 0 + 0 + 13
			// + 20 + 2 = 35; top and bottom padding are each counted twice.
			Height = Padding.Top * 2 + Padding.Bottom * 2 + lblCaption.PreferredHeight + txtNumeric.PreferredHeight + INFLATED_HEIGHT;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The height is fixed before base handlers run, so SizeChanged subscribers see the
			// final height.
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

		private void nudValue_KeyDown(object sender, KeyEventArgs e)
		{
			// Raises the box's key presses as this control's KeyDown, so handlers attached to the
			// field receive them.
			OnKeyDown(e);
		}

        public event NumericValueChanged _OnValueChanged;

		private void nudValue__OnValueChanged(NumericBox _NumericBox, decimal _NewValue)
		{
			// Re-raised with the field, not the inner box, as sender.
			if (_OnValueChanged != null)
				_OnValueChanged(this, _NewValue);
		}

		public bool Evaluate(bool ShowErrorMessage = false)
		{
			bool ReturnValue = true;

			return ReturnValue;
		}

		private void ApplyControlProperties()
		{
			// This tab stop applies only while the box is missing; when it exists, the read-only
			// flag overrides it below.
			TabStop = Enabled;

			if (lblCaption != null)
			{
				lblCaption.Enabled = Enabled;

				// The caption serves both as the lookup name and as the fallback text when no
				// translation is found.
				if (_TranslationEnabled)
					lblCaption.Text = CLocale.GetTextByName(m_LabelText, m_LabelText);
				else
					lblCaption.Text = m_LabelText;

				lblCaption.ForeColor = m_LabelForeColor;
			}

			if (txtNumeric != null)
			{
				txtNumeric.Enabled = Enabled;
				txtNumeric.ReadOnly = m_ReadOnly;

				// The Window color is set only while the field is read-only; clearing the flag
				// leaves the back color as it is.
				if (m_ReadOnly)
					txtNumeric.BackColor = System.Drawing.SystemColors.Window;

				TabStop = !m_ReadOnly;
				txtNumeric.TabStop = !m_ReadOnly;

				txtNumeric.ForeColor = _ValueForeColor;
			}

			if (lblMandatorySymbol != null)
			{
				lblMandatorySymbol.Enabled = Enabled;
				// The asterisk shows only while _Mandatory is set, and it starts hidden in the
				// designer.
				lblMandatorySymbol.Visible = _Mandatory;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on explicit disposal, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlMain = new System.Windows.Forms.Panel();
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
			this.lblMandatorySymbol = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.txtNumeric = new ElteRio.Windows.NumericBox();
			this.pnlMain.SuspendLayout();
			this.tblMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.AutoSize = true;
			this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlMain.Controls.Add(this.tblMain);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(200, 34);
			this.pnlMain.TabIndex = 0;
			// 
			// tblMain
			// 
			this.tblMain.AutoSize = true;
			this.tblMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblMain.ColumnCount = 2;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tblMain.Controls.Add(this.lblMandatorySymbol, 1, 1);
			this.tblMain.Controls.Add(this.lblCaption, 0, 0);
			this.tblMain.Controls.Add(this.txtNumeric, 0, 1);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(0, 0);
			this.tblMain.Margin = new System.Windows.Forms.Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 2;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.Size = new System.Drawing.Size(200, 34);
			this.tblMain.TabIndex = 1;
			// 
			// lblMandatorySymbol
			// 
			this.lblMandatorySymbol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMandatorySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMandatorySymbol.ForeColor = System.Drawing.Color.Red;
			this.lblMandatorySymbol.Location = new System.Drawing.Point(185, 16);
			this.lblMandatorySymbol.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.lblMandatorySymbol.Name = "lblMandatorySymbol";
			this.lblMandatorySymbol.Size = new System.Drawing.Size(12, 15);
			this.lblMandatorySymbol.TabIndex = 2;
			this.lblMandatorySymbol.Text = "*";
			this.lblMandatorySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblMandatorySymbol.Visible = false;
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(43, 13);
			this.lblCaption.TabIndex = 3;
			this.lblCaption.Text = "Caption";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCaption.SizeChanged += new System.EventHandler(this.lblCaption_SizeChanged);
			// 
			// txtNumeric
			// 
			this.txtNumeric._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtNumeric._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.txtNumeric._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNumeric._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNumeric._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.txtNumeric.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNumeric.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtNumeric.Location = new System.Drawing.Point(0, 13);
			this.txtNumeric.Margin = new System.Windows.Forms.Padding(0);
			this.txtNumeric.Name = "nudValue";
			this.txtNumeric.Size = new System.Drawing.Size(185, 20);
			this.txtNumeric.TabIndex = 4;
			this.txtNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumeric._OnValueChanged += new ElteRio.Windows.NumericBox.ValChanged(this.nudValue__OnValueChanged);
			this.txtNumeric.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudValue_KeyDown);
			// 
			// NumericField
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.pnlMain);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "NumericField";
			this.Size = new System.Drawing.Size(200, 34);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Label lblMandatorySymbol;
		private System.Windows.Forms.Label lblCaption;
		/// <summary>
		/// The designer gives this box the name "nudValue", which the nudValue_ event handlers
		/// follow.
		/// </summary>
		private NumericBox txtNumeric;
	}
}
