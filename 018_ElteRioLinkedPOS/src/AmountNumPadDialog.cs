using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Touch number pad for one amount. The amount passed in is shown first; the first key pressed
    /// replaces it, later keys append. At most _DecimalPlaces digits can follow the point. OK
    /// returns the keyed amount in _Amount.
    /// </summary>
    public class AmountNumPadDialog : ThemedForm
    {
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Amount;
        public decimal _Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; m_AmountStr = value.ToString(CultureInfo.InvariantCulture); m_Replace = true; ShowAmount(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DecimalPlaces = 2;
        public int _DecimalPlaces
        {
            get { return m_DecimalPlaces; }
            set { m_DecimalPlaces = value; }
        }

        /// <summary>
        /// Caption above the screen; the dialog title by default.
        /// </summary>
        protected string m_Caption = "AMOUNT";

        #endregion

        private string m_AmountStr = "0";
        private bool m_Replace = true;

        public AmountNumPadDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;

            Text = CLocale.GetTextByName(m_Caption);
            lblCaption.Text = Text;
            btnOK.Text = CLocale.GetTextByName("OK", "OK");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            ShowAmount();
        }

        /// <summary>
        /// Adds one key to the screen: a digit, "00", "." or "C" (clear) and "<" (backspace).
        /// </summary>
        protected void PressKey(string key)
        {
            string text = m_Replace ? "0" : m_AmountStr;
            m_Replace = false;

            if (key == "C")
                text = "0";
            else if (key == "<")
                text = text.Length > 1 ? text.Substring(0, text.Length - 1) : "0";
            else if (key == ".")
            {
                if (_DecimalPlaces > 0 && !text.Contains(".")) text += ".";
            }
            else
            {
                int dot = text.IndexOf('.');
                // Digits after the point are limited to the decimal places.
                if (dot >= 0 && text.Length - dot - 1 + key.Length > _DecimalPlaces) return;
                text = text == "0" ? key.TrimStart('0') : text + key;
                if (text.Length == 0) text = "0";
            }

            decimal value;
            if (!decimal.TryParse(text.EndsWith(".") ? text + "0" : text, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return;

            m_AmountStr = text;
            m_Amount = value;
            ShowAmount();
        }

        private void ShowAmount()
        {
            if (lblScreen != null) lblScreen.Text = m_AmountStr;
        }

        /// <summary>
        /// Checks the keyed amount before the dialog closes with OK; returning false keeps it open.
        /// </summary>
        protected virtual bool ValidateAmount()
        {
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateAmount()) return;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            PressKey((string)((Control)sender).Tag);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData >= Keys.D0 && keyData <= Keys.D9) { PressKey(((int)(keyData - Keys.D0)).ToString()); return true; }
            if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9) { PressKey(((int)(keyData - Keys.NumPad0)).ToString()); return true; }
            switch (keyData)
            {
                case Keys.Decimal:
                case Keys.OemPeriod: PressKey("."); return true;
                case Keys.Back: PressKey("<"); return true;
                case Keys.Delete: PressKey("C"); return true;
                case Keys.Enter: btnOK.PerformClick(); return true;
                case Keys.Escape: DialogResult = DialogResult.Cancel; return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblKeys;
        private Label lblCaption;
        protected Label lblScreen;
        private Button btnOK;
        private Button btnCancel;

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
            this.tblMain = new TableLayoutPanel();
            this.tblKeys = new TableLayoutPanel();
            this.lblCaption = new Label();
            this.lblScreen = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tblMain.SuspendLayout();
            this.tblKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
            this.tblMain.Controls.Add(this.lblScreen, 0, 1);
            this.tblMain.Controls.Add(this.tblKeys, 0, 2);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScreen
            // 
            this.lblScreen.BorderStyle = BorderStyle.FixedSingle;
            this.lblScreen.Dock = DockStyle.Fill;
            this.lblScreen.Font = new Font("Arial", 24F, FontStyle.Bold);
            this.lblScreen.Name = "lblScreen";
            this.lblScreen.Text = "0";
            this.lblScreen.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tblKeys: 7 8 9 / 4 5 6 / 1 2 3 / 0 00 . / C < and OK Cancel
            // 
            this.tblKeys.ColumnCount = 3;
            this.tblKeys.RowCount = 6;
            for (int c = 0; c < 3; c++) this.tblKeys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            for (int r = 0; r < 6; r++) this.tblKeys.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "00", ".", "C", "<" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = new Button { Text = keys[i], Tag = keys[i], Dock = DockStyle.Fill, Font = new Font("Arial", 16F, FontStyle.Bold), Name = "btnKey" + i };
                key.Click += new EventHandler(this.btnKey_Click);
                this.tblKeys.Controls.Add(key, i % 3, i / 3);
            }
            this.tblKeys.Controls.Add(this.btnOK, 2, 4);
            this.tblKeys.Controls.Add(this.btnCancel, 0, 5);
            this.tblKeys.SetColumnSpan(this.btnCancel, 3);
            this.tblKeys.Dock = DockStyle.Fill;
            this.tblKeys.Name = "tblKeys";
            // 
            // btnOK
            // 
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // AmountNumPadDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 420);
            this.Controls.Add(this.tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmountNumPadDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AMOUNT";
            this.tblKeys.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
