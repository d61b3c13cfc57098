namespace ElteRio.LinkedPOS
{
    partial class RestaurantFloorLayoutControl
    {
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
            this.tbFloor = new System.Windows.Forms.ToolStrip();
            this.lblFloorName = new System.Windows.Forms.ToolStripLabel();
            this.txtFloorName = new System.Windows.Forms.ToolStripTextBox();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRectangleTable = new System.Windows.Forms.ToolStripButton();
            this.btnOvalHorizontalTable = new System.Windows.Forms.ToolStripButton();
            this.btnOvalVerticalTable = new System.Windows.Forms.ToolStripButton();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblTableName = new System.Windows.Forms.ToolStripLabel();
            this.txtTableName = new System.Windows.Forms.ToolStripTextBox();
            this.btnDeleteTable = new System.Windows.Forms.ToolStripButton();
            this.ctrlCanvas = new ElteRio.LinkedPOS.RestaurantFloorDesignCanvas();
            this.tbFloor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFloor
            // 
            this.tbFloor.AutoSize = false;
            this.tbFloor.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbFloor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbFloor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFloorName,
            this.txtFloorName,
            this.sep1,
            this.btnRectangleTable,
            this.btnOvalHorizontalTable,
            this.btnOvalVerticalTable,
            this.sep2,
            this.lblTableName,
            this.txtTableName,
            this.btnDeleteTable});
            this.tbFloor.Name = "tbFloor";
            this.tbFloor.Size = new System.Drawing.Size(700, 32);
            this.tbFloor.TabIndex = 0;
            // 
            // lblFloorName
            // 
            this.lblFloorName.Name = "lblFloorName";
            this.lblFloorName.Text = "FLOOR_NAME";
            // 
            // txtFloorName
            // 
            this.txtFloorName.MaxLength = 50;
            this.txtFloorName.Name = "txtFloorName";
            this.txtFloorName.Size = new System.Drawing.Size(140, 32);
            this.txtFloorName.TextChanged += new System.EventHandler(this.txtFloorName_TextChanged);
            // 
            // btnRectangleTable
            // 
            this.btnRectangleTable.Image = global::ElteRio.LinkedPOS.Properties.Resources.tables_32x32;
            this.btnRectangleTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRectangleTable.Name = "btnRectangleTable";
            this.btnRectangleTable.Text = "RECTANGLE_TABLE";
            this.btnRectangleTable.Click += new System.EventHandler(this.btnRectangleTable_Click);
            // 
            // btnOvalHorizontalTable
            // 
            this.btnOvalHorizontalTable.Name = "btnOvalHorizontalTable";
            this.btnOvalHorizontalTable.Text = "OVAL_HORIZONTAL_TABLE";
            this.btnOvalHorizontalTable.Click += new System.EventHandler(this.btnOvalHorizontalTable_Click);
            // 
            // btnOvalVerticalTable
            // 
            this.btnOvalVerticalTable.Name = "btnOvalVerticalTable";
            this.btnOvalVerticalTable.Text = "OVAL_VERTICAL_TABLE";
            this.btnOvalVerticalTable.Click += new System.EventHandler(this.btnOvalVerticalTable_Click);
            // 
            // lblTableName
            // 
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Text = "TABLE_NAME";
            // 
            // txtTableName
            // 
            this.txtTableName.MaxLength = 20;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(80, 32);
            this.txtTableName.Leave += new System.EventHandler(this.txtTableName_Leave);
            // 
            // btnDeleteTable
            // 
            this.btnDeleteTable.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_24x24;
            this.btnDeleteTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteTable.Name = "btnDeleteTable";
            this.btnDeleteTable.Text = "DELETE";
            this.btnDeleteTable.Click += new System.EventHandler(this.btnDeleteTable_Click);
            // 
            // ctrlCanvas
            // 
            this.ctrlCanvas.AutoScroll = true;
            this.ctrlCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCanvas.Name = "ctrlCanvas";
            this.ctrlCanvas.TabIndex = 1;
            this.ctrlCanvas.OnFloorObjectActivated += new RestaurantFloorCanvasObjectActivated(this.ctrlCanvas_OnFloorObjectActivated);
            // 
            // RestaurantFloorLayoutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlCanvas);
            this.Controls.Add(this.tbFloor);
            this.Name = "RestaurantFloorLayoutControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.RestaurantFloorLayoutControl_Load);
            this.tbFloor.ResumeLayout(false);
            this.tbFloor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip tbFloor;
        private System.Windows.Forms.ToolStripLabel lblFloorName;
        private System.Windows.Forms.ToolStripTextBox txtFloorName;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton btnRectangleTable;
        private System.Windows.Forms.ToolStripButton btnOvalHorizontalTable;
        private System.Windows.Forms.ToolStripButton btnOvalVerticalTable;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripLabel lblTableName;
        private System.Windows.Forms.ToolStripTextBox txtTableName;
        private System.Windows.Forms.ToolStripButton btnDeleteTable;
        private RestaurantFloorDesignCanvas ctrlCanvas;
    }
}
