using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: OrgOfficeEditor
    /// Description: The dialog to add an office of the organization, or to change one: code, name,
    /// type, region, the people in charge and to contact, and its address.
    /// </summary>
    public class OrgOfficeEditor : ThemedForm
    {
        /// <summary>
        /// Set before the dialog is shown; its Action (Create or Update) decides what is saved.
        /// </summary>
        public VMOrgOffices OfficeProfile { get { return m_OfficeProfile; } set { m_OfficeProfile = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMOrgOffices m_OfficeProfile;

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblFields;
        private ElteRio.Windows.TextBoxField fldOfficeCode;
        private ElteRio.Windows.TextBoxField fldOfficeName;
        private ElteRio.Windows.ComboBoxInt32ValueField cboOfficeType;
        private ElteRio.Windows.ComboBoxInt32ValueField cboRegion;
        private ElteRio.Windows.TextBoxField fldInchargeName;
        private ElteRio.Windows.TextBoxField fldContactPersonName;
        private ElteRio.Windows.TextBoxField fldContactPersonPhone;
        private ElteRio.Windows.TextBoxField fldEmail;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.TextBoxField fldFax;
        private ElteRio.Windows.TextBoxField fldPostalAddress;
        private ElteRio.Windows.TextBoxField fldCity;
        private ElteRio.Windows.TextBoxField fldStateOrProvince;
        private ElteRio.Windows.CountryField cboCountry;
        private ElteRio.Windows.TextBoxField fldZipCode;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;

        public OrgOfficeEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OrgOfficeEditor_Load(object sender, EventArgs e)
        {
            AddItems(cboOfficeType, CClientContext.Current.LinkedPOS.Cache.OrgOfficeTypes);
            AddItems(cboRegion, CClientContext.Current.LinkedPOS.Cache.OrgRegions);

            if (m_OfficeProfile.Action == enAction.Update)
            {
                this.Text = this.lblHeading.Text = CLocale.GetTextByName("MODIFY_OFFICE", "Modify Office");
                fldOfficeCode._Value = m_OfficeProfile.OfficeCode;
                fldOfficeName._Value = m_OfficeProfile.OfficeName;
                cboOfficeType._SelectedValue = m_OfficeProfile.OfficeTypeIdFK;
                cboRegion._SelectedValue = m_OfficeProfile.RegionIdFK;
                fldInchargeName._Value = m_OfficeProfile.InchargeName;
                fldContactPersonName._Value = m_OfficeProfile.ContactPersonName;
                fldContactPersonPhone._Value = m_OfficeProfile.ContactPersonPhone;
                fldEmail._Value = m_OfficeProfile.Email;
                fldPhone._Value = m_OfficeProfile.Phone;
                fldFax._Value = m_OfficeProfile.Fax;
                fldPostalAddress._Value = m_OfficeProfile.PostalAddress;
                fldCity._Value = m_OfficeProfile.City;
                fldStateOrProvince._Value = m_OfficeProfile.StateOrProvince;
                cboCountry._SelectedValue = m_OfficeProfile.CountryISOFK;
                fldZipCode._Value = m_OfficeProfile.ZipCode;
                fldComments._Value = m_OfficeProfile.Comments;
            }
            else
            {
                this.Text = this.lblHeading.Text = CLocale.GetTextByName("NEW_OFFICE", "New Office");
            }
        }

        private static void AddItems(ComboBoxInt32ValueField _Combo, List<VMCacheIntItem> _Items)
        {
            foreach (var eachItem in _Items)
            {
                _Combo.AddItem(new CListBoxInt32Item()
                {
                    Text = eachItem.Txt,
                    Value = eachItem.Val,
                    Tag = eachItem
                });
            }
        }

        /// <summary>
        /// The dialog closes only when the save succeeds; otherwise the reason is shown and the
        /// dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The combos start at int.MinValue, so a negative value means nothing was chosen.
            foreach (ComboBoxInt32ValueField combo in new[] { cboOfficeType, cboRegion })
            {
                if (combo._SelectedValue < 0)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), combo._LabelDisplayText));
                    return;
                }
            }

            m_OfficeProfile.OfficeCode = fldOfficeCode._Value;
            m_OfficeProfile.OfficeName = fldOfficeName._Value;
            m_OfficeProfile.OfficeTypeIdFK = cboOfficeType._SelectedValue;
            m_OfficeProfile.RegionIdFK = cboRegion._SelectedValue;
            m_OfficeProfile.InchargeName = fldInchargeName._Value;
            m_OfficeProfile.ContactPersonName = fldContactPersonName._Value;
            m_OfficeProfile.ContactPersonPhone = fldContactPersonPhone._Value;
            m_OfficeProfile.Email = fldEmail._Value;
            m_OfficeProfile.Phone = fldPhone._Value;
            m_OfficeProfile.Fax = fldFax._Value;
            m_OfficeProfile.PostalAddress = fldPostalAddress._Value;
            m_OfficeProfile.City = fldCity._Value;
            m_OfficeProfile.StateOrProvince = fldStateOrProvince._Value;
            m_OfficeProfile.CountryISOFK = cboCountry._SelectedCountryISO;
            m_OfficeProfile.ZipCode = fldZipCode._Value;
            m_OfficeProfile.Comments = fldComments._Value;

            enReturnCode retVal = CClientContext.Current.LinkedPOS.SaveUpdateOffice(m_OfficeProfile);
            if (retVal == enReturnCode.Success)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(CLocale.GetTextByName(retVal.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retVal]));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblFields = new System.Windows.Forms.TableLayoutPanel();
            this.fldOfficeCode = new ElteRio.Windows.TextBoxField();
            this.fldOfficeName = new ElteRio.Windows.TextBoxField();
            this.cboOfficeType = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.cboRegion = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.fldInchargeName = new ElteRio.Windows.TextBoxField();
            this.fldContactPersonName = new ElteRio.Windows.TextBoxField();
            this.fldContactPersonPhone = new ElteRio.Windows.TextBoxField();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.fldFax = new ElteRio.Windows.TextBoxField();
            this.fldPostalAddress = new ElteRio.Windows.TextBoxField();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.fldStateOrProvince = new ElteRio.Windows.TextBoxField();
            this.cboCountry = new ElteRio.Windows.CountryField();
            this.fldZipCode = new ElteRio.Windows.TextBoxField();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblFields.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblFields, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "NEW_OFFICE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblFields: two fields a row, eight rows of 44 and the comments below.
            // 
            this.tblFields.ColumnCount = 2;
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFields.Name = "tblFields";
            this.tblFields.Padding = new System.Windows.Forms.Padding(3);
            this.tblFields.RowCount = 9;
            for (int row = 0; row < 8; row++)
            {
                this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            }
            this.tblFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFields.TabIndex = 1;
            this.fldOfficeCode._LabelText = "CODE";
            this.fldOfficeCode._Mandatory = true;
            this.fldOfficeCode._ValueMaxLength = 50;
            this.fldOfficeCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOfficeCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOfficeCode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldOfficeCode.Name = "fldOfficeCode";
            this.fldOfficeCode.TabIndex = 0;
            this.tblFields.Controls.Add(this.fldOfficeCode, 0, 0);
            this.fldOfficeName._LabelText = "NAME";
            this.fldOfficeName._Mandatory = true;
            this.fldOfficeName._ValueMaxLength = 255;
            this.fldOfficeName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOfficeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOfficeName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldOfficeName.Name = "fldOfficeName";
            this.fldOfficeName.TabIndex = 1;
            this.tblFields.Controls.Add(this.fldOfficeName, 1, 0);
            this.cboOfficeType._LabelText = "OFFICE_TYPE";
            this.cboOfficeType._Mandatory = true;
            this.cboOfficeType._SelectedValue = int.MinValue;
            this.cboOfficeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboOfficeType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cboOfficeType.Name = "cboOfficeType";
            this.cboOfficeType.TabIndex = 2;
            this.tblFields.Controls.Add(this.cboOfficeType, 0, 1);
            this.cboRegion._LabelText = "REGION";
            this.cboRegion._Mandatory = true;
            this.cboRegion._SelectedValue = int.MinValue;
            this.cboRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboRegion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cboRegion.Name = "cboRegion";
            this.cboRegion.TabIndex = 3;
            this.tblFields.Controls.Add(this.cboRegion, 1, 1);
            this.fldInchargeName._LabelText = "INCHARGE_NAME";
            this.fldInchargeName._Mandatory = true;
            this.fldInchargeName._ValueMaxLength = 255;
            this.fldInchargeName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldInchargeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldInchargeName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldInchargeName.Name = "fldInchargeName";
            this.fldInchargeName.TabIndex = 4;
            this.tblFields.Controls.Add(this.fldInchargeName, 0, 2);
            this.fldContactPersonName._LabelText = "CONTACT_PERSON_NAME";
            this.fldContactPersonName._Mandatory = true;
            this.fldContactPersonName._ValueMaxLength = 255;
            this.fldContactPersonName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldContactPersonName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldContactPersonName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldContactPersonName.Name = "fldContactPersonName";
            this.fldContactPersonName.TabIndex = 5;
            this.tblFields.Controls.Add(this.fldContactPersonName, 1, 2);
            this.fldContactPersonPhone._LabelText = "CONTACT_PERSON_PHONE";
            this.fldContactPersonPhone._Mandatory = true;
            this.fldContactPersonPhone._ValueMaxLength = 50;
            this.fldContactPersonPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldContactPersonPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldContactPersonPhone.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldContactPersonPhone.Name = "fldContactPersonPhone";
            this.fldContactPersonPhone.TabIndex = 6;
            this.tblFields.Controls.Add(this.fldContactPersonPhone, 0, 3);
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._Mandatory = true;
            this.fldEmail._ValueMaxLength = 255;
            this.fldEmail._ValueType = ElteRio.Windows.enTextBoxContentType.Email;
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldEmail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.TabIndex = 7;
            this.tblFields.Controls.Add(this.fldEmail, 1, 3);
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._ValueMaxLength = 50;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPhone.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.TabIndex = 8;
            this.tblFields.Controls.Add(this.fldPhone, 0, 4);
            this.fldFax._LabelText = "FAX";
            this.fldFax._ValueMaxLength = 50;
            this.fldFax._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldFax.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldFax.Name = "fldFax";
            this.fldFax.TabIndex = 9;
            this.tblFields.Controls.Add(this.fldFax, 1, 4);
            this.fldPostalAddress._LabelText = "POSTAL_ADDRESS";
            this.fldPostalAddress._ValueMaxLength = 500;
            this.fldPostalAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPostalAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPostalAddress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldPostalAddress.Name = "fldPostalAddress";
            this.fldPostalAddress.TabIndex = 10;
            this.tblFields.Controls.Add(this.fldPostalAddress, 0, 5);
            this.tblFields.SetColumnSpan(this.fldPostalAddress, 2);
            this.fldCity._LabelText = "CITY";
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCity.Name = "fldCity";
            this.fldCity.TabIndex = 11;
            this.tblFields.Controls.Add(this.fldCity, 0, 6);
            this.fldStateOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStateOrProvince._ValueMaxLength = 100;
            this.fldStateOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStateOrProvince.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldStateOrProvince.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldStateOrProvince.Name = "fldStateOrProvince";
            this.fldStateOrProvince.TabIndex = 12;
            this.tblFields.Controls.Add(this.fldStateOrProvince, 1, 6);
            this.cboCountry._LabelText = "COUNTRY";
            this.cboCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCountry.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.TabIndex = 13;
            this.tblFields.Controls.Add(this.cboCountry, 0, 7);
            this.fldZipCode._LabelText = "ZIP_CODE";
            this.fldZipCode._ValueMaxLength = 20;
            this.fldZipCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldZipCode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldZipCode.Name = "fldZipCode";
            this.fldZipCode.TabIndex = 14;
            this.tblFields.Controls.Add(this.fldZipCode, 1, 7);
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._ValueMaxLength = 1000;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldComments.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldComments.Name = "fldComments";
            this.fldComments.TabIndex = 15;
            this.tblFields.Controls.Add(this.fldComments, 0, 8);
            this.tblFields.SetColumnSpan(this.fldComments, 2);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.TabIndex = 2;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OrgOfficeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrgOfficeEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OFFICE";
            this.Load += new System.EventHandler(this.OrgOfficeEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.tblFields.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
