namespace ElteRio.LinkedPOS
{
    partial class RestaurantFloorPlanControl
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
            this.tblTabWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.tbFloorTabs = new System.Windows.Forms.ToolStrip();
            this.btnSaveFloorPlan = new System.Windows.Forms.ToolStripButton();
            this.btnNewFloor = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveFloor = new System.Windows.Forms.ToolStripButton();
            this.ctrlTabFloorPlan = new ElteRio.Windows.TabControlEx();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblTabWrapper.SuspendLayout();
            this.tbFloorTabs.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTabWrapper
            // 
            this.tblTabWrapper.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tblTabWrapper.ColumnCount = 1;
            this.tblTabWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTabWrapper.Controls.Add(this.tbFloorTabs, 0, 0);
            this.tblTabWrapper.Controls.Add(this.ctrlTabFloorPlan, 0, 1);
            this.tblTabWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabWrapper.Location = new System.Drawing.Point(3, 33);
            this.tblTabWrapper.Name = "tblTabWrapper";
            this.tblTabWrapper.RowCount = 2;
            this.tblTabWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTabWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabWrapper.Size = new System.Drawing.Size(694, 414);
            this.tblTabWrapper.TabIndex = 3;
            // 
            // tbFloorTabs
            // 
            this.tbFloorTabs.AutoSize = false;
            this.tbFloorTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFloorTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveFloorPlan,
            this.btnNewFloor,
            this.btnRemoveFloor});
            this.tbFloorTabs.Location = new System.Drawing.Point(0, 0);
            this.tbFloorTabs.Name = "tbFloorTabs";
            this.tbFloorTabs.Size = new System.Drawing.Size(694, 35);
            this.tbFloorTabs.TabIndex = 2;
            this.tbFloorTabs.Text = "toolStrip1";
            // 
            // btnSaveFloorPlan
            // 
            this.btnSaveFloorPlan.AutoSize = false;
            this.btnSaveFloorPlan.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_24x24;
            this.btnSaveFloorPlan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveFloorPlan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveFloorPlan.Name = "btnSaveFloorPlan";
            this.btnSaveFloorPlan.Size = new System.Drawing.Size(80, 32);
            this.btnSaveFloorPlan.Text = "SAVE";
            this.btnSaveFloorPlan.Click += new System.EventHandler(this.btnSaveFloorPlan_Click);
            // 
            // btnNewFloor
            // 
            this.btnNewFloor.AutoSize = false;
            this.btnNewFloor.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewFloor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewFloor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewFloor.Name = "btnNewFloor";
            this.btnNewFloor.Size = new System.Drawing.Size(125, 32);
            this.btnNewFloor.Text = "ADD_FLOOR";
            this.btnNewFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewFloor.Click += new System.EventHandler(this.btnNewFloor_Click);
            // 
            // btnRemoveFloor
            // 
            this.btnRemoveFloor.AutoSize = false;
            this.btnRemoveFloor.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_24x24;
            this.btnRemoveFloor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveFloor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveFloor.Name = "btnRemoveFloor";
            this.btnRemoveFloor.Size = new System.Drawing.Size(150, 32);
            this.btnRemoveFloor.Text = "REMOVE_FLOOR";
            this.btnRemoveFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveFloor.Click += new System.EventHandler(this.btnRemoveFloor_Click);
            // 
            // ctrlTabFloorPlan
            // 
            this.ctrlTabFloorPlan._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabFloorPlan._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabFloorPlan.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTabFloorPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabFloorPlan.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabFloorPlan.ItemSize = new System.Drawing.Size(40, 150);
            this.ctrlTabFloorPlan.Location = new System.Drawing.Point(0, 35);
            this.ctrlTabFloorPlan.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabFloorPlan.Multiline = true;
            this.ctrlTabFloorPlan.Name = "ctrlTabFloorPlan";
            this.ctrlTabFloorPlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabFloorPlan.SelectedIndex = 0;
            this.ctrlTabFloorPlan.Size = new System.Drawing.Size(694, 379);
            this.ctrlTabFloorPlan.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabFloorPlan.TabIndex = 3;
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblTabWrapper, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(700, 450);
            this.tblMain.TabIndex = 1;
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
            this.lblHeading.Size = new System.Drawing.Size(700, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "ROOMS_FLOOR_PLAN";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RestaurantFloorPlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "RestaurantFloorPlanControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.RestaurantFloorPlanControl_Load);
            this.tblTabWrapper.ResumeLayout(false);
            this.tbFloorTabs.ResumeLayout(false);
            this.tbFloorTabs.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolStrip tbFloorTabs;
        private System.Windows.Forms.ToolStripButton btnNewFloor;
        private System.Windows.Forms.TableLayoutPanel tblTabWrapper;
        private System.Windows.Forms.ToolStripButton btnRemoveFloor;
        private System.Windows.Forms.ToolStripButton btnSaveFloorPlan;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TabControlEx ctrlTabFloorPlan;
    }
}
