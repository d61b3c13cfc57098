/*
 * Displays caller-supplied text in a multiline, non-wrapping box with both scroll bars. A single
 * CLOSE button shuts the dialog with DialogResult.Cancel. LogText may be set before or after the
 * form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public class ViewLogDialog : ThemedForm
    {
        #region Inner Declarations

        private string m_LogText = "";
        #endregion


        #region Constructors/Destructors

        public ViewLogDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        #endregion


        #region Properties

        /// <summary>
        /// The constructor builds the controls, so fldLog is normally present and the setter writes
        /// straight through. The null check only matters if the setter runs before
        /// InitializeComponent.
        /// </summary>
        public string LogText
        {
            set
            {
                m_LogText = value;

                if (fldLog != null)
                {
                    fldLog.Text = value;
                }
            }
            get
            {
                return m_LogText;
            }
        }
        #endregion


        #region Window Events

        private void ViewLogDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Copies the stored text into the box again on load. A null or empty value leaves the
            // box as it is.
            if (!string.IsNullOrEmpty(LogText))
            {
                fldLog.Text = LogText;
            }
        }


        #endregion


        #region Control Events

        /// <summary>
        /// This handler is wired to the CLOSE button, so closing through it reports Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion


        #region Windows Form Designer generated code

        private IContainer components;
        private ButtonEx btnClose;
        private Heading1 lblHeading;
        private PanelEx pnlMain;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TextBoxEx fldLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 30 px heading, a log panel that fills the remaining height, and a 40 px
        /// button row with CLOSE in a centred 125 px column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnClose = new ButtonEx();
            this.lblHeading = new Heading1();
            this.pnlMain = new PanelEx();
            this.fldLog = new TextBoxEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // tblMain
            //
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(798, 575);
            this.tblMain.TabIndex = 0;
            //
            // tblButtons
            //
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 535);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(798, 40);
            this.tblButtons.TabIndex = 1;
            //
            // btnClose
            //
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(339, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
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
            this.lblHeading.Size = new Size(798, 30);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "LOG";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            //
            // pnlMain
            //
            this.pnlMain.Controls.Add(this.fldLog);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(3, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(5, 5, 0, 5);
            this.pnlMain.Size = new Size(792, 499);
            this.pnlMain.TabIndex = 3;
            //
            // fldLog
            //
            this.fldLog.Dock = DockStyle.Fill;
            this.fldLog.Location = new Point(8, 8);
            this.fldLog.Multiline = true;
            this.fldLog.Name = "fldLog";
            this.fldLog.ScrollBars = ScrollBars.Both;
            this.fldLog.Size = new Size(781, 483);
            this.fldLog.TabIndex = 0;
            this.fldLog.WordWrap = false;
            //
            // ViewLogDialog
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewLogDialog";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LOG";
            this.Load += new EventHandler(this.ViewLogDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
