namespace ElteRio.LinkedPOS
{
    partial class PropertyFloorPlanControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tbFloorTabs = new System.Windows.Forms.ToolStrip();
            this.tbUnits = new System.Windows.Forms.ToolStrip();
            this.ctrlTabFloorPlan = new ElteRio.Windows.TabControlEx();
            this.sepUnits = new System.Windows.Forms.ToolStripSeparator();
            this.btnSaveFloorPlan = new System.Windows.Forms.ToolStripButton();
            this.btnNewFloor = new System.Windows.Forms.ToolStripButton();
            this.btnRenameFloor = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveFloor = new System.Windows.Forms.ToolStripButton();
            this.btnUnitProperties = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteUnit = new System.Windows.Forms.ToolStripButton();
            this.btnWall = new System.Windows.Forms.ToolStripButton();
            this.btnRectangleRoom = new System.Windows.Forms.ToolStripButton();
            this.btnTriangleTopRoom = new System.Windows.Forms.ToolStripButton();
            this.btnTriangleBottomRoom = new System.Windows.Forms.ToolStripButton();
            this.btnTriangleLeftRoom = new System.Windows.Forms.ToolStripButton();
            this.btnTriangleRightRoom = new System.Windows.Forms.ToolStripButton();
            this.btnPolygon5Room = new System.Windows.Forms.ToolStripButton();
            this.btnPolygon6Room = new System.Windows.Forms.ToolStripButton();
            this.tblMain.SuspendLayout();
            this.tbFloorTabs.SuspendLayout();
            this.tbUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tbFloorTabs, 0, 1);
            this.tblMain.Controls.Add(this.tbUnits, 0, 2);
            this.tblMain.Controls.Add(this.ctrlTabFloorPlan, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(900, 550);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "PROPERTY_FLOOR_PLAN";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbFloorTabs
            // 
            this.tbFloorTabs.AutoSize = false;
            this.tbFloorTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFloorTabs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbFloorTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveFloorPlan,
            this.btnNewFloor,
            this.btnRenameFloor,
            this.btnRemoveFloor});
            this.tbFloorTabs.Name = "tbFloorTabs";
            this.tbFloorTabs.TabIndex = 1;
            // 
            // tbUnits
            // 
            this.tbUnits.AutoSize = false;
            this.tbUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbUnits.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbUnits.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWall,
            this.btnRectangleRoom,
            this.btnTriangleTopRoom,
            this.btnTriangleBottomRoom,
            this.btnTriangleLeftRoom,
            this.btnTriangleRightRoom,
            this.btnPolygon5Room,
            this.btnPolygon6Room,
            this.sepUnits,
            this.btnUnitProperties,
            this.btnDeleteUnit});
            this.tbUnits.Name = "tbUnits";
            this.tbUnits.TabIndex = 2;
            // 
            // btnSaveFloorPlan
            // 
            this.btnSaveFloorPlan.Image = global::ElteRio.LinkedPOS.Properties.Resources.save_24x24;
            this.btnSaveFloorPlan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveFloorPlan.Name = "btnSaveFloorPlan";
            this.btnSaveFloorPlan.Text = "SAVE";
            this.btnSaveFloorPlan.Click += new System.EventHandler(this.btnSaveFloorPlan_Click);
            // 
            // btnNewFloor
            // 
            this.btnNewFloor.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnNewFloor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewFloor.Name = "btnNewFloor";
            this.btnNewFloor.Text = "ADD_FLOOR";
            this.btnNewFloor.Click += new System.EventHandler(this.btnNewFloor_Click);
            // 
            // btnRenameFloor
            // 
            this.btnRenameFloor.Image = global::ElteRio.LinkedPOS.Properties.Resources.edit_24x24;
            this.btnRenameFloor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRenameFloor.Name = "btnRenameFloor";
            this.btnRenameFloor.Text = "RENAME_FLOOR";
            this.btnRenameFloor.Click += new System.EventHandler(this.btnRenameFloor_Click);
            // 
            // btnRemoveFloor
            // 
            this.btnRemoveFloor.Image = global::ElteRio.LinkedPOS.Properties.Resources.remove_24x24;
            this.btnRemoveFloor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRemoveFloor.Name = "btnRemoveFloor";
            this.btnRemoveFloor.Text = "REMOVE_FLOOR";
            this.btnRemoveFloor.Click += new System.EventHandler(this.btnRemoveFloor_Click);
            // 
            // btnUnitProperties
            // 
            this.btnUnitProperties.Image = global::ElteRio.LinkedPOS.Properties.Resources.properties_24x24;
            this.btnUnitProperties.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUnitProperties.Name = "btnUnitProperties";
            this.btnUnitProperties.Text = "PROPERTIES";
            this.btnUnitProperties.Click += new System.EventHandler(this.btnUnitProperties_Click);
            // 
            // btnDeleteUnit
            // 
            this.btnDeleteUnit.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_24x24;
            this.btnDeleteUnit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteUnit.Name = "btnDeleteUnit";
            this.btnDeleteUnit.Text = "DELETE";
            this.btnDeleteUnit.Click += new System.EventHandler(this.btnDeleteUnit_Click);
            // 
            // btnWall
            // 
            this.btnWall.Name = "btnWall";
            this.btnWall.Text = "WALL";
            this.btnWall.Click += new System.EventHandler(this.btnWall_Click);
            // 
            // btnRectangleRoom
            // 
            this.btnRectangleRoom.Name = "btnRectangleRoom";
            this.btnRectangleRoom.Text = "RECTANGLE_ROOM";
            this.btnRectangleRoom.Click += new System.EventHandler(this.btnRectangleRoom_Click);
            // 
            // btnTriangleTopRoom
            // 
            this.btnTriangleTopRoom.Name = "btnTriangleTopRoom";
            this.btnTriangleTopRoom.Text = "TRIANGLE_TOP_ROOM";
            this.btnTriangleTopRoom.Click += new System.EventHandler(this.btnTriangleTopRoom_Click);
            // 
            // btnTriangleBottomRoom
            // 
            this.btnTriangleBottomRoom.Name = "btnTriangleBottomRoom";
            this.btnTriangleBottomRoom.Text = "TRIANGLE_BOTTOM_ROOM";
            this.btnTriangleBottomRoom.Click += new System.EventHandler(this.btnTriangleBottomRoom_Click);
            // 
            // btnTriangleLeftRoom
            // 
            this.btnTriangleLeftRoom.Name = "btnTriangleLeftRoom";
            this.btnTriangleLeftRoom.Text = "TRIANGLE_LEFT_ROOM";
            this.btnTriangleLeftRoom.Click += new System.EventHandler(this.btnTriangleLeftRoom_Click);
            // 
            // btnTriangleRightRoom
            // 
            this.btnTriangleRightRoom.Name = "btnTriangleRightRoom";
            this.btnTriangleRightRoom.Text = "TRIANGLE_RIGHT_ROOM";
            this.btnTriangleRightRoom.Click += new System.EventHandler(this.btnTriangleRightRoom_Click);
            // 
            // btnPolygon5Room
            // 
            this.btnPolygon5Room.Name = "btnPolygon5Room";
            this.btnPolygon5Room.Text = "POLYGON5_ROOM";
            this.btnPolygon5Room.Click += new System.EventHandler(this.btnPolygon5Room_Click);
            // 
            // btnPolygon6Room
            // 
            this.btnPolygon6Room.Name = "btnPolygon6Room";
            this.btnPolygon6Room.Text = "POLYGON6_ROOM";
            this.btnPolygon6Room.Click += new System.EventHandler(this.btnPolygon6Room_Click);
            // 
            // ctrlTabFloorPlan
            // 
            this.ctrlTabFloorPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabFloorPlan.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabFloorPlan.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabFloorPlan.Name = "ctrlTabFloorPlan";
            this.ctrlTabFloorPlan.SelectedIndex = 0;
            this.ctrlTabFloorPlan.TabIndex = 3;
            // 
            // PropertyFloorPlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "PropertyFloorPlanControl";
            this.Size = new System.Drawing.Size(900, 550);
            this.Load += new System.EventHandler(this.PropertyFloorPlanControl_Load);
            this.tbFloorTabs.ResumeLayout(false);
            this.tbFloorTabs.PerformLayout();
            this.tbUnits.ResumeLayout(false);
            this.tbUnits.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.ToolStrip tbFloorTabs;
        private System.Windows.Forms.ToolStrip tbUnits;
        private ElteRio.Windows.TabControlEx ctrlTabFloorPlan;
        private System.Windows.Forms.ToolStripSeparator sepUnits;
        private System.Windows.Forms.ToolStripButton btnSaveFloorPlan;
        private System.Windows.Forms.ToolStripButton btnNewFloor;
        private System.Windows.Forms.ToolStripButton btnRenameFloor;
        private System.Windows.Forms.ToolStripButton btnRemoveFloor;
        private System.Windows.Forms.ToolStripButton btnUnitProperties;
        private System.Windows.Forms.ToolStripButton btnDeleteUnit;
        private System.Windows.Forms.ToolStripButton btnWall;
        private System.Windows.Forms.ToolStripButton btnRectangleRoom;
        private System.Windows.Forms.ToolStripButton btnTriangleTopRoom;
        private System.Windows.Forms.ToolStripButton btnTriangleBottomRoom;
        private System.Windows.Forms.ToolStripButton btnTriangleLeftRoom;
        private System.Windows.Forms.ToolStripButton btnTriangleRightRoom;
        private System.Windows.Forms.ToolStripButton btnPolygon5Room;
        private System.Windows.Forms.ToolStripButton btnPolygon6Room;
    }
}
