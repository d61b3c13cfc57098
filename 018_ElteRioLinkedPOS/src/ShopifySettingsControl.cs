/*
 * A settings panel that edits four connection values (admin URL, version path, key and password)
 * for an add-on integration record. The public constructor turns the record's stored settings
 * string into a CShopifySettings through CShopify, or starts with empty settings if that yields
 * null or throws. On Load the fields are filled from those settings and change handlers are
 * attached. After that, each edit copies all four fields back into the shared settings object and
 * writes a freshly serialized string into the record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using static ElteRio.LinkedPOS.CShopify;

namespace ElteRio.LinkedPOS
{
    public class ShopifySettingsControl : System.Windows.Forms.UserControl
    {
        private VMAddOnsAndIntegrations m_ShopifyIntegration;
        public VMAddOnsAndIntegrations _ShopifyIntegration { get => m_ShopifyIntegration; set => m_ShopifyIntegration = value; }

        CShopifySettings m_Settings;
        public CShopifySettings Settings { get => m_Settings; set => m_Settings = value; }
        CShopify m_Shopify = new CShopify();
        public CShopify _Shopify { get => m_Shopify; }

        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.TextBoxField fldAdminAPIUrl;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.TextBoxField fldAdminAPIKey;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldAdminAPIPassword;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldAdminAPIVersion;

        /// <summary>
        /// Builds only the child controls; the public constructor chains here so the fields exist
        /// before any settings are loaded.
        /// </summary>
        protected ShopifySettingsControl()
        {
            InitializeComponent();
        }
        public ShopifySettingsControl(VMAddOnsAndIntegrations _ShopifyIntegration) : this()
        {
            m_ShopifyIntegration = _ShopifyIntegration;
            // Any exception while reading or deserializing the stored string is swallowed, and the
            // control starts from default settings.
            try
            {
                IIntegrationSettings AddOnSettings = m_Shopify.DeserializeSettings(m_ShopifyIntegration.AddOnsAndIntegrationSettings);

                if (AddOnSettings != null)
                {
                    // The same instance is assigned to both m_Shopify.Settings and m_Settings, so
                    // edits through m_Settings are what SerializeSettings later writes out.
                    m_Shopify.Settings = m_Settings = AddOnSettings as CShopifySettings; 
                }
                else
                {
                    m_Shopify.Settings = m_Settings = new CShopifySettings();
                }
            }
            catch
            {
                m_Shopify.Settings = m_Settings = new CShopifySettings();
            }

        }

        private void ShopifySettingsControl_Load(object sender, EventArgs e)
        {
            // InitializeComponent already subscribes this handler; removing it here keeps the
            // loading of values from calling UpdateSettings, and keeps it from being subscribed
            // twice once it is re-added below.
            fldAdminAPIVersion._OnValueChanged -= fldAdminAPIVersion__OnValueChanged;
            
            if (m_Settings != null)
            {
                fldAdminAPIUrl._Value = m_Settings.AdminAPIUrl;
                fldAdminAPIVersion._Value = m_Settings.AdminAPIVersion;
                fldAdminAPIKey._Value = m_Settings.AdminAPIKey;
                fldAdminAPIPassword._Value = m_Settings.AdminAPIPwd;
            }

            // Handlers are attached only after the fields hold the loaded values.
            fldAdminAPIUrl._OnValueChanged += fldAdminAPIUrl__OnValueChanged;
            fldAdminAPIVersion._OnValueChanged += fldAdminAPIVersion__OnValueChanged;
            fldAdminAPIKey._OnValueChanged += fldAdminAPIKey__OnValueChanged;
            fldAdminAPIPassword._OnValueChanged += fldAdminAPIPassword__OnValueChanged;
        }

        private void fldAdminAPIUrl__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldAdminAPIVersion__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldAdminAPIKey__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        private void fldAdminAPIPassword__OnValueChanged(object _Field, string _NewValue)
        {
            UpdateSettings();
        }

        /// <summary>
        /// Copies all four fields whichever one changed, then re-serializes the whole settings
        /// object into the integration record. It needs m_Settings and m_ShopifyIntegration set,
        /// which only the public constructor does.
        /// </summary>
        private void UpdateSettings()
        {
            m_Settings.AdminAPIUrl = fldAdminAPIUrl._Value;
            m_Settings.AdminAPIVersion = fldAdminAPIVersion._Value;
            m_Settings.AdminAPIKey = fldAdminAPIKey._Value;
            m_Settings.AdminAPIPwd = fldAdminAPIPassword._Value;
            m_Shopify.Settings = m_Settings;

            m_ShopifyIntegration.AddOnsAndIntegrationSettings = m_Shopify.SerializeSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All fields dock to the top, and docked controls are laid out in reverse order of being
        /// added. So the URL field shows first, then the version, key and password fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldAdminAPIUrl = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldAdminAPIKey = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldAdminAPIPassword = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldAdminAPIVersion = new ElteRio.Windows.TextBoxField();
            this.SuspendLayout();
            // 
            // fldAdminAPIUrl
            // 
            this.fldAdminAPIUrl._AllowedCahracters = "";
            this.fldAdminAPIUrl._BorderBottom = false;
            this.fldAdminAPIUrl._LabelText = "ADMIN_API_URL";
            this.fldAdminAPIUrl._Mandatory = false;
            this.fldAdminAPIUrl._NotAllowedCahracters = "";
            this.fldAdminAPIUrl._ReadOnly = false;
            this.fldAdminAPIUrl._Value = "";
            this.fldAdminAPIUrl._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAdminAPIUrl._ValueMaxLength = 4000;
            this.fldAdminAPIUrl._ValueMinLength = 0;
            this.fldAdminAPIUrl._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAdminAPIUrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAdminAPIUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAdminAPIUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAdminAPIUrl.IsInputTranslateable = true;
            this.fldAdminAPIUrl.Location = new System.Drawing.Point(0, 0);
            this.fldAdminAPIUrl.Margin = new System.Windows.Forms.Padding(0);
            this.fldAdminAPIUrl.Name = "fldAdminAPIUrl";
            this.fldAdminAPIUrl.Size = new System.Drawing.Size(450, 44);
            this.fldAdminAPIUrl.TabIndex = 0;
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
            // fldAdminAPIKey
            // 
            this.fldAdminAPIKey._AllowedCahracters = "";
            this.fldAdminAPIKey._BorderBottom = false;
            this.fldAdminAPIKey._LabelText = "ADMIN_API_KEY";
            this.fldAdminAPIKey._Mandatory = false;
            this.fldAdminAPIKey._NotAllowedCahracters = "";
            this.fldAdminAPIKey._ReadOnly = false;
            this.fldAdminAPIKey._Value = "";
            this.fldAdminAPIKey._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAdminAPIKey._ValueMaxLength = 100;
            this.fldAdminAPIKey._ValueMinLength = 0;
            this.fldAdminAPIKey._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAdminAPIKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAdminAPIKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAdminAPIKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAdminAPIKey.IsInputTranslateable = true;
            this.fldAdminAPIKey.Location = new System.Drawing.Point(0, 94);
            this.fldAdminAPIKey.Margin = new System.Windows.Forms.Padding(0);
            this.fldAdminAPIKey.Name = "fldAdminAPIKey";
            this.fldAdminAPIKey.Size = new System.Drawing.Size(450, 44);
            this.fldAdminAPIKey.TabIndex = 2;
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
            // fldAdminAPIPassword
            // 
            this.fldAdminAPIPassword._AllowedCahracters = "";
            this.fldAdminAPIPassword._BorderBottom = false;
            this.fldAdminAPIPassword._LabelText = "ADMIN_API_PASSWORD";
            this.fldAdminAPIPassword._Mandatory = false;
            this.fldAdminAPIPassword._NotAllowedCahracters = "";
            this.fldAdminAPIPassword._ReadOnly = false;
            this.fldAdminAPIPassword._Value = "";
            this.fldAdminAPIPassword._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAdminAPIPassword._ValueMaxLength = 100;
            this.fldAdminAPIPassword._ValueMinLength = 0;
            this.fldAdminAPIPassword._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAdminAPIPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAdminAPIPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAdminAPIPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAdminAPIPassword.IsInputTranslateable = true;
            this.fldAdminAPIPassword.Location = new System.Drawing.Point(0, 141);
            this.fldAdminAPIPassword.Margin = new System.Windows.Forms.Padding(0);
            this.fldAdminAPIPassword.Name = "fldAdminAPIPassword";
            this.fldAdminAPIPassword.Size = new System.Drawing.Size(450, 44);
            this.fldAdminAPIPassword.TabIndex = 4;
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
            // fldAdminAPIVersion
            // 
            this.fldAdminAPIVersion._AllowedCahracters = "";
            this.fldAdminAPIVersion._BorderBottom = false;
            this.fldAdminAPIVersion._LabelText = "ADMIN_API_VERSION";
            this.fldAdminAPIVersion._Mandatory = false;
            this.fldAdminAPIVersion._NotAllowedCahracters = "";
            this.fldAdminAPIVersion._ReadOnly = false;
            this.fldAdminAPIVersion._Value = "/admin/api/2022-01/";
            this.fldAdminAPIVersion._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAdminAPIVersion._ValueMaxLength = 100;
            this.fldAdminAPIVersion._ValueMinLength = 0;
            this.fldAdminAPIVersion._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAdminAPIVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAdminAPIVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAdminAPIVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAdminAPIVersion.IsInputTranslateable = true;
            this.fldAdminAPIVersion.Location = new System.Drawing.Point(0, 47);
            this.fldAdminAPIVersion.Margin = new System.Windows.Forms.Padding(0);
            this.fldAdminAPIVersion.Name = "fldAdminAPIVersion";
            this.fldAdminAPIVersion.Size = new System.Drawing.Size(450, 44);
            this.fldAdminAPIVersion.TabIndex = 6;
            this.fldAdminAPIVersion._OnValueChanged += new ElteRio.Windows.ValueChanged(this.fldAdminAPIVersion__OnValueChanged);
            // 
            // ShopifySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fldAdminAPIPassword);
            this.Controls.Add(this.separator3);
            this.Controls.Add(this.fldAdminAPIKey);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.fldAdminAPIVersion);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.fldAdminAPIUrl);
            this.Name = "ShopifySettingsControl";
            this.Size = new System.Drawing.Size(450, 256);
            this.Load += new System.EventHandler(this.ShopifySettingsControl_Load);
            this.ResumeLayout(false);
        }
    }
}
