/*
 * A WinForms panel that edits three values of a CPRALSettings object (end point, POS id and code)
 * and stores them, serialized by a CPRAL instance, in the integration record's
 * AddOnsAndIntegrationSettings. The public constructor deserializes the stored settings first. The
 * Load handler then copies them into the fields and only afterwards subscribes to change events,
 * so filling the fields does not trigger a write. Every edit copies all three fields back and
 * reserializes the whole object.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using CPRAL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class PRALSettingsControl : UserControl
    {
        VMAddOnsAndIntegrations m_PRALIntegration;
        CPRAL.CPRALSettings m_Settings;

        private IContainer components = null;
        private TextBoxField fldEndPoint;
        private Separator separator1;
        private TextBoxField fldPOSID;
        private Separator separator2;
        private TextBoxField fldCODE;

        public CPRAL.CPRAL _PRAL { get => m_PRAL; }
        public VMAddOnsAndIntegrations _PRALIntegration { get => m_PRALIntegration; set => m_PRALIntegration = value; }

        CPRAL.CPRAL m_PRAL = new CPRAL.CPRAL();

        public CPRALSettings Settings { get => m_Settings; set => m_Settings = value; }

        /// <summary>
        /// Builds the controls only, so m_Settings stays null until an edit creates it.
        /// </summary>
        protected PRALSettingsControl()
        {
            InitializeComponent();
        }

        public PRALSettingsControl(VMAddOnsAndIntegrations _PRALIntegration) : this()
        {
            m_PRALIntegration = _PRALIntegration;
            try
            {
                IIntegrationSettings _Sett = m_PRAL.DeserializeSettings(m_PRALIntegration.AddOnsAndIntegrationSettings);

                // A null result, or an object that is not a CPRALSettings, leaves m_Settings null,
                // so Load shows empty fields.
                if (_Sett != null) m_PRAL.Settings = m_Settings = _Sett as CPRALSettings;
            }
            catch
            {
                // Any deserialization failure falls back to default settings.
                m_PRAL.Settings = m_Settings = new CPRALSettings();
            }
            
        }

        private void PRALSettingsControl_Load(object sender, EventArgs e)
        {
            if (m_Settings != null)
            {
                fldEndPoint._Value = m_Settings.EndPoint;
                fldPOSID._Value = m_Settings.POSID.ToString();
                fldCODE._Value = m_Settings.CODE;

            }

            fldEndPoint._OnValueChanged += fldEndPoint__OnValueChanged;
            fldPOSID._OnValueChanged += fldPOSID__OnValueChanged;
            fldCODE._OnValueChanged += fldCODE__OnValueChanged;
        }

        private void fldEndPoint__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldPOSID__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldCODE__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void UpdateSettings()
        {
            if (m_Settings == null) m_Settings = new CPRALSettings();
            m_Settings.EndPoint = fldEndPoint._Value;
            // -1 is passed as the fallback for text that does not convert.
            m_Settings.POSID = CTypeHelper.ToInt64(fldPOSID._Value, -1).Value;
            m_Settings.CODE = fldCODE._Value;

            m_PRAL.Settings = m_Settings;
            // Needs the integration object, set by the public constructor or the property, before
            // any edit fires.
            m_PRALIntegration.AddOnsAndIntegrationSettings = m_PRAL.SerializeSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldEndPoint = new TextBoxField();
            this.separator1 = new Separator();
            this.fldPOSID = new TextBoxField();
            this.separator2 = new Separator();
            this.fldCODE = new TextBoxField();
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
            this.fldEndPoint._ValueForeColor = SystemColors.ControlText;
            this.fldEndPoint._ValueMaxLength = 100;
            this.fldEndPoint._ValueMinLength = 0;
            this.fldEndPoint._ValueType = enTextBoxContentType.Text;
            this.fldEndPoint.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldEndPoint.Dock = DockStyle.Top;
            this.fldEndPoint.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldEndPoint.IsInputTranslateable = true;
            this.fldEndPoint.Location = new Point(0, 0);
            this.fldEndPoint.Margin = new Padding(0);
            this.fldEndPoint.Name = "fldEndPoint";
            this.fldEndPoint.Size = new Size(450, 44);
            this.fldEndPoint.TabIndex = 0;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(0, 44);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(1, 0, 1, 0);
            this.separator1.Size = new Size(450, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldPOSID
            // 
            this.fldPOSID._AllowedCahracters = "";
            this.fldPOSID._BorderBottom = false;
            this.fldPOSID._LabelText = "POS_ID";
            this.fldPOSID._Mandatory = false;
            this.fldPOSID._NotAllowedCahracters = "";
            this.fldPOSID._ReadOnly = false;
            this.fldPOSID._Value = "";
            this.fldPOSID._ValueForeColor = SystemColors.ControlText;
            this.fldPOSID._ValueMaxLength = 100;
            this.fldPOSID._ValueMinLength = 0;
            this.fldPOSID._ValueType = enTextBoxContentType.Text;
            this.fldPOSID.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPOSID.Dock = DockStyle.Top;
            this.fldPOSID.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldPOSID.IsInputTranslateable = true;
            this.fldPOSID.Location = new Point(0, 47);
            this.fldPOSID.Margin = new Padding(0);
            this.fldPOSID.Name = "fldPOSID";
            this.fldPOSID.Size = new Size(450, 44);
            this.fldPOSID.TabIndex = 2;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new Point(0, 91);
            this.separator2.Margin = new Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new Padding(1, 0, 1, 0);
            this.separator2.Size = new Size(450, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldCODE
            // 
            this.fldCODE._AllowedCahracters = "";
            this.fldCODE._BorderBottom = false;
            this.fldCODE._LabelText = "CODE";
            this.fldCODE._Mandatory = false;
            this.fldCODE._NotAllowedCahracters = "";
            this.fldCODE._ReadOnly = false;
            this.fldCODE._Value = "";
            this.fldCODE._ValueForeColor = SystemColors.ControlText;
            this.fldCODE._ValueMaxLength = 100;
            this.fldCODE._ValueMinLength = 0;
            this.fldCODE._ValueType = enTextBoxContentType.Text;
            this.fldCODE.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldCODE.Dock = DockStyle.Top;
            this.fldCODE.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldCODE.IsInputTranslateable = true;
            this.fldCODE.Location = new Point(0, 94);
            this.fldCODE.Margin = new Padding(0);
            this.fldCODE.Name = "fldCODE";
            this.fldCODE.Size = new Size(450, 44);
            this.fldCODE.TabIndex = 4;
            // 
            // PRALSettingsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.fldCODE);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.fldPOSID);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.fldEndPoint);
            this.Name = "PRALSettingsControl";
            this.Size = new Size(450, 173);
            this.Load += new EventHandler(this.PRALSettingsControl_Load);
            this.ResumeLayout(false);
        }
    }
}
