namespace ElteRio.LinkedPOS
{
    partial class ChartOfAccountsControl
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
            this.components = new System.ComponentModel.Container();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblChartOfAccounts = new ElteRio.Windows.Heading1();
            this.tvChartOfAccounts = new System.Windows.Forms.TreeView();
            this.ctrlAccountLedger = new ElteRio.LinkedPOS.AccountLedgerControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            this.splitterMain.Panel2.Controls.Add(this.ctrlAccountLedger);
            this.splitterMain.Size = new System.Drawing.Size(1000, 600);
            this.splitterMain.SplitterDistance = 300;
            this.splitterMain.TabIndex = 0;
            // 
            // tblTreeView
            // 
            this.tblTreeView.BackColor = System.Drawing.Color.White;
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.lblChartOfAccounts, 0, 0);
            this.tblTreeView.Controls.Add(this.tvChartOfAccounts, 0, 1);
            this.tblTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 2;
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.TabIndex = 0;
            // 
            // lblChartOfAccounts
            // 
            this.lblChartOfAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChartOfAccounts.Name = "lblChartOfAccounts";
            this.lblChartOfAccounts.Text = "CHART_OF_ACCOUNTS";
            // 
            // tvChartOfAccounts
            // 
            this.tvChartOfAccounts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvChartOfAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvChartOfAccounts.HideSelection = false;
            this.tvChartOfAccounts.Name = "tvChartOfAccounts";
            this.tvChartOfAccounts.TabIndex = 1;
            this.tvChartOfAccounts.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvChartOfAccounts_NodeMouseClick);
            // 
            // ctrlAccountLedger
            // 
            this.ctrlAccountLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlAccountLedger.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlAccountLedger.Name = "ctrlAccountLedger";
            this.ctrlAccountLedger.TabIndex = 0;
            // 
            // ChartOfAccountsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ChartOfAccountsControl";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.ChartOfAccountsControl_Load);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitterMain;
        private ElteRio.Windows.TableLayoutPanelEx tblTreeView;
        private ElteRio.Windows.Heading1 lblChartOfAccounts;
        private System.Windows.Forms.TreeView tvChartOfAccounts;
        private ElteRio.LinkedPOS.AccountLedgerControl ctrlAccountLedger;
    }
}
