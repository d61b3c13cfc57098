using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Name: UserRoleEditor
    /// Description: The dialog to add a user role, or to change one: its name and the permissions it
    /// grants, listed by group.
    /// </summary>
    public class UserRoleEditor : ThemedForm
    {
        /// <summary>
        /// Set before the dialog is shown; its Action (Add or Edit) decides what is saved.
        /// </summary>
        public VMUserRoles UserRole { get { return m_UserRole; } set { m_UserRole = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMUserRoles m_UserRole;

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldRoleName;
        private System.Windows.Forms.CheckedListBox lbPermissions;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;

        public UserRoleEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Every permission is listed, by group then name; the ones the role grants are checked.
        /// </summary>
        private void UserRoleEditor_Load(object sender, EventArgs e)
        {
            bool isEdit = m_UserRole.Action == enAction.Edit;
            this.Text = this.lblHeading.Text = isEdit ? CLocale.GetTextByName("MODIFY_USER_ROLE", "Modify User Role") : CLocale.GetTextByName("NEW_USER_ROLE", "New User Role");
            if (isEdit)
            {
                fldRoleName._Value = m_UserRole.RoleName;
            }

            List<VMUserPermissions> permissions = new List<VMUserPermissions>();
            CClientContext.Current.LinkedPOS.GetPermissions(ref permissions);
            foreach (VMUserPermissions permission in (permissions ?? new List<VMUserPermissions>()).OrderBy(p => p.PermissionGroupName).ThenBy(p => p.PermissionName))
            {
                lbPermissions.Items.Add(new CListBoxInt32Item
                {
                    Text = string.IsNullOrWhiteSpace(permission.PermissionGroupName) ? permission.PermissionName : permission.PermissionGroupName + " - " + permission.PermissionName,
                    Value = permission.PermissionIdPK,
                    Tag = permission
                });
                if (m_UserRole.RolePermissions != null && m_UserRole.RolePermissions.Contains(permission.PermissionIdPK))
                {
                    lbPermissions.SetItemChecked(lbPermissions.Items.Count - 1, true);
                }
            }
        }

        /// <summary>
        /// The dialog closes only when the save succeeds; otherwise the reason (no name, no
        /// permission, a name in use) is shown and the dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            m_UserRole.RoleName = fldRoleName._Value;
            m_UserRole.RolePermissions = lbPermissions.CheckedItems.Cast<CListBoxInt32Item>().Select(item => item.Value).ToList();

            enReturnCode retVal = CClientContext.Current.LinkedPOS.SaveUpdateUserRole(m_UserRole);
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
            this.fldRoleName = new ElteRio.Windows.TextBoxField();
            this.lbPermissions = new System.Windows.Forms.CheckedListBox();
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
            this.lblHeading.Text = "NEW_USER_ROLE";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.lbPermissions);
            this.pnlClient.Controls.Add(this.fldRoleName);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.TabIndex = 1;
            // 
            // fldRoleName
            // 
            this.fldRoleName._LabelText = "NAME";
            this.fldRoleName._Mandatory = true;
            this.fldRoleName._ValueMaxLength = 255;
            this.fldRoleName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldRoleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldRoleName.Name = "fldRoleName";
            this.fldRoleName.Size = new System.Drawing.Size(430, 40);
            this.fldRoleName.TabIndex = 0;
            // 
            // lbPermissions
            // 
            this.lbPermissions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbPermissions.CheckOnClick = true;
            this.lbPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPermissions.FormattingEnabled = true;
            this.lbPermissions.Name = "lbPermissions";
            this.lbPermissions.TabIndex = 1;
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
            // UserRoleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 520);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRoleEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "USER_ROLE";
            this.Load += new System.EventHandler(this.UserRoleEditor_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
