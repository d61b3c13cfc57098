using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    partial class PurchaseTerminalSettings
    {
        private IContainer components = null;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PurchaseTerminalSettings));
            tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
            btnSmallest = new ElteRio.Windows.ButtonEx();
            btnSmall = new ElteRio.Windows.ButtonEx();
            btnLarge = new ElteRio.Windows.ButtonEx();
            btnMedium = new ElteRio.Windows.ButtonEx();
            btnLargest = new ElteRio.Windows.ButtonEx();
            btnPrev = new ElteRio.Windows.ButtonEx();
            btnNext = new ElteRio.Windows.ButtonEx();
            btnSave = new ElteRio.Windows.ButtonEx();
            btnExit = new ElteRio.Windows.ButtonEx();
            pnlViewer = new Panel();
            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(tblButtons, 0, 1);
            tblMain.Controls.Add(pnlViewer, 0, 0);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new System.Drawing.Point(0, 0);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 2;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tblMain.Size = new System.Drawing.Size(800, 600);
            tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 9;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tblButtons.Controls.Add(btnSmallest, 5, 0);
            tblButtons.Controls.Add(btnSmall, 4, 0);
            tblButtons.Controls.Add(btnLarge, 2, 0);
            tblButtons.Controls.Add(btnMedium, 3, 0);
            tblButtons.Controls.Add(btnLargest, 1, 0);
            tblButtons.Controls.Add(btnPrev, 0, 0);
            tblButtons.Controls.Add(btnNext, 6, 0);
            tblButtons.Controls.Add(btnSave, 7, 0);
            tblButtons.Controls.Add(btnExit, 8, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new System.Drawing.Point(0, 550);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new System.Drawing.Size(800, 50);
            tblButtons.TabIndex = 0;
            // 
            // btnSmallest
            // 
            btnSmallest.BackColor = System.Drawing.Color.Transparent;
            btnSmallest.DisplayText = "";
            btnSmallest.Dock = DockStyle.Fill;
            btnSmallest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSmallest.Location = new System.Drawing.Point(453, 3);
            btnSmallest.Name = "btnSmallest";
            btnSmallest.Size = new System.Drawing.Size(84, 44);
            btnSmallest.TabIndex = 6;
            btnSmallest.Text = "Smallest";
            btnSmallest.UseVisualStyleBackColor = true;
            btnSmallest.Click += btnSmallest_Click;
            // 
            // btnSmall
            // 
            btnSmall.BackColor = System.Drawing.Color.Transparent;
            btnSmall.DisplayText = "";
            btnSmall.Dock = DockStyle.Fill;
            btnSmall.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSmall.Location = new System.Drawing.Point(363, 3);
            btnSmall.Name = "btnSmall";
            btnSmall.Size = new System.Drawing.Size(84, 44);
            btnSmall.TabIndex = 5;
            btnSmall.Text = "Small";
            btnSmall.UseVisualStyleBackColor = true;
            btnSmall.Click += btnSmall_Click;
            // 
            // btnLarge
            // 
            btnLarge.BackColor = System.Drawing.Color.Transparent;
            btnLarge.DisplayText = "";
            btnLarge.Dock = DockStyle.Fill;
            btnLarge.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLarge.Location = new System.Drawing.Point(183, 3);
            btnLarge.Name = "btnLarge";
            btnLarge.Size = new System.Drawing.Size(84, 44);
            btnLarge.TabIndex = 4;
            btnLarge.Text = "Large";
            btnLarge.UseVisualStyleBackColor = true;
            btnLarge.Click += btnLarge_Click;
            // 
            // btnMedium
            // 
            btnMedium.BackColor = System.Drawing.Color.Transparent;
            btnMedium.DisplayText = "";
            btnMedium.Dock = DockStyle.Fill;
            btnMedium.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnMedium.Location = new System.Drawing.Point(273, 3);
            btnMedium.Name = "btnMedium";
            btnMedium.Size = new System.Drawing.Size(84, 44);
            btnMedium.TabIndex = 3;
            btnMedium.Text = "Medium";
            btnMedium.UseVisualStyleBackColor = true;
            btnMedium.Click += btnMedium_Click;
            // 
            // btnLargest
            // 
            btnLargest.BackColor = System.Drawing.Color.Transparent;
            btnLargest.DisplayText = "";
            btnLargest.Dock = DockStyle.Fill;
            btnLargest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLargest.Location = new System.Drawing.Point(93, 3);
            btnLargest.Name = "btnLargest";
            btnLargest.Size = new System.Drawing.Size(84, 44);
            btnLargest.TabIndex = 2;
            btnLargest.Text = "Largest";
            btnLargest.UseVisualStyleBackColor = true;
            btnLargest.Click += btnLargest_Click;
            // 
            // btnPrev
            // 
            btnPrev.BackColor = System.Drawing.Color.Transparent;
            btnPrev.DisplayText = "";
            btnPrev.Dock = DockStyle.Fill;
            btnPrev.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPrev.Location = new System.Drawing.Point(3, 3);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new System.Drawing.Size(84, 44);
            btnPrev.TabIndex = 1;
            btnPrev.Text = "Previous";
            btnPrev.UseVisualStyleBackColor = true;
            btnPrev.Click += btnPrev_Click;
            // 
            // btnNext
            // 
            btnNext.BackColor = System.Drawing.Color.Transparent;
            btnNext.DisplayText = "";
            btnNext.Dock = DockStyle.Fill;
            btnNext.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnNext.Location = new System.Drawing.Point(543, 3);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(84, 44);
            btnNext.TabIndex = 0;
            btnNext.Text = "Next";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.Color.Transparent;
            btnSave.DisplayText = "";
            btnSave.Dock = DockStyle.Fill;
            btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnSave.Image = Properties.Resources.save_32x32;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Location = new System.Drawing.Point(633, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(79, 44);
            btnSave.TabIndex = 7;
            btnSave.Text = "SAVE";
            btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnExit
            // 
            btnExit.BackColor = System.Drawing.Color.Transparent;
            btnExit.DisplayText = "";
            btnExit.Dock = DockStyle.Fill;
            btnExit.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnExit.Image = Properties.Resources.exit_32x32;
            btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.Location = new System.Drawing.Point(718, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(79, 44);
            btnExit.TabIndex = 8;
            btnExit.Text = "EXIT";
            btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // pnlViewer
            // 
            pnlViewer.Dock = DockStyle.Fill;
            pnlViewer.Location = new System.Drawing.Point(0, 0);
            pnlViewer.Margin = new Padding(0);
            pnlViewer.Name = "pnlViewer";
            pnlViewer.Size = new System.Drawing.Size(800, 550);
            pnlViewer.TabIndex = 1;
            // 
            // PurchaseTerminalSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(800, 600);
            ControlBox = false;
            Controls.Add(tblMain);
            FormBorderStyle = FormBorderStyle.None;

            Icon = Properties.Resources.system_icon_16x16;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PurchaseTerminalSettings";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PurchaseTerminalSettings";
            Load += new System.EventHandler(PurchaseTerminalSettings_Load);
            tblMain.ResumeLayout(false);
            tblButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnNext;
        private ElteRio.Windows.ButtonEx btnPrev;
        private ElteRio.Windows.ButtonEx btnLargest;
        private ElteRio.Windows.ButtonEx btnMedium;
        private ElteRio.Windows.ButtonEx btnLarge;
        private ElteRio.Windows.ButtonEx btnSmall;
        private ElteRio.Windows.ButtonEx btnSmallest;
        private Panel pnlViewer;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnExit;
    }
}
