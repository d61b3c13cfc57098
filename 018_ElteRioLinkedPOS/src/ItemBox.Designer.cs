namespace ElteRio.LinkedPOS
{
    partial class ItemBox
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.tblItemDetails = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblItemPrice = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ctrlItemImage = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.tblItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlItemImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMain.Controls.Add(this.pnlItem);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(152, 152);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.White;
            this.pnlItem.Controls.Add(this.tblItemDetails);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItem.Location = new System.Drawing.Point(1, 1);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(150, 150);
            this.pnlItem.TabIndex = 0;
            // 
            // tblItemDetails
            // 
            this.tblItemDetails.ColumnCount = 1;
            this.tblItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.Controls.Add(this.lblItemPrice, 0, 0);
            this.tblItemDetails.Controls.Add(this.lblItemName, 0, 2);
            this.tblItemDetails.Controls.Add(this.ctrlItemImage, 0, 1);
            this.tblItemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemDetails.Location = new System.Drawing.Point(0, 0);
            this.tblItemDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tblItemDetails.Name = "tblItemDetails";
            this.tblItemDetails.RowCount = 3;
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblItemDetails.Size = new System.Drawing.Size(150, 150);
            this.tblItemDetails.TabIndex = 0;
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblItemPrice.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemPrice.Location = new System.Drawing.Point(3, 0);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(144, 18);
            this.lblItemPrice.TabIndex = 0;
            this.lblItemPrice.Text = "0.00";
            this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblItemPrice_MouseDown);
            this.lblItemPrice.MouseEnter += new System.EventHandler(this.lblItemPrice_MouseEnter);
            this.lblItemPrice.MouseLeave += new System.EventHandler(this.lblItemPrice_MouseLeave);
            // 
            // lblItemName
            // 
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(3, 132);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(144, 18);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "Item Name";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblItemName_MouseDown);
            this.lblItemName.MouseEnter += new System.EventHandler(this.lblItemName_MouseEnter);
            this.lblItemName.MouseLeave += new System.EventHandler(this.lblItemName_MouseLeave);
            // 
            // ctrlItemImage
            // 
            this.ctrlItemImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlItemImage.Image = global::ElteRio.LinkedPOS.Properties.Resources.noimage_64x45;
            this.ctrlItemImage.Location = new System.Drawing.Point(0, 18);
            this.ctrlItemImage.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlItemImage.Name = "ctrlItemImage";
            this.ctrlItemImage.Size = new System.Drawing.Size(150, 114);
            this.ctrlItemImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlItemImage.TabIndex = 2;
            this.ctrlItemImage.TabStop = false;
            this.ctrlItemImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlItemImage_MouseDown);
            this.ctrlItemImage.MouseEnter += new System.EventHandler(this.ctrlItemImage_MouseEnter);
            this.ctrlItemImage.MouseLeave += new System.EventHandler(this.ctrlItemImage_MouseLeave);
            // 
            // ItemBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemBox";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(158, 158);
            this.Load += new System.EventHandler(this.ItemBoxLarge_Load);
            this.FontChanged += new System.EventHandler(this.ItemBoxLarge_FontChanged);
            this.SizeChanged += new System.EventHandler(this.ItemBoxLarge_SizeChanged);
            this.Enter += new System.EventHandler(this.ItemBoxLarge_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemBoxLarge_KeyDown);
            this.Leave += new System.EventHandler(this.ItemBoxLarge_Leave);
            this.pnlMain.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.tblItemDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlItemImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.TableLayoutPanel tblItemDetails;
        private System.Windows.Forms.Label lblItemPrice;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.PictureBox ctrlItemImage;
    }
}
