/*
 * Lets the user tick a set of user profiles and hands back their ids. Before showing the dialog,
 * the caller may set SelectedUserIdList (pre-ticked ids) and AlwaysSelectedUserIdList (ids locked
 * on). On Load the list box is filled from the linked POS user list. ItemCheck stops locked ids
 * from being unticked. OK rebuilds SelectedUserIdList from the ticked rows and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class UsersSelectionDialog : ThemedForm
    {
        #region Inner Declarations

        /// <summary>
        /// Ids that are ticked on load and cannot be unticked. It starts with the default profile's
        /// id, but the setter replaces the whole list, so a caller must include that id again to
        /// keep it locked. A null list locks nothing.
        /// </summary>
        private List<int> m_AlwaysSelectedUserIdList = new List<int>() { POSConstants.DefaultUserProfile.ProfileIdPK };
        /// <summary>
        /// Ids ticked when the dialog loads; after OK it holds the final selection. Cancel leaves
        /// it exactly as the caller set it.
        /// </summary>
        private List<int> m_SelectedUserIdList = new List<int>();

        #endregion


        #region Properties

        public List<int> AlwaysSelectedUserIdList
        {
            set
            {
                m_AlwaysSelectedUserIdList = value;
            }
            get
            {
                return m_AlwaysSelectedUserIdList;
            }
        }


        public List<int> SelectedUserIdList
        {
            set
            {
                m_SelectedUserIdList = value;
            }
            get
            {
                return m_SelectedUserIdList;
            }
        }
        #endregion


        #region Constructors/Destructors

        public UsersSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion


        #region Window Events

        private void UsersSelectionDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            List<VMUserProfile> UserProfiles = null;

            // UserProfiles is filled through ref. If it stays null the list box is left empty, and
            // OK will then refuse because nothing can be ticked.
            CClientContext.Current.LinkedPOS.GetUsersList(ref UserProfiles, null);
            if (UserProfiles != null)
            {
                //Bind to the listbox
                foreach (VMUserProfile UserProfile in UserProfiles.OrderBy(u => u.FullName))
                {
                    //Add to the listbox
                    lbUsers.Items.Add(new CListBoxInt32Item
                    {
                        Text = UserProfile.FullName,
                        Value = UserProfile.ProfileIdPK,
                        Tag = UserProfile
                    });

                    // The item just added is last, so Count - 1 is its index. A null list counts
                    // as containing nothing, because "?.Contains(...) == true" is false for null.
                    // Ticking here raises ItemCheck with NewValue Checked, which the handler lets
                    // through.
                    if (m_SelectedUserIdList?.Contains(UserProfile.ProfileIdPK) == true)
                    {
                        lbUsers.SetItemChecked(lbUsers.Items.Count - 1, true);
                    }

                    if (m_AlwaysSelectedUserIdList?.Contains(UserProfile.ProfileIdPK) == true)
                    {
                        lbUsers.SetItemChecked(lbUsers.Items.Count - 1, true);
                    }
                }
            }
        }

        #endregion


        #region Control Events

        /// <summary>
        /// ItemCheck fires before the state changes, so writing Checked back into e.NewValue
        /// cancels an untick of a locked id. Ticking is never blocked.
        /// </summary>
        private void lbUsers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue != CheckState.Checked)
            {
                CListBoxInt32Item ListItem = lbUsers.Items[e.Index] as CListBoxInt32Item;

                if (ListItem != null && m_AlwaysSelectedUserIdList?.Contains(ListItem.Value) == true)
                {
                    e.NewValue = CheckState.Checked;
                    Msg.Warn(CLocale.GetTextByName("WARN_PERMISSION_REVOKE_DENIED", "Permission cannot be revoked from this user."));
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //Validate
            CheckedListBox.CheckedItemCollection CheckedItems = lbUsers.CheckedItems;

            // At least one user must be ticked; on failure the dialog stays open and the lists are
            // untouched.
            if (CheckedItems == null || CheckedItems.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_NO_USER_SELECTED", "No user selected. At least one user must be selected."));
                return;
            }

            //Add valid user ids
            m_SelectedUserIdList = new List<int>();

            CListBoxInt32Item ListItem = null;

            foreach (object CheckedItem in CheckedItems)
            {
                ListItem = CheckedItem as CListBoxInt32Item;

                // Skips repeated ids so each id appears once, in list-box order, which is FullName
                // order.
                if (ListItem != null && !m_SelectedUserIdList.Contains(ListItem.Value))
                {
                    m_SelectedUserIdList.Add(ListItem.Value);
                }
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion


        #region Windows Form Designer generated code

        private IContainer components;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnOK;
        private ButtonEx btnCancel;
        private Heading1 lblHeading;
        private PanelEx pnlUsersList;
        private CheckedListBox lbUsers;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a 35 px heading, a user list that takes the remaining height,
        /// and a 45 px button row. The two 125 px button columns sit between two 50% columns, which
        /// keeps OK and CANCEL centred.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsersSelectionDialog));
            this.tblMain = new TableLayoutPanel();
            this.tblButtons = new TableLayoutPanel();
            this.btnOK = new ButtonEx();
            this.btnCancel = new ButtonEx();
            this.lblHeading = new Heading1();
            this.pnlUsersList = new PanelEx();
            this.lbUsers = new CheckedListBox();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlUsersList.SuspendLayout();
            this.SuspendLayout();
            //
            // tblMain
            //
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlUsersList, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tblMain.Size = new Size(448, 475);
            this.tblMain.TabIndex = 0;
            //
            // tblButtons
            //
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(1, 431);
            this.tblButtons.Margin = new Padding(1);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(446, 43);
            this.tblButtons.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Font = new Font("Tahoma", 9.5F);
            this.btnOK.Location = new Point(101, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(119, 37);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Tahoma", 9.5F);
            this.btnCancel.Location = new Point(226, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(119, 37);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // lblHeading
            //
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(448, 35);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "USERS";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            //
            // pnlUsersList
            //
            this.pnlUsersList.Controls.Add(this.lbUsers);
            this.pnlUsersList.Dock = DockStyle.Fill;
            this.pnlUsersList.Location = new Point(3, 38);
            this.pnlUsersList.Name = "pnlUsersList";
            this.pnlUsersList.Size = new Size(442, 389);
            this.pnlUsersList.TabIndex = 2;
            //
            // lbUsers
            //
            this.lbUsers.BorderStyle = BorderStyle.None;
            this.lbUsers.CheckOnClick = true;
            this.lbUsers.Dock = DockStyle.Fill;
            this.lbUsers.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbUsers.FormattingEnabled = true;
            this.lbUsers.Location = new Point(6, 6);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new Size(430, 377);
            this.lbUsers.TabIndex = 0;
            this.lbUsers.ItemCheck += new ItemCheckEventHandler(this.lbUsers_ItemCheck);
            //
            // UsersSelectionDialog
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(450, 500);
            this.Controls.Add(this.tblMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UsersSelectionDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "USERS";
            this.Load += new EventHandler(this.UsersSelectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlUsersList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
