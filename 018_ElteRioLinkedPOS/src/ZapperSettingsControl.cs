/*
 * A WinForms control that edits the settings for one integration record. The public constructor
 * deserializes the record's stored settings string through a CZapper instance, and falls back to
 * empty settings when that throws, returns null or yields another type. On Load the five text
 * fields are filled from the settings, and only then are their change handlers attached. From then
 * on, every edit copies all fields into the settings object and serializes it back into the
 * record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Devices;

using ElteRio.Windows;

using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS {
  public class ZapperSettingsControl : UserControl {
    /// <summary>
    /// Protected, so outside code has to use the constructor that takes an integration record; this
    /// one only builds the child controls.
    /// </summary>
    protected ZapperSettingsControl() {
      InitializeComponent();
    }

    public ZapperSettingsControl(VMAddOnsAndIntegrations _ZapperIntegration) : this() {
      this._ZapperIntegration = _ZapperIntegration;

      try {
        var _Settings = m_Zapper.DeserializeSettings(this._ZapperIntegration.AddOnsAndIntegrationSettings);

        if (_Settings != null) {
          // The as-cast gives null when the deserialized object is not a CZapperSettings, in
          // which case empty settings are used below.
          m_Zapper.Settings = m_Settings = (object)_Settings as CZapper.CZapperSettings;
        }
      } catch {
        m_Zapper.Settings = m_Settings = new CZapper.CZapperSettings();
      }

      // Covers a null result and a failed as-cast, so m_Settings is never null after construction,
      // which UpdateSettings relies on.
      if (m_Settings == null) {
        m_Zapper.Settings = m_Settings = new CZapper.CZapperSettings();
      }
    }

    public CZapper _Zapper {
      get { return m_Zapper; }
    }

    public VMAddOnsAndIntegrations _ZapperIntegration {
      get { return m_ZapperIntegration; }
      set { m_ZapperIntegration = value; }
    }

    public CZapper.CZapperSettings Settings {
      get { return m_Settings; }
      set { m_Settings = value; }
    }

    VMAddOnsAndIntegrations m_ZapperIntegration = null;
    /// <summary>
    /// UpdateSettings reassigns this instance's Settings before each serialization.
    /// </summary>
    CZapper m_Zapper = new CZapper();
    CZapper.CZapperSettings m_Settings = null;

    void ZapperSettingsControl_Load(object sender, EventArgs e) {
      if (m_Settings != null) {
        fldEndPoint._Value = m_Settings.EndPoint;
        fldMerchantId._Value = m_Settings.MerchantId;
        fldMerchantAPIKey._Value = m_Settings.MerchantAPIKey;
        fldSalesTerminalId._Value = m_Settings.SalesTerminalId;
        fldCurrencyCode._Value = m_Settings.CurrencyCode;
      }

      // The handlers are attached after the fields are filled, so filling them cannot run
      // UpdateSettings and rewrite the record's string.
      fldEndPoint._OnValueChanged += fldEndPoint__OnValueChanged;
      fldMerchantId._OnValueChanged += fldMerchantId__OnValueChanged;
      fldMerchantAPIKey._OnValueChanged += fldMerchantAPIKey__OnValueChanged;
      fldSalesTerminalId._OnValueChanged += fldSalesTerminalId__OnValueChanged;
      fldCurrencyCode._OnValueChanged += fldCurrencyCode__OnValueChanged;
    }

    void fldEndPoint__OnValueChanged(object _Field, string _NewValue) {
      UpdateSettings();
    }

    void fldMerchantId__OnValueChanged(object _Field, string _NewValue) {
      UpdateSettings();
    }

    void fldMerchantAPIKey__OnValueChanged(object _Field, string _NewValue) {
      UpdateSettings();
    }

    void fldSalesTerminalId__OnValueChanged(object _Field, string _NewValue) {
      UpdateSettings();
    }

    void fldCurrencyCode__OnValueChanged(object _Field, string _NewValue) {
      UpdateSettings();
    }

    /// <summary>
    /// Copies every field, not just the one that changed, then overwrites the record's settings
    /// string; it needs m_Settings and m_ZapperIntegration to be set.
    /// </summary>
    void UpdateSettings() {
      m_Settings.EndPoint = fldEndPoint._Value;
      m_Settings.MerchantId = fldMerchantId._Value;
      m_Settings.MerchantAPIKey = fldMerchantAPIKey._Value;
      m_Settings.SalesTerminalId = fldSalesTerminalId._Value;
      m_Settings.CurrencyCode = fldCurrencyCode._Value;

      // Reassigning here means SerializeSettings sees the current object even if the Settings
      // property replaced m_Settings.
      m_Zapper.Settings = m_Settings;
      m_ZapperIntegration.AddOnsAndIntegrationSettings = m_Zapper.SerializeSettings();
    }

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // Child components are released only on an explicit dispose, not from a finalizer.
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.fldEndPoint = new ElteRio.Windows.TextBoxField();
      this.separator1 = new ElteRio.Windows.Separator();
      this.fldMerchantId = new ElteRio.Windows.TextBoxField();
      this.separator2 = new ElteRio.Windows.Separator();
      this.fldMerchantAPIKey = new ElteRio.Windows.TextBoxField();
      this.separator3 = new ElteRio.Windows.Separator();
      this.fldSalesTerminalId = new ElteRio.Windows.TextBoxField();
      this.separator4 = new ElteRio.Windows.Separator();
      this.fldCurrencyCode = new ElteRio.Windows.TextBoxField();
      this.SuspendLayout();
      // 
      // fldEndPoint
      // 
      this.fldEndPoint._AllowedCahracters = "";
      this.fldEndPoint._BorderBottom = false;
      this.fldEndPoint._LabelText = "END_POINT";
      this.fldEndPoint._Mandatory = false;
      this.fldEndPoint._NotAllowedCahracters = "";
      this.fldEndPoint._ReadOnly = false;
      this.fldEndPoint._Value = "";
      this.fldEndPoint._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldEndPoint._ValueMaxLength = 100;
      this.fldEndPoint._ValueMinLength = 0;
      this.fldEndPoint._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldEndPoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldEndPoint.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldEndPoint.IsInputTranslateable = true;
      this.fldEndPoint.Location = new System.Drawing.Point(0, 0);
      this.fldEndPoint.Margin = new System.Windows.Forms.Padding(0);
      this.fldEndPoint.Name = "fldEndPoint";
      this.fldEndPoint.Size = new System.Drawing.Size(450, 44);
      this.fldEndPoint.TabIndex = 0;
      // 
      // separator1
      // 
      this.separator1._BorderStyle3D = true;
      this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator1._SeparatorHeight = 3;
      this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator1.Enabled = false;
      this.separator1.Location = new System.Drawing.Point(0, 44);
      this.separator1.Margin = new System.Windows.Forms.Padding(0);
      this.separator1.Name = "separator1";
      this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.separator1.Size = new System.Drawing.Size(450, 3);
      this.separator1.TabIndex = 1;
      this.separator1.TabStop = false;
      // 
      // fldMerchantId
      // 
      this.fldMerchantId._AllowedCahracters = "";
      this.fldMerchantId._BorderBottom = false;
      this.fldMerchantId._LabelText = "MERCHANT_ID";
      this.fldMerchantId._Mandatory = false;
      this.fldMerchantId._NotAllowedCahracters = "";
      this.fldMerchantId._ReadOnly = false;
      this.fldMerchantId._Value = "";
      this.fldMerchantId._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldMerchantId._ValueMaxLength = 100;
      this.fldMerchantId._ValueMinLength = 0;
      this.fldMerchantId._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldMerchantId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldMerchantId.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldMerchantId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldMerchantId.IsInputTranslateable = true;
      this.fldMerchantId.Location = new System.Drawing.Point(0, 47);
      this.fldMerchantId.Margin = new System.Windows.Forms.Padding(0);
      this.fldMerchantId.Name = "fldMerchantId";
      this.fldMerchantId.Size = new System.Drawing.Size(450, 44);
      this.fldMerchantId.TabIndex = 2;
      // 
      // separator2
      // 
      this.separator2._BorderStyle3D = true;
      this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator2._SeparatorHeight = 3;
      this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator2.Enabled = false;
      this.separator2.Location = new System.Drawing.Point(0, 91);
      this.separator2.Margin = new System.Windows.Forms.Padding(0);
      this.separator2.Name = "separator2";
      this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.separator2.Size = new System.Drawing.Size(450, 3);
      this.separator2.TabIndex = 3;
      this.separator2.TabStop = false;
      // 
      // fldMerchantAPIKey
      // 
      this.fldMerchantAPIKey._AllowedCahracters = "";
      this.fldMerchantAPIKey._BorderBottom = false;
      this.fldMerchantAPIKey._LabelText = "MERCHANT_API_KEY";
      this.fldMerchantAPIKey._Mandatory = false;
      this.fldMerchantAPIKey._NotAllowedCahracters = "";
      this.fldMerchantAPIKey._ReadOnly = false;
      this.fldMerchantAPIKey._Value = "";
      this.fldMerchantAPIKey._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldMerchantAPIKey._ValueMaxLength = 100;
      this.fldMerchantAPIKey._ValueMinLength = 0;
      this.fldMerchantAPIKey._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldMerchantAPIKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldMerchantAPIKey.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldMerchantAPIKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldMerchantAPIKey.IsInputTranslateable = true;
      this.fldMerchantAPIKey.Location = new System.Drawing.Point(0, 94);
      this.fldMerchantAPIKey.Margin = new System.Windows.Forms.Padding(0);
      this.fldMerchantAPIKey.Name = "fldMerchantAPIKey";
      this.fldMerchantAPIKey.Size = new System.Drawing.Size(450, 44);
      this.fldMerchantAPIKey.TabIndex = 4;
      // 
      // separator3
      // 
      this.separator3._BorderStyle3D = true;
      this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator3._SeparatorHeight = 3;
      this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator3.Enabled = false;
      this.separator3.Location = new System.Drawing.Point(0, 138);
      this.separator3.Margin = new System.Windows.Forms.Padding(0);
      this.separator3.Name = "separator3";
      this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.separator3.Size = new System.Drawing.Size(450, 3);
      this.separator3.TabIndex = 5;
      this.separator3.TabStop = false;
      // 
      // fldSalesTerminalId
      // 
      this.fldSalesTerminalId._AllowedCahracters = "";
      this.fldSalesTerminalId._BorderBottom = false;
      this.fldSalesTerminalId._LabelText = "SALES_TERMINAL_ID";
      this.fldSalesTerminalId._Mandatory = false;
      this.fldSalesTerminalId._NotAllowedCahracters = "";
      this.fldSalesTerminalId._ReadOnly = false;
      this.fldSalesTerminalId._Value = "";
      this.fldSalesTerminalId._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldSalesTerminalId._ValueMaxLength = 100;
      this.fldSalesTerminalId._ValueMinLength = 0;
      this.fldSalesTerminalId._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldSalesTerminalId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldSalesTerminalId.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldSalesTerminalId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldSalesTerminalId.IsInputTranslateable = true;
      this.fldSalesTerminalId.Location = new System.Drawing.Point(0, 141);
      this.fldSalesTerminalId.Margin = new System.Windows.Forms.Padding(0);
      this.fldSalesTerminalId.Name = "fldSalesTerminalId";
      this.fldSalesTerminalId.Size = new System.Drawing.Size(450, 44);
      this.fldSalesTerminalId.TabIndex = 6;
      // 
      // separator4
      // 
      this.separator4._BorderStyle3D = true;
      this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator4._SeparatorHeight = 3;
      this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator4.Enabled = false;
      this.separator4.Location = new System.Drawing.Point(0, 185);
      this.separator4.Margin = new System.Windows.Forms.Padding(0);
      this.separator4.Name = "separator4";
      this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.separator4.Size = new System.Drawing.Size(450, 3);
      this.separator4.TabIndex = 7;
      this.separator4.TabStop = false;
      // 
      // fldCurrencyCode
      // 
      this.fldCurrencyCode._AllowedCahracters = "";
      this.fldCurrencyCode._BorderBottom = false;
      this.fldCurrencyCode._LabelText = "CURRENCY_CODE";
      this.fldCurrencyCode._Mandatory = false;
      this.fldCurrencyCode._NotAllowedCahracters = "";
      this.fldCurrencyCode._ReadOnly = false;
      this.fldCurrencyCode._Value = "";
      this.fldCurrencyCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldCurrencyCode._ValueMaxLength = 100;
      this.fldCurrencyCode._ValueMinLength = 0;
      this.fldCurrencyCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldCurrencyCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldCurrencyCode.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldCurrencyCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldCurrencyCode.IsInputTranslateable = true;
      this.fldCurrencyCode.Location = new System.Drawing.Point(0, 188);
      this.fldCurrencyCode.Margin = new System.Windows.Forms.Padding(0);
      this.fldCurrencyCode.Name = "fldCurrencyCode";
      this.fldCurrencyCode.Size = new System.Drawing.Size(450, 44);
      this.fldCurrencyCode.TabIndex = 8;
      // 
      // ZapperSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.fldCurrencyCode);
      this.Controls.Add(this.separator4);
      this.Controls.Add(this.fldSalesTerminalId);
      this.Controls.Add(this.separator3);
      this.Controls.Add(this.fldMerchantAPIKey);
      this.Controls.Add(this.separator2);
      this.Controls.Add(this.fldMerchantId);
      this.Controls.Add(this.separator1);
      this.Controls.Add(this.fldEndPoint);
      this.Name = "ZapperSettingsControl";
      this.Size = new System.Drawing.Size(450, 256);
      this.Load += new System.EventHandler(this.ZapperSettingsControl_Load);
      this.ResumeLayout(false);

    }

    #endregion
    /// <summary>
    /// Each TextBoxField is tied to one settings property by both the Load handler and
    /// UpdateSettings.
    /// </summary>
    private TextBoxField fldEndPoint;
    private Separator separator1;
    private TextBoxField fldMerchantId;
    private Separator separator2;
    private TextBoxField fldMerchantAPIKey;
    private Separator separator3;
    private TextBoxField fldSalesTerminalId;
    private Separator separator4;
    private TextBoxField fldCurrencyCode;
  }
}
