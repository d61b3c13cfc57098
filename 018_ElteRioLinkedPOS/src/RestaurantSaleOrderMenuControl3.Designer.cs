namespace ElteRio.LinkedPOS
{
    partial class RestaurantSaleOrderMenuControl3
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
            this.tblTabButtonsItemsDivider = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTabButtons = new ElteRio.Windows.PanelEx();
            this.tblTabButtons = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTabButtonsWrapper = new System.Windows.Forms.Panel();
            this.btnScrollRight = new System.Windows.Forms.Button();
            this.btnScrollLeft = new System.Windows.Forms.Button();
            this.tabCtrlMenuCategories = new ElteRio.Windows.TabControlEx();
            this.tblTabButtonsItemsDivider.SuspendLayout();
            this.pnlTabButtons.SuspendLayout();
            this.tblTabButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTabButtonsItemsDivider
            // 
            this.tblTabButtonsItemsDivider.ColumnCount = 1;
            this.tblTabButtonsItemsDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabButtonsItemsDivider.Controls.Add(this.pnlTabButtons, 0, 0);
            this.tblTabButtonsItemsDivider.Controls.Add(this.tabCtrlMenuCategories, 0, 1);
            this.tblTabButtonsItemsDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabButtonsItemsDivider.Location = new System.Drawing.Point(0, 0);
            this.tblTabButtonsItemsDivider.Name = "tblTabButtonsItemsDivider";
            this.tblTabButtonsItemsDivider.RowCount = 2;
            this.tblTabButtonsItemsDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblTabButtonsItemsDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabButtonsItemsDivider.Size = new System.Drawing.Size(434, 270);
            this.tblTabButtonsItemsDivider.TabIndex = 2;
            // 
            // pnlTabButtons
            // 
            this.pnlTabButtons.Controls.Add(this.tblTabButtons);
            this.pnlTabButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabButtons.Location = new System.Drawing.Point(1, 1);
            this.pnlTabButtons.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTabButtons.Name = "pnlTabButtons";
            this.pnlTabButtons.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTabButtons.Size = new System.Drawing.Size(432, 68);
            this.pnlTabButtons.TabIndex = 1;
            // 
            // tblTabButtons
            // 
            this.tblTabButtons.ColumnCount = 3;
            this.tblTabButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblTabButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblTabButtons.Controls.Add(this.pnlTabButtonsWrapper, 1, 0);
            this.tblTabButtons.Controls.Add(this.btnScrollRight, 2, 0);
            this.tblTabButtons.Controls.Add(this.btnScrollLeft, 0, 0);
            this.tblTabButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTabButtons.Location = new System.Drawing.Point(3, 3);
            this.tblTabButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblTabButtons.Name = "tblTabButtons";
            this.tblTabButtons.RowCount = 1;
            this.tblTabButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTabButtons.Size = new System.Drawing.Size(426, 62);
            this.tblTabButtons.TabIndex = 0;
            // 
            // pnlTabButtonsWrapper
            // 
            this.pnlTabButtonsWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabButtonsWrapper.Location = new System.Drawing.Point(60, 0);
            this.pnlTabButtonsWrapper.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlTabButtonsWrapper.Name = "pnlTabButtonsWrapper";
            this.pnlTabButtonsWrapper.Size = new System.Drawing.Size(301, 62);
            this.pnlTabButtonsWrapper.TabIndex = 3;
            // 
            // btnScrollRight
            // 
            this.btnScrollRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScrollRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrollRight.Image = global::ElteRio.LinkedPOS.Properties.Resources.scroll_right_64x64;
            this.btnScrollRight.Location = new System.Drawing.Point(369, 0);
            this.btnScrollRight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnScrollRight.Name = "btnScrollRight";
            this.btnScrollRight.Size = new System.Drawing.Size(54, 62);
            this.btnScrollRight.TabIndex = 1;
            this.btnScrollRight.UseVisualStyleBackColor = true;
            this.btnScrollRight.Click += new System.EventHandler(this.btnScrollRight_Click);
            // 
            // btnScrollLeft
            // 
            this.btnScrollLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScrollLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrollLeft.Image = global::ElteRio.LinkedPOS.Properties.Resources.scroll_left_64x64;
            this.btnScrollLeft.Location = new System.Drawing.Point(3, 0);
            this.btnScrollLeft.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnScrollLeft.Name = "btnScrollLeft";
            this.btnScrollLeft.Size = new System.Drawing.Size(54, 62);
            this.btnScrollLeft.TabIndex = 0;
            this.btnScrollLeft.UseVisualStyleBackColor = true;
            this.btnScrollLeft.Click += new System.EventHandler(this.btnScrollLeft_Click);
            // 
            // tabCtrlMenuCategories
            // 
            this.tabCtrlMenuCategories._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.tabCtrlMenuCategories._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.tabCtrlMenuCategories.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabCtrlMenuCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlMenuCategories.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabCtrlMenuCategories.ItemSize = new System.Drawing.Size(0, 1);
            this.tabCtrlMenuCategories.Location = new System.Drawing.Point(0, 70);
            this.tabCtrlMenuCategories.Margin = new System.Windows.Forms.Padding(0);
            this.tabCtrlMenuCategories.Multiline = true;
            this.tabCtrlMenuCategories.Name = "tabCtrlMenuCategories";
            this.tabCtrlMenuCategories.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabCtrlMenuCategories.SelectedIndex = 0;
            this.tabCtrlMenuCategories.Size = new System.Drawing.Size(434, 200);
            this.tabCtrlMenuCategories.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtrlMenuCategories.TabIndex = 0;
            // 
            // RestaurantSaleOrderMenuControl3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblTabButtonsItemsDivider);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RestaurantSaleOrderMenuControl3";
            this.Size = new System.Drawing.Size(434, 270);
            this.Load += new System.EventHandler(this.RestaurantSaleOrderMenuControl3_Load);
            this.tblTabButtonsItemsDivider.ResumeLayout(false);
            this.pnlTabButtons.ResumeLayout(false);
            this.tblTabButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.TabControlEx tabCtrlMenuCategories;
        private Windows.PanelEx pnlTabButtons;
        private System.Windows.Forms.TableLayoutPanel tblTabButtonsItemsDivider;
        private System.Windows.Forms.TableLayoutPanel tblTabButtons;
        private System.Windows.Forms.Panel pnlTabButtonsWrapper;
        private System.Windows.Forms.Button btnScrollRight;
        private System.Windows.Forms.Button btnScrollLeft;
    }
}
