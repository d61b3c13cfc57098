namespace ElteRio.Windows
{
    partial class DbConnectionDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbConnectionDialog));
            this.tblMain = new TableLayoutPanelEx();
            this.ctrlDbConnection = new DbConnectionControl();
            this.lblHeading = new Heading2();
            this.tblButtonsPanel = new TableLayoutPanelEx();
            this.btnSave = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.tblMain.SuspendLayout();
            this.tblButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ctrlDbConnection, 0, 1);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtonsPanel, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tblMain.Size = new System.Drawing.Size(398, 448);
            this.tblMain.TabIndex = 0;
            // 
            // ctrlDbConnection
            // 
            this.ctrlDbConnection._AllowChangingAuthenticationType = true;
            this.ctrlDbConnection._AllowChangingDBMSType = true;
            this.ctrlDbConnection.AuthenticationType = "";
            this.ctrlDbConnection.DbPassword = ".";
            this.ctrlDbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDbConnection.Location = new System.Drawing.Point(0, 30);
            this.ctrlDbConnection.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDbConnection.Name = "ctrlDbConnection";
            this.ctrlDbConnection.Size = new System.Drawing.Size(398, 376);
            this.ctrlDbConnection.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(398, 30);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "DATABASE SETTINGS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeading._ThemeEnabled = true;
            // 
            // tblButtonsPanel
            // 
            this.tblButtonsPanel.ColumnCount = 4;
            this.tblButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtonsPanel.Controls.Add(this.btnSave, 1, 0);
            this.tblButtonsPanel.Controls.Add(this.btnClose, 2, 0);
            this.tblButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtonsPanel.Location = new System.Drawing.Point(0, 406);
            this.tblButtonsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtonsPanel.Name = "tblButtonsPanel";
            this.tblButtonsPanel.RowCount = 1;
            this.tblButtonsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtonsPanel.Size = new System.Drawing.Size(398, 42);
            this.tblButtonsPanel.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(78, 4);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(117, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(203, 4);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(117, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DbConnectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 473);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 48);
            this.Name = "DbConnectionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DATABASE SETTINGS";
            this.Load += new System.EventHandler(this.DbConnectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private DbConnectionControl ctrlDbConnection;
        private Heading2 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtonsPanel;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
    }
}
