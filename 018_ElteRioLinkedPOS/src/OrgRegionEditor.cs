using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: OrgRegionEditor
    /// Description: The dialog to add a region of the organization, or to change one: its code,
    /// name and comments.
    /// </summary>
    public class OrgRegionEditor : ThemedForm
    {
        /// <summary>
        /// Set before the dialog is shown; its Action (Add or Update) decides what is saved.
        /// </summary>
        public VMOrgRegions RegionProfile { get { return m_RegionProfile; } set { m_RegionProfile = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMOrgRegions m_RegionProfile;

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldRegionCode;
        private ElteRio.Windows.TextBoxField fldRegionName;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;

        public OrgRegionEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OrgRegionEditor_Load(object sender, EventArgs e)
        {
            if (m_RegionProfile.Action == enAction.Update)
            {
                this.Text = this.lblHeading.Text = CLocale.GetTextByName("MODIFY_REGION", "Modify Region");
                fldRegionCode._Value = m_RegionProfile.RegionCode;
                fldRegionName._Value = m_RegionProfile.RegionName;
                fldComments._Value = m_RegionProfile.Comments;
            }
            else
            {
                this.Text = this.lblHeading.Text = CLocale.GetTextByName("NEW_REGION", "New Region");
            }
        }

        /// <summary>
        /// The dialog closes only when the save succeeds; otherwise the reason is shown and the
        /// dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            m_RegionProfile.RegionCode = fldRegionCode._Value;
            m_RegionProfile.RegionName = fldRegionName._Value;
            m_RegionProfile.Comments = fldComments._Value;

            enReturnCode retVal = CClientContext.Current.LinkedPOS.SaveUpdateRegion(m_RegionProfile);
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
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.fldRegionCode = new ElteRio.Windows.TextBoxField();
            this.fldRegionName = new ElteRio.Windows.TextBoxField();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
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
            this.lblHeading.Text = "NEW_REGION";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.fldComments);
            this.pnlClient.Controls.Add(this.fldRegionName);
            this.pnlClient.Controls.Add(this.fldRegionCode);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.TabIndex = 1;
            // 
            // fldRegionCode
            // 
            this.fldRegionCode._LabelText = "CODE";
            this.fldRegionCode._Mandatory = true;
            this.fldRegionCode._ValueMaxLength = 50;
            this.fldRegionCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldRegionCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRegionCode.Name = "fldRegionCode";
            this.fldRegionCode.Size = new System.Drawing.Size(380, 40);
            this.fldRegionCode.TabIndex = 0;
            // 
            // fldRegionName
            // 
            this.fldRegionName._LabelText = "NAME";
            this.fldRegionName._Mandatory = true;
            this.fldRegionName._ValueMaxLength = 255;
            this.fldRegionName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldRegionName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRegionName.Name = "fldRegionName";
            this.fldRegionName.Size = new System.Drawing.Size(380, 40);
            this.fldRegionName.TabIndex = 1;
            // 
            // fldComments
            // 
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._ValueMaxLength = 1000;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(380, 80);
            this.fldComments.TabIndex = 2;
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
            // OrgRegionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrgRegionEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "REGION";
            this.Load += new System.EventHandler(this.OrgRegionEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
