namespace ElteRio.Barcoder.BarcodeDesigner
{
    partial class LineHorizontalControlProperties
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
            this.tbProperties = new System.Windows.Forms.ToolStrip();
            this.lblHeadingProperties = new System.Windows.Forms.ToolStripLabel();
            this.tblBorderStyle = new System.Windows.Forms.TableLayoutPanel();
            this.lblLineStyle = new System.Windows.Forms.Label();
            this.cboLineStyle = new System.Windows.Forms.ComboBox();
            this.tblBorderColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblLineColorValue = new System.Windows.Forms.Label();
            this.tblBorderSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblLineHeight = new System.Windows.Forms.Label();
            this.nudLineHeightValue = new System.Windows.Forms.NumericUpDown();
            this.tblWidth = new System.Windows.Forms.TableLayoutPanel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidthUnit = new System.Windows.Forms.Label();
            this.lblHeightUnit = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.tblHeight = new System.Windows.Forms.TableLayoutPanel();
            this.tblMain.SuspendLayout();
            this.tbProperties.SuspendLayout();
            this.tblBorderStyle.SuspendLayout();
            this.tblBorderColor.SuspendLayout();
            this.tblBorderSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineHeightValue)).BeginInit();
            this.tblWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.tblHeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbProperties, 0, 0);
            this.tblMain.Controls.Add(this.tblBorderStyle, 0, 5);
            this.tblMain.Controls.Add(this.tblBorderColor, 0, 4);
            this.tblMain.Controls.Add(this.tblBorderSize, 0, 3);
            this.tblMain.Controls.Add(this.tblHeight, 0, 2);
            this.tblMain.Controls.Add(this.tblWidth, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 8;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(243, 327);
            this.tblMain.TabIndex = 0;
            // 
            // tbProperties
            // 
            this.tbProperties.AutoSize = false;
            this.tbProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblHeadingProperties});
            this.tbProperties.Location = new System.Drawing.Point(0, 0);
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.Size = new System.Drawing.Size(243, 26);
            this.tbProperties.TabIndex = 8;
            this.tbProperties.Text = "toolStrip1";
            // 
            // lblHeadingProperties
            // 
            this.lblHeadingProperties.Name = "lblHeadingProperties";
            this.lblHeadingProperties.Size = new System.Drawing.Size(143, 23);
            this.lblHeadingProperties.Text = "Horizontal Line Properties";
            // 
            // tblBorderStyle
            // 
            this.tblBorderStyle.ColumnCount = 3;
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblBorderStyle.Controls.Add(this.lblLineStyle, 0, 0);
            this.tblBorderStyle.Controls.Add(this.cboLineStyle, 1, 0);
            this.tblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderStyle.Location = new System.Drawing.Point(0, 130);
            this.tblBorderStyle.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderStyle.Name = "tblBorderStyle";
            this.tblBorderStyle.RowCount = 1;
            this.tblBorderStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.Size = new System.Drawing.Size(243, 26);
            this.tblBorderStyle.TabIndex = 7;
            // 
            // lblLineStyle
            // 
            this.lblLineStyle.AutoSize = true;
            this.lblLineStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyle.Location = new System.Drawing.Point(3, 3);
            this.lblLineStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineStyle.Name = "lblLineStyle";
            this.lblLineStyle.Size = new System.Drawing.Size(79, 20);
            this.lblLineStyle.TabIndex = 2;
            this.lblLineStyle.Text = "Line Style : ";
            this.lblLineStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboLineStyle
            // 
            this.cboLineStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineStyle.FormattingEnabled = true;
            this.cboLineStyle.Location = new System.Drawing.Point(88, 3);
            this.cboLineStyle.Name = "cboLineStyle";
            this.cboLineStyle.Size = new System.Drawing.Size(147, 21);
            this.cboLineStyle.TabIndex = 3;
            this.cboLineStyle.SelectedIndexChanged += new System.EventHandler(this.cboLineStyle_SelectedIndexChanged);
            // 
            // tblBorderColor
            // 
            this.tblBorderColor.ColumnCount = 3;
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Controls.Add(this.lblLineColor, 0, 0);
            this.tblBorderColor.Controls.Add(this.lblLineColorValue, 1, 0);
            this.tblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderColor.Location = new System.Drawing.Point(0, 104);
            this.tblBorderColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderColor.Name = "tblBorderColor";
            this.tblBorderColor.RowCount = 1;
            this.tblBorderColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Size = new System.Drawing.Size(243, 26);
            this.tblBorderColor.TabIndex = 6;
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineColor.Location = new System.Drawing.Point(3, 3);
            this.lblLineColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(79, 20);
            this.lblLineColor.TabIndex = 2;
            this.lblLineColor.Text = "Line Color : ";
            this.lblLineColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLineColorValue
            // 
            this.lblLineColorValue.BackColor = System.Drawing.Color.White;
            this.lblLineColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblLineColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineColorValue.Name = "lblLineColorValue";
            this.lblLineColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblLineColorValue.TabIndex = 3;
            this.lblLineColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLineColorValue_MouseDown);
            this.lblLineColorValue.MouseHover += new System.EventHandler(this.lblLineColorValue_MouseHover);
            // 
            // tblBorderSize
            // 
            this.tblBorderSize.ColumnCount = 3;
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Controls.Add(this.lblLineHeight, 0, 0);
            this.tblBorderSize.Controls.Add(this.nudLineHeightValue, 1, 0);
            this.tblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderSize.Location = new System.Drawing.Point(0, 78);
            this.tblBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderSize.Name = "tblBorderSize";
            this.tblBorderSize.RowCount = 1;
            this.tblBorderSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Size = new System.Drawing.Size(243, 26);
            this.tblBorderSize.TabIndex = 5;
            // 
            // lblLineHeight
            // 
            this.lblLineHeight.AutoSize = true;
            this.lblLineHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineHeight.Location = new System.Drawing.Point(3, 3);
            this.lblLineHeight.Margin = new System.Windows.Forms.Padding(3);
            this.lblLineHeight.Name = "lblLineHeight";
            this.lblLineHeight.Size = new System.Drawing.Size(79, 20);
            this.lblLineHeight.TabIndex = 1;
            this.lblLineHeight.Text = "Line Height : ";
            this.lblLineHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLineHeightValue
            // 
            this.nudLineHeightValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLineHeightValue.Location = new System.Drawing.Point(88, 3);
            this.nudLineHeightValue.Name = "nudLineHeightValue";
            this.nudLineHeightValue.Size = new System.Drawing.Size(59, 20);
            this.nudLineHeightValue.TabIndex = 2;
            this.nudLineHeightValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLineHeightValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLineHeightValue.ValueChanged += new System.EventHandler(this.nudLineHeightValue_ValueChanged);
            // 
            // tblWidth
            // 
            this.tblWidth.ColumnCount = 3;
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Controls.Add(this.lblWidth, 0, 0);
            this.tblWidth.Controls.Add(this.nudWidth, 1, 0);
            this.tblWidth.Controls.Add(this.lblWidthUnit, 2, 0);
            this.tblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWidth.Location = new System.Drawing.Point(0, 26);
            this.tblWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tblWidth.Name = "tblWidth";
            this.tblWidth.RowCount = 1;
            this.tblWidth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Size = new System.Drawing.Size(243, 26);
            this.tblWidth.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidth.Location = new System.Drawing.Point(3, 3);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(79, 20);
            this.lblWidth.TabIndex = 1;
            this.lblWidth.Text = "Width : ";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudWidth
            // 
            this.nudWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudWidth.Location = new System.Drawing.Point(88, 3);
            this.nudWidth.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(59, 20);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblWidthUnit
            // 
            this.lblWidthUnit.AutoSize = true;
            this.lblWidthUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidthUnit.Location = new System.Drawing.Point(153, 3);
            this.lblWidthUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.lblWidthUnit.Size = new System.Drawing.Size(87, 20);
            this.lblWidthUnit.TabIndex = 3;
            this.lblWidthUnit.Text = "Pixels";
            this.lblWidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeightUnit
            // 
            this.lblHeightUnit.AutoSize = true;
            this.lblHeightUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeightUnit.Location = new System.Drawing.Point(153, 3);
            this.lblHeightUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeightUnit.Name = "lblHeightUnit";
            this.lblHeightUnit.Size = new System.Drawing.Size(87, 20);
            this.lblHeightUnit.TabIndex = 3;
            this.lblHeightUnit.Text = "Pixels";
            this.lblHeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeight
            // 
            this.nudHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudHeight.Location = new System.Drawing.Point(88, 3);
            this.nudHeight.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(59, 20);
            this.nudHeight.TabIndex = 2;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeight.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeight.Location = new System.Drawing.Point(3, 3);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(79, 20);
            this.lblHeight.TabIndex = 1;
            this.lblHeight.Text = "Height : ";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblHeight
            // 
            this.tblHeight.ColumnCount = 3;
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Controls.Add(this.lblHeight, 0, 0);
            this.tblHeight.Controls.Add(this.nudHeight, 1, 0);
            this.tblHeight.Controls.Add(this.lblHeightUnit, 2, 0);
            this.tblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeight.Location = new System.Drawing.Point(0, 52);
            this.tblHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeight.Name = "tblHeight";
            this.tblHeight.RowCount = 1;
            this.tblHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Size = new System.Drawing.Size(243, 26);
            this.tblHeight.TabIndex = 1;
            // 
            // LineHorizontalControlProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "LineHorizontalControlProperties";
            this.Size = new System.Drawing.Size(243, 327);
            this.Load += new System.EventHandler(this.LineHorizontalControlProperties_Load);
            this.tblMain.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbProperties.PerformLayout();
            this.tblBorderStyle.ResumeLayout(false);
            this.tblBorderStyle.PerformLayout();
            this.tblBorderColor.ResumeLayout(false);
            this.tblBorderColor.PerformLayout();
            this.tblBorderSize.ResumeLayout(false);
            this.tblBorderSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineHeightValue)).EndInit();
            this.tblWidth.ResumeLayout(false);
            this.tblWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.tblHeight.ResumeLayout(false);
            this.tblHeight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblWidthUnit;
        private System.Windows.Forms.TableLayoutPanel tblBorderSize;
        private System.Windows.Forms.Label lblLineHeight;
        private System.Windows.Forms.NumericUpDown nudLineHeightValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderColor;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.Label lblLineColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderStyle;
        private System.Windows.Forms.Label lblLineStyle;
        private System.Windows.Forms.ComboBox cboLineStyle;
        private System.Windows.Forms.ToolStrip tbProperties;
        private System.Windows.Forms.ToolStripLabel lblHeadingProperties;
        private System.Windows.Forms.TableLayoutPanel tblHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label lblHeightUnit;
    }
}
