namespace ElteRio.Windows
{
	partial class ProgressDialog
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
			this.lblMessage = new System.Windows.Forms.Label();
			this.pbOperationInProgress = new System.Windows.Forms.ProgressBar();
			this.timerDisplayStatusMessages = new System.Windows.Forms.Timer(this.components);
			this.pnlMain.SuspendLayout();
			this.tblMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.Controls.Add(this.tblMain);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(1, 24);
			this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Padding = new System.Windows.Forms.Padding(20);
			this.pnlMain.Size = new System.Drawing.Size(448, 100);
			this.pnlMain.TabIndex = 0;
			// 
			// tblMain
			// 
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.lblMessage, 0, 1);
			this.tblMain.Controls.Add(this.pbOperationInProgress, 0, 2);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(20, 20);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 4;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblMain.Size = new System.Drawing.Size(408, 60);
			this.tblMain.TabIndex = 1;
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Location = new System.Drawing.Point(3, 2);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(402, 28);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Preparing to start. Please wait...";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbOperationInProgress
			// 
			this.pbOperationInProgress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbOperationInProgress.Location = new System.Drawing.Point(3, 33);
			this.pbOperationInProgress.Name = "pbOperationInProgress";
			this.pbOperationInProgress.Size = new System.Drawing.Size(402, 22);
			this.pbOperationInProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pbOperationInProgress.TabIndex = 1;
			// 
			// timerDisplayStatusMessages
			// 
			this.timerDisplayStatusMessages.Tick += new System.EventHandler(this.timerDisplayStatusMessages_Tick);
			// 
			// ProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.ClientSize = new System.Drawing.Size(450, 125);
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 39);
			this.Name = "ProgressDialog";
			this.Sizable = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress Box Title";
			this.Deactivate += new System.EventHandler(this.ProgressDialog_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
			this.Load += new System.EventHandler(this.ProgressDialog_Load);
			this.pnlMain.ResumeLayout(false);
			this.tblMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ProgressBar pbOperationInProgress;
		private System.Windows.Forms.Timer timerDisplayStatusMessages;
	}
}
