namespace ElteRio.LinkedPOS
{
    public partial class MenuCategoryDesignerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbCategoriesTabs = new System.Windows.Forms.ToolStrip();
            this.lblSpace = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSpacer2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctrlTabMenuItemsPlan = new ElteRio.Windows.TabControlEx();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.tblMenuItemsWrapper = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddMenuItem = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteMenuItem = new System.Windows.Forms.ToolStripButton();
            this.btnSortMenuItems = new System.Windows.Forms.ToolStripButton();
            this.btnItemPropertiesMenuItem = new System.Windows.Forms.ToolStripButton();
            this.btnNewMenuSubCategory = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveMenuSubCategory = new System.Windows.Forms.ToolStripButton();
            this.tblMain.SuspendLayout();
            this.tbCategoriesTabs.SuspendLayout();
            this.ctrlTabMenuItemsPlan.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbCategoriesTabs, 0, 0);
            this.tblMain.Controls.Add(this.ctrlTabMenuItemsPlan, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(974, 490);
            this.tblMain.TabIndex = 0;
            // 
            // tbCategoriesTabs
            // 
            this.tbCategoriesTabs.AutoSize = false;
            this.tbCategoriesTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCategoriesTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSpace,
            this.btnAddMenuItem,
            this.btnDeleteMenuItem,
            this.toolStripSeparator2,
            this.btnSortMenuItems,
            this.btnItemPropertiesMenuItem,
            this.lblSpacer2,
            this.toolStripSeparator1,
            this.btnNewMenuSubCategory,
            this.btnRemoveMenuSubCategory});
            this.tbCategoriesTabs.Location = new System.Drawing.Point(0, 0);
            this.tbCategoriesTabs.Name = "tbCategoriesTabs";
            this.tbCategoriesTabs.Size = new System.Drawing.Size(974, 35);
            this.tbCategoriesTabs.TabIndex = 2;
            this.tbCategoriesTabs.Text = "toolStrip1";
            // 
            // lblSpace
            // 
            this.lblSpace.AutoSize = false;
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(130, 32);
            this.lblSpace.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // lblSpacer2
            // 
            this.lblSpacer2.AutoSize = false;
            this.lblSpacer2.Name = "lblSpacer2";
            this.lblSpacer2.Size = new System.Drawing.Size(86, 32);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // ctrlTabMenuItemsPlan
            // 
            this.ctrlTabMenuItemsPlan._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabMenuItemsPlan._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabMenuItemsPlan.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTabMenuItemsPlan.Controls.Add(this.tabItems);
            this.ctrlTabMenuItemsPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabMenuItemsPlan.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabMenuItemsPlan.ItemSize = new System.Drawing.Size(0, 1);
            this.ctrlTabMenuItemsPlan.Location = new System.Drawing.Point(0, 35);
            this.ctrlTabMenuItemsPlan.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabMenuItemsPlan.Multiline = true;
            this.ctrlTabMenuItemsPlan.Name = "ctrlTabMenuItemsPlan";
            this.ctrlTabMenuItemsPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabMenuItemsPlan.SelectedIndex = 0;
            this.ctrlTabMenuItemsPlan.Size = new System.Drawing.Size(974, 455);
            this.ctrlTabMenuItemsPlan.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabMenuItemsPlan.TabIndex = 3;
            this.ctrlTabMenuItemsPlan.SelectedIndexChanged += new System.EventHandler(this.ctrlTabMenuItemsPlan_SelectedIndexChanged);
            // 
            // tabItems
            // 
            this.tabItems.Controls.Add(this.tblMenuItemsWrapper);
            this.tabItems.Location = new System.Drawing.Point(5, 4);
            this.tabItems.Margin = new System.Windows.Forms.Padding(0);
            this.tabItems.Name = "tabItems";
            this.tabItems.Size = new System.Drawing.Size(965, 447);
            this.tabItems.TabIndex = 0;
            this.tabItems.Text = "ITEMS";
            this.tabItems.UseVisualStyleBackColor = true;
            // 
            // tblMenuItemsWrapper
            // 
            this.tblMenuItemsWrapper.AutoScroll = true;
            this.tblMenuItemsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMenuItemsWrapper.Location = new System.Drawing.Point(0, 0);
            this.tblMenuItemsWrapper.Name = "tblMenuItemsWrapper";
            this.tblMenuItemsWrapper.Size = new System.Drawing.Size(965, 447);
            this.tblMenuItemsWrapper.TabIndex = 0;
            // 
            // btnAddMenuItem
            // 
            this.btnAddMenuItem.AutoSize = false;
            this.btnAddMenuItem.Image = global::ElteRio.LinkedPOS.Properties.Resources.menu_item_24x24;
            this.btnAddMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddMenuItem.Name = "btnAddMenuItem";
            this.btnAddMenuItem.Size = new System.Drawing.Size(125, 32);
            this.btnAddMenuItem.Text = "ADD_ITEM";
            this.btnAddMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddMenuItem.Click += new System.EventHandler(this.btnAddMenuItem_Click);
            // 
            // btnDeleteMenuItem
            // 
            this.btnDeleteMenuItem.AutoSize = false;
            this.btnDeleteMenuItem.Enabled = false;
            this.btnDeleteMenuItem.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_24x24;
            this.btnDeleteMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteMenuItem.Name = "btnDeleteMenuItem";
            this.btnDeleteMenuItem.Size = new System.Drawing.Size(125, 32);
            this.btnDeleteMenuItem.Text = "DELETE_ITEM";
            this.btnDeleteMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteMenuItem.Click += new System.EventHandler(this.btnDeleteMenuItem_Click);
            // 
            // btnSortMenuItems
            // 
            this.btnSortMenuItems.AutoSize = false;
            this.btnSortMenuItems.Image = global::ElteRio.LinkedPOS.Properties.Resources.sort_all_24x24;
            this.btnSortMenuItems.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSortMenuItems.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSortMenuItems.Name = "btnSortMenuItems";
            this.btnSortMenuItems.Size = new System.Drawing.Size(75, 32);
            this.btnSortMenuItems.Text = "SORT";
            this.btnSortMenuItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSortMenuItems.Click += new System.EventHandler(this.btnSortMenuItems_Click);
            // 
            // btnItemPropertiesMenuItem
            // 
            this.btnItemPropertiesMenuItem.AutoSize = false;
            this.btnItemPropertiesMenuItem.Enabled = false;
            this.btnItemPropertiesMenuItem.Image = global::ElteRio.LinkedPOS.Properties.Resources.properties_24x24;
            this.btnItemPropertiesMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnItemPropertiesMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItemPropertiesMenuItem.Name = "btnItemPropertiesMenuItem";
            this.btnItemPropertiesMenuItem.Size = new System.Drawing.Size(125, 32);
            this.btnItemPropertiesMenuItem.Text = "PROPERTIES";
            this.btnItemPropertiesMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnItemPropertiesMenuItem.Click += new System.EventHandler(this.btnItemPropertiesMenuItem_Click);
            // 
            // btnNewMenuSubCategory
            // 
            this.btnNewMenuSubCategory.AutoSize = false;
            this.btnNewMenuSubCategory.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewMenuSubCategory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewMenuSubCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewMenuSubCategory.Name = "btnNewMenuSubCategory";
            this.btnNewMenuSubCategory.Size = new System.Drawing.Size(165, 32);
            this.btnNewMenuSubCategory.Text = "ADD_SUB_CATEGORY";
            this.btnNewMenuSubCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewMenuSubCategory.Click += new System.EventHandler(this.btnNewMenuSubCategory_Click);
            // 
            // btnRemoveMenuSubCategory
            // 
            this.btnRemoveMenuSubCategory.AutoSize = false;
            this.btnRemoveMenuSubCategory.Enabled = false;
            this.btnRemoveMenuSubCategory.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_24x24;
            this.btnRemoveMenuSubCategory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveMenuSubCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveMenuSubCategory.Name = "btnRemoveMenuSubCategory";
            this.btnRemoveMenuSubCategory.Size = new System.Drawing.Size(185, 32);
            this.btnRemoveMenuSubCategory.Text = "REMOVE_SUB_CATEGORY";
            this.btnRemoveMenuSubCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveMenuSubCategory.Click += new System.EventHandler(this.btnRemoveMenuSubCategory_Click);
            // 
            // MenuCategoryDesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "MenuCategoryDesignerControl";
            this.Size = new System.Drawing.Size(974, 490);
            this.Load += new System.EventHandler(this.MenuCategoryDesignerControl_Load);
            this.tblMain.ResumeLayout(false);
            this.tbCategoriesTabs.ResumeLayout(false);
            this.tbCategoriesTabs.PerformLayout();
            this.ctrlTabMenuItemsPlan.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.ToolStrip tbCategoriesTabs;
        private global::ElteRio.Windows.TabControlEx ctrlTabMenuItemsPlan;
        private System.Windows.Forms.ToolStripButton btnAddMenuItem;
        private System.Windows.Forms.ToolStripButton btnDeleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnItemPropertiesMenuItem;
        public System.Windows.Forms.TabPage tabItems;
        public System.Windows.Forms.FlowLayoutPanel tblMenuItemsWrapper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnNewMenuSubCategory;
        private System.Windows.Forms.ToolStripButton btnRemoveMenuSubCategory;
        private System.Windows.Forms.ToolStripLabel lblSpace;
        private System.Windows.Forms.ToolStripLabel lblSpacer2;
        private System.Windows.Forms.ToolStripButton btnSortMenuItems;

    }
}
