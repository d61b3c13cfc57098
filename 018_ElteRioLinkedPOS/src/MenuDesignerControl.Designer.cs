using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class MenuDesignerControl : UserControl
    {
        private ButtonFlat m_SelctedButton = null;

        public string MenuName { get => m_MenuName; set => m_MenuName = value; }
        public Dictionary<MenuCategoryDesignerControl, Dictionary<string, VMItem>> MenuItems => m_MenuItems;
        public static Dictionary<string, VMRestuDepartments> Departments
        {
            get
            {
                Dictionary<string, VMRestuDepartments> deptsDic = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                foreach (VMCacheIntItem dept in CAppCache.INSTANCE.RestaurantDepartments)
                {
                    deptsDic[dept.Txt] = new VMRestuDepartments()
                    {
                        RestuDepartmentIdPK = dept.Val,
                        RestuDepartmentName = dept.Txt
                    };
                }

                return deptsDic;
            }
        }

        string m_MenuName = "Default";
        Dictionary<MenuCategoryDesignerControl, Dictionary<string, VMItem>> m_MenuItems = new Dictionary<MenuCategoryDesignerControl, Dictionary<string, VMItem>>();
        List<int> MenuAuthUsersList = new List<int>();

        public MenuDesignerControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void MenuDesignerControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
                return;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_MENU_DESIGNER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_MENU_DESIGNER.PermissionIdPK) != enReturnCode.Success)
            {
                btnSaveMenuCategories.Enabled = false;
                btnNewMenuCategory.Enabled = false;
                btnRemoveMenuCategory.Enabled = false;
                btnSecurity.Enabled = false;
            }

            this.TranslateControls();
            txtMenuName.Text = MenuName;
            SortedList<int, VMRestuMenuCategory> menuCategories = new SortedList<int, VMRestuMenuCategory>();
            CClientContext.Current.LinkedPOS.GetRestuMenuCategories(MenuName, ref menuCategories);
            TabPage selectedTabPage = null;
            if(menuCategories?.Count > 0)
            {
                foreach(var catItem in menuCategories)
                {
                    TabPage catTab = new TabPage()
                    {
                        Text = catItem.Value.MenuCategoryName,
                        Tag = catItem
                    };

                    ctrlTabMenuPlan.TabPages.Add(catTab);
                    MenuCategoryDesignerControl catEditor = new MenuCategoryDesignerControl(catItem.Value);
                    catTab.Controls.Add(catEditor);
                    catEditor.Dock = DockStyle.Fill;
                    catEditor.Tag = catItem;
                    ctrlTabMenuPlan.SelectedTab = catTab;
                    if(selectedTabPage == null)
                    {
                        selectedTabPage = catTab;
                    }
                }

                if(selectedTabPage != null)
                {
                    ctrlTabMenuPlan.SelectedTab = selectedTabPage;
                }
            }

            CClientContext.Current.LinkedPOS.GetRestuMenuSecurity(MenuName, ref MenuAuthUsersList);
        }

        private void btnSaveMenuCategories_Click(object sender, EventArgs e)
        {
            List<VMRestuMenuCategory> menuCategories = new List<VMRestuMenuCategory>();
            for (int i = 0, total = ctrlTabMenuPlan.TabPages.Count; i < total; ++i)
            {
                TabPage catTab = ctrlTabMenuPlan.TabPages[i];
                VMRestuMenuCategory menuCat = new VMRestuMenuCategory()
                {
                    MenuCategoryIdPK = i + 1,
                    MenuCategoryName = catTab.Text,
                    MenuName = MenuName,
                    OrderId = i + 1,
                    IsActive = 1
                };
                menuCategories.Add(menuCat);
                if (catTab.Controls.Count > 0)
                {
                    MenuCategoryDesignerControl catEditor = catTab.Controls[0] as MenuCategoryDesignerControl;

                    if (catEditor != null)
                    {
                        VMRestuMenuCategory tmpMenuCat = catEditor.GetMenuItems();

                        if (tmpMenuCat != null)
                        {
                            menuCat.MenuItems = tmpMenuCat.MenuItems;
                            menuCat.MenuSubCategories = tmpMenuCat.MenuSubCategories;
                        }
                    }
                }
            }

            if(MenuAuthUsersList.Count == 0) //Mandatorily save the menu with security permissions
            {
                btnSecurity_Click(sender, e);
                if (MenuAuthUsersList.Count == 0)
                {
                    MenuAuthUsersList.Add(CClientContext.Current.LinkedPOS.CurrentUser.UserId);
                }
            }

            CClientContext.Current.LinkedPOS.SaveUpdateMenu(MenuName, menuCategories, MenuAuthUsersList);
        }

        private void btnNewMenuCategory_Click(object sender, EventArgs e)
        {
            string catName = "";
            if (InputBox.ShowInputBox(ref catName, string.Empty, true, "Please enter menu category name", "Menu Category", string.Empty, null, null) == DialogResult.OK)
            {
                VMRestuMenuCategory catItem = new VMRestuMenuCategory()
                {
                    MenuCategoryName = catName
                };

                TabPage catTab = new TabPage()
                {
                    Text = catItem.MenuCategoryName,
                    Tag = catItem
                };

                ctrlTabMenuPlan.TabPages.Add(catTab);
                MenuCategoryDesignerControl catEditor = new MenuCategoryDesignerControl(catItem);
                catTab.Controls.Add(catEditor);
                catEditor.Dock = DockStyle.Fill;
                catEditor.Tag = catItem;
                ctrlTabMenuPlan.SelectedTab = catTab;
            }
        }

        private void btnRemoveMenuCategory_Click(object sender, EventArgs e)
        {
            if (ctrlTabMenuPlan.SelectedTab != null && Msg.Question("Category deleted cannot be recovered. Are you sure you want to continue?") == System.Windows.Forms.DialogResult.Yes)
            {
                if (CUserAuth.RestuOrderVoidSupervisorOverride(this.FindForm(), true) != enReturnCode.Success) return;
                string removedCatName = ctrlTabMenuPlan.SelectedTab.Text;
                ctrlTabMenuPlan.TabPages.Remove(ctrlTabMenuPlan.SelectedTab);
                //Logging the Menu Activities
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry() 
                {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CAppConfig.OfficeId,
                SalesDeskIdFK =CAppConfig.SalesDeskId,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                AuditEntity = "SALES_TERMINAL",
                Actions = "SETTINGS_CHANGES",
                Description = "Category {" + removedCatName + "} deleted by User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName
                });
                CLoggingHelper.INSTANCE.Write("Category {" + removedCatName + "} deleted by User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName);
            }
        }

        private void btnSecurity_Click(object sender, EventArgs e)
        {
            using (UsersSelectionDialog userDlg = new UsersSelectionDialog() { SelectedUserIdList = MenuAuthUsersList })
            {
                if (userDlg.ShowDialog() == DialogResult.OK)
                {
                    MenuAuthUsersList = userDlg.SelectedUserIdList;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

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
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblTabWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.tbCategoriesTabs = new System.Windows.Forms.ToolStrip();
            this.lblMenuName = new System.Windows.Forms.ToolStripLabel();
            this.txtMenuName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ctrlTabMenuPlan = new ElteRio.Windows.TabControlEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSpacer = new System.Windows.Forms.ToolStripLabel();
            this.btnSaveMenuCategories = new System.Windows.Forms.ToolStripButton();
            this.btnNewMenuCategory = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveMenuCategory = new System.Windows.Forms.ToolStripButton();
            this.btnSecurity = new System.Windows.Forms.ToolStripButton();
            this.tblMain.SuspendLayout();
            this.tblTabWrapper.SuspendLayout();
            this.tbCategoriesTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 44);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(295, 199);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 44);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(295, 199);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblTabWrapper, 0, 1);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(974, 490);
            this.tblMain.TabIndex = 0;
            // 
            // tblTabWrapper
            // 
            this.tblTabWrapper.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tblTabWrapper.ColumnCount = 1;
            this.tblTabWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTabWrapper.Controls.Add(this.tbCategoriesTabs, 0, 0);
            this.tblTabWrapper.Controls.Add(this.ctrlTabMenuPlan, 0, 1);
            this.tblTabWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabWrapper.Location = new System.Drawing.Point(3, 33);
            this.tblTabWrapper.Name = "tblTabWrapper";
            this.tblTabWrapper.RowCount = 2;
            this.tblTabWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTabWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabWrapper.Size = new System.Drawing.Size(968, 454);
            this.tblTabWrapper.TabIndex = 4;
            // 
            // tbCategoriesTabs
            // 
            this.tbCategoriesTabs.AutoSize = false;
            this.tbCategoriesTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCategoriesTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMenuName,
            this.txtMenuName,
            this.toolStripSeparator3,
            this.btnSaveMenuCategories,
            this.btnNewMenuCategory,
            this.btnRemoveMenuCategory,
            this.lblSpacer,
            this.toolStripSeparator1,
            this.btnSecurity});
            this.tbCategoriesTabs.Location = new System.Drawing.Point(0, 0);
            this.tbCategoriesTabs.Name = "tbCategoriesTabs";
            this.tbCategoriesTabs.Size = new System.Drawing.Size(968, 35);
            this.tbCategoriesTabs.TabIndex = 2;
            this.tbCategoriesTabs.Text = "toolStrip1";
            // 
            // lblMenuName
            // 
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(41, 32);
            this.lblMenuName.Text = "MENU";
            // 
            // txtMenuName
            // 
            this.txtMenuName.Enabled = false;
            this.txtMenuName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(150, 35);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // ctrlTabMenuPlan
            // 
            this.ctrlTabMenuPlan._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabMenuPlan._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabMenuPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabMenuPlan.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabMenuPlan.ItemSize = new System.Drawing.Size(125, 40);
            this.ctrlTabMenuPlan.Location = new System.Drawing.Point(0, 35);
            this.ctrlTabMenuPlan.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabMenuPlan.Multiline = true;
            this.ctrlTabMenuPlan.Name = "ctrlTabMenuPlan";
            this.ctrlTabMenuPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabMenuPlan.SelectedIndex = 0;
            this.ctrlTabMenuPlan.Size = new System.Drawing.Size(968, 419);
            this.ctrlTabMenuPlan.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabMenuPlan.TabIndex = 3;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(974, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "MENU_PLAN";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // lblSpacer
            // 
            this.lblSpacer.AutoSize = false;
            this.lblSpacer.Name = "lblSpacer";
            this.lblSpacer.Size = new System.Drawing.Size(86, 32);
            // 
            // btnSaveMenuCategories
            // 
            this.btnSaveMenuCategories.AutoSize = false;
            this.btnSaveMenuCategories.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_24x24;
            this.btnSaveMenuCategories.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveMenuCategories.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveMenuCategories.Name = "btnSaveMenuCategories";
            this.btnSaveMenuCategories.Size = new System.Drawing.Size(80, 32);
            this.btnSaveMenuCategories.Text = "SAVE";
            this.btnSaveMenuCategories.Click += new System.EventHandler(this.btnSaveMenuCategories_Click);
            // 
            // btnNewMenuCategory
            // 
            this.btnNewMenuCategory.AutoSize = false;
            this.btnNewMenuCategory.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewMenuCategory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewMenuCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewMenuCategory.Name = "btnNewMenuCategory";
            this.btnNewMenuCategory.Size = new System.Drawing.Size(135, 32);
            this.btnNewMenuCategory.Text = "ADD_CATEGORY";
            this.btnNewMenuCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewMenuCategory.Click += new System.EventHandler(this.btnNewMenuCategory_Click);
            // 
            // btnRemoveMenuCategory
            // 
            this.btnRemoveMenuCategory.AutoSize = false;
            this.btnRemoveMenuCategory.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_24x24;
            this.btnRemoveMenuCategory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveMenuCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveMenuCategory.Name = "btnRemoveMenuCategory";
            this.btnRemoveMenuCategory.Size = new System.Drawing.Size(165, 32);
            this.btnRemoveMenuCategory.Text = "REMOVE_CATEGORY";
            this.btnRemoveMenuCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveMenuCategory.Click += new System.EventHandler(this.btnRemoveMenuCategory_Click);
            // 
            // btnSecurity
            // 
            this.btnSecurity.AutoSize = false;
            this.btnSecurity.Image = global::ElteRio.LinkedPOS.Properties.Resources.menu_security_24x24;
            this.btnSecurity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSecurity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(110, 32);
            this.btnSecurity.Text = "SECURITY";
            this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
            // 
            // MenuDesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "MenuDesignerControl";
            this.Size = new System.Drawing.Size(974, 490);
            this.Load += new System.EventHandler(this.MenuDesignerControl_Load);
            this.tblMain.ResumeLayout(false);
            this.tblTabWrapper.ResumeLayout(false);
            this.tbCategoriesTabs.ResumeLayout(false);
            this.tbCategoriesTabs.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblTabWrapper;
        private System.Windows.Forms.ToolStrip tbCategoriesTabs;
        private System.Windows.Forms.ToolStripButton btnSaveMenuCategories;
        private System.Windows.Forms.ToolStripButton btnNewMenuCategory;
        private System.Windows.Forms.ToolStripButton btnRemoveMenuCategory;
        private ElteRio.Windows.TabControlEx ctrlTabMenuPlan;
        private System.Windows.Forms.ToolStripLabel lblMenuName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox txtMenuName;
        private System.Windows.Forms.ToolStripLabel lblSpacer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSecurity;
    }
}
