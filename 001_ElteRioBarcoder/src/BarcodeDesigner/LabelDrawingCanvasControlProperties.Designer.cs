namespace ElteRio.Barcoder.BarcodeDesigner
{
    partial class LabelDrawingCanvasControlProperties
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblLabelWidth;
        private System.Windows.Forms.Label lblLabelWidth;
        private System.Windows.Forms.NumericUpDown nudLabelWidth;
        private System.Windows.Forms.Label lblLabelWidthUnit;
        private System.Windows.Forms.TableLayoutPanel tblLabelHeight;
        private System.Windows.Forms.Label lblLabelHeight;
        private System.Windows.Forms.NumericUpDown nudLabelHeight;
        private System.Windows.Forms.Label lblLabelHeightUnit;
        private System.Windows.Forms.TableLayoutPanel tblBackColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblBackColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderSize;
        private System.Windows.Forms.Label lblBorderSize;
        private System.Windows.Forms.NumericUpDown nudBorderSizeValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderColor;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Label lblBorderColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderStyle;
        private System.Windows.Forms.Label lblBorderStyle;
        private System.Windows.Forms.ComboBox cboBorderStyle;
        private System.Windows.Forms.ToolStrip tbProperties;
        private System.Windows.Forms.ToolStripLabel lblHeadingProperties;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.cboBorderStyle = new System.Windows.Forms.ComboBox();
            this.tblBorderColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.lblBorderColorValue = new System.Windows.Forms.Label();
            this.tblBorderSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderSize = new System.Windows.Forms.Label();
            this.nudBorderSizeValue = new System.Windows.Forms.NumericUpDown();
            this.tblLabelHeight = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelHeight = new System.Windows.Forms.Label();
            this.nudLabelHeight = new System.Windows.Forms.NumericUpDown();
            this.lblLabelHeightUnit = new System.Windows.Forms.Label();
            this.tblLabelWidth = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelWidth = new System.Windows.Forms.Label();
            this.nudLabelWidth = new System.Windows.Forms.NumericUpDown();
            this.lblLabelWidthUnit = new System.Windows.Forms.Label();
            this.tblBackColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblBackColorValue = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.tbProperties.SuspendLayout();
            this.tblBorderStyle.SuspendLayout();
            this.tblBorderColor.SuspendLayout();
            this.tblBorderSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).BeginInit();
            this.tblLabelHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelHeight)).BeginInit();
            this.tblLabelWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).BeginInit();
            this.tblBackColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbProperties, 0, 0);
            this.tblMain.Controls.Add(this.tblBorderStyle, 0, 5);
            this.tblMain.Controls.Add(this.tblBorderColor, 0, 6);
            this.tblMain.Controls.Add(this.tblBorderSize, 0, 4);
            this.tblMain.Controls.Add(this.tblLabelHeight, 0, 2);
            this.tblMain.Controls.Add(this.tblLabelWidth, 0, 1);
            this.tblMain.Controls.Add(this.tblBackColor, 0, 3);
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
            this.tblMain.Size = new System.Drawing.Size(243, 294);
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
            this.tbProperties.TabIndex = 9;
            this.tbProperties.Text = "toolStrip1";
            // 
            // lblHeadingProperties
            // 
            this.lblHeadingProperties.Name = "lblHeadingProperties";
            this.lblHeadingProperties.Size = new System.Drawing.Size(91, 23);
            this.lblHeadingProperties.Text = "Label Properties";
            // 
            // tblBorderStyle
            // 
            this.tblBorderStyle.ColumnCount = 3;
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblBorderStyle.Controls.Add(this.lblBorderStyle, 0, 0);
            this.tblBorderStyle.Controls.Add(this.cboBorderStyle, 1, 0);
            this.tblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderStyle.Location = new System.Drawing.Point(0, 130);
            this.tblBorderStyle.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderStyle.Name = "tblBorderStyle";
            this.tblBorderStyle.RowCount = 1;
            this.tblBorderStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.Size = new System.Drawing.Size(243, 26);
            this.tblBorderStyle.TabIndex = 8;
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderStyle.Location = new System.Drawing.Point(3, 3);
            this.lblBorderStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(79, 20);
            this.lblBorderStyle.TabIndex = 2;
            this.lblBorderStyle.Text = "Border Style : ";
            this.lblBorderStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBorderStyle.FormattingEnabled = true;
            this.cboBorderStyle.Location = new System.Drawing.Point(88, 3);
            this.cboBorderStyle.Name = "cboBorderStyle";
            this.cboBorderStyle.Size = new System.Drawing.Size(147, 21);
            this.cboBorderStyle.TabIndex = 3;
            this.cboBorderStyle.SelectedIndexChanged += new System.EventHandler(this.cboBorderStyle_SelectedIndexChanged);
            // 
            // tblBorderColor
            // 
            this.tblBorderColor.ColumnCount = 3;
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Controls.Add(this.lblBorderColor, 0, 0);
            this.tblBorderColor.Controls.Add(this.lblBorderColorValue, 1, 0);
            this.tblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderColor.Location = new System.Drawing.Point(0, 156);
            this.tblBorderColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderColor.Name = "tblBorderColor";
            this.tblBorderColor.RowCount = 1;
            this.tblBorderColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Size = new System.Drawing.Size(243, 26);
            this.tblBorderColor.TabIndex = 7;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.AutoSize = true;
            this.lblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColor.Location = new System.Drawing.Point(3, 3);
            this.lblBorderColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(79, 20);
            this.lblBorderColor.TabIndex = 2;
            this.lblBorderColor.Text = "Border Color : ";
            this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBorderColorValue
            // 
            this.lblBorderColorValue.BackColor = System.Drawing.Color.White;
            this.lblBorderColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBorderColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColorValue.Name = "lblBorderColorValue";
            this.lblBorderColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBorderColorValue.TabIndex = 3;
            this.lblBorderColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBorderColorValue_MouseDown);
            this.lblBorderColorValue.MouseHover += new System.EventHandler(this.lblColorValue_MouseHover);
            // 
            // tblBorderSize
            // 
            this.tblBorderSize.ColumnCount = 3;
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Controls.Add(this.lblBorderSize, 0, 0);
            this.tblBorderSize.Controls.Add(this.nudBorderSizeValue, 1, 0);
            this.tblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderSize.Location = new System.Drawing.Point(0, 104);
            this.tblBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderSize.Name = "tblBorderSize";
            this.tblBorderSize.RowCount = 1;
            this.tblBorderSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Size = new System.Drawing.Size(243, 26);
            this.tblBorderSize.TabIndex = 6;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderSize.Location = new System.Drawing.Point(3, 3);
            this.lblBorderSize.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.Size = new System.Drawing.Size(79, 20);
            this.lblBorderSize.TabIndex = 1;
            this.lblBorderSize.Text = "Border Size : ";
            this.lblBorderSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudBorderSizeValue
            // 
            this.nudBorderSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBorderSizeValue.Location = new System.Drawing.Point(88, 3);
            this.nudBorderSizeValue.Name = "nudBorderSizeValue";
            this.nudBorderSizeValue.Size = new System.Drawing.Size(59, 20);
            this.nudBorderSizeValue.TabIndex = 2;
            this.nudBorderSizeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBorderSizeValue.ValueChanged += new System.EventHandler(this.nudBorderSizeValue_ValueChanged);
            // 
            // tblLabelHeight
            // 
            this.tblLabelHeight.ColumnCount = 3;
            this.tblLabelHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblLabelHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblLabelHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLabelHeight.Controls.Add(this.lblLabelHeight, 0, 0);
            this.tblLabelHeight.Controls.Add(this.nudLabelHeight, 1, 0);
            this.tblLabelHeight.Controls.Add(this.lblLabelHeightUnit, 2, 0);
            this.tblLabelHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLabelHeight.Location = new System.Drawing.Point(0, 52);
            this.tblLabelHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tblLabelHeight.Name = "tblLabelHeight";
            this.tblLabelHeight.RowCount = 1;
            this.tblLabelHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLabelHeight.Size = new System.Drawing.Size(243, 26);
            this.tblLabelHeight.TabIndex = 1;
            // 
            // lblLabelHeight
            // 
            this.lblLabelHeight.AutoSize = true;
            this.lblLabelHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelHeight.Location = new System.Drawing.Point(3, 3);
            this.lblLabelHeight.Margin = new System.Windows.Forms.Padding(3);
            this.lblLabelHeight.Name = "lblLabelHeight";
            this.lblLabelHeight.Size = new System.Drawing.Size(79, 20);
            this.lblLabelHeight.TabIndex = 1;
            this.lblLabelHeight.Text = "Label Height : ";
            this.lblLabelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLabelHeight
            // 
            this.nudLabelHeight.DecimalPlaces = 2;
            this.nudLabelHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLabelHeight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nudLabelHeight.Location = new System.Drawing.Point(88, 3);
            this.nudLabelHeight.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudLabelHeight.Name = "nudLabelHeight";
            this.nudLabelHeight.Size = new System.Drawing.Size(59, 20);
            this.nudLabelHeight.TabIndex = 2;
            this.nudLabelHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLabelHeight.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.nudLabelHeight.ValueChanged += new System.EventHandler(this.nudLabelHeight_ValueChanged);
            // 
            // lblLabelHeightUnit
            // 
            this.lblLabelHeightUnit.AutoSize = true;
            this.lblLabelHeightUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelHeightUnit.Location = new System.Drawing.Point(153, 3);
            this.lblLabelHeightUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblLabelHeightUnit.Name = "lblLabelHeightUnit";
            this.lblLabelHeightUnit.Size = new System.Drawing.Size(87, 20);
            this.lblLabelHeightUnit.TabIndex = 3;
            this.lblLabelHeightUnit.Text = "Inch";
            this.lblLabelHeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblLabelWidth
            // 
            this.tblLabelWidth.ColumnCount = 3;
            this.tblLabelWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblLabelWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblLabelWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLabelWidth.Controls.Add(this.lblLabelWidth, 0, 0);
            this.tblLabelWidth.Controls.Add(this.nudLabelWidth, 1, 0);
            this.tblLabelWidth.Controls.Add(this.lblLabelWidthUnit, 2, 0);
            this.tblLabelWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLabelWidth.Location = new System.Drawing.Point(0, 26);
            this.tblLabelWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tblLabelWidth.Name = "tblLabelWidth";
            this.tblLabelWidth.RowCount = 1;
            this.tblLabelWidth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLabelWidth.Size = new System.Drawing.Size(243, 26);
            this.tblLabelWidth.TabIndex = 0;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelWidth.Location = new System.Drawing.Point(3, 3);
            this.lblLabelWidth.Margin = new System.Windows.Forms.Padding(3);
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.Size = new System.Drawing.Size(79, 20);
            this.lblLabelWidth.TabIndex = 1;
            this.lblLabelWidth.Text = "Label Width : ";
            this.lblLabelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLabelWidth
            // 
            this.nudLabelWidth.DecimalPlaces = 2;
            this.nudLabelWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLabelWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nudLabelWidth.Location = new System.Drawing.Point(88, 3);
            this.nudLabelWidth.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudLabelWidth.Name = "nudLabelWidth";
            this.nudLabelWidth.Size = new System.Drawing.Size(59, 20);
            this.nudLabelWidth.TabIndex = 2;
            this.nudLabelWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLabelWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudLabelWidth.ValueChanged += new System.EventHandler(this.nudLabelWidth_ValueChanged);
            // 
            // lblLabelWidthUnit
            // 
            this.lblLabelWidthUnit.AutoSize = true;
            this.lblLabelWidthUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelWidthUnit.Location = new System.Drawing.Point(153, 3);
            this.lblLabelWidthUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblLabelWidthUnit.Name = "lblLabelWidthUnit";
            this.lblLabelWidthUnit.Size = new System.Drawing.Size(87, 20);
            this.lblLabelWidthUnit.TabIndex = 3;
            this.lblLabelWidthUnit.Text = "Inch";
            this.lblLabelWidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblBackColor
            // 
            this.tblBackColor.ColumnCount = 3;
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Controls.Add(this.lblBackColor, 0, 0);
            this.tblBackColor.Controls.Add(this.lblBackColorValue, 1, 0);
            this.tblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBackColor.Location = new System.Drawing.Point(0, 78);
            this.tblBackColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBackColor.Name = "tblBackColor";
            this.tblBackColor.RowCount = 1;
            this.tblBackColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Size = new System.Drawing.Size(243, 26);
            this.tblBackColor.TabIndex = 2;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColor.Location = new System.Drawing.Point(3, 3);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(79, 20);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Text = "Back Color : ";
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackColorValue
            // 
            this.lblBackColorValue.BackColor = System.Drawing.Color.White;
            this.lblBackColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBackColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColorValue.Name = "lblBackColorValue";
            this.lblBackColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBackColorValue.TabIndex = 3;
            this.lblBackColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBackColorValue_MouseDown);
            this.lblBackColorValue.MouseHover += new System.EventHandler(this.lblColorValue_MouseHover);
            // 
            // LabelDrawingCanvasControlProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "LabelCanvasControlProperties";
            this.Size = new System.Drawing.Size(243, 294);
            this.Load += new System.EventHandler(this.LabelDrawingCanvasControlProperties_Load);
            this.tblMain.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbProperties.PerformLayout();
            this.tblBorderStyle.ResumeLayout(false);
            this.tblBorderStyle.PerformLayout();
            this.tblBorderColor.ResumeLayout(false);
            this.tblBorderColor.PerformLayout();
            this.tblBorderSize.ResumeLayout(false);
            this.tblBorderSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).EndInit();
            this.tblLabelHeight.ResumeLayout(false);
            this.tblLabelHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelHeight)).EndInit();
            this.tblLabelWidth.ResumeLayout(false);
            this.tblLabelWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLabelWidth)).EndInit();
            this.tblBackColor.ResumeLayout(false);
            this.tblBackColor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
