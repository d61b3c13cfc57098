namespace ElteRio.LinkedPOS
{
    partial class DiscountCouponAlert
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountCouponAlert));
            this.pbGiftVoucherImage = new System.Windows.Forms.PictureBox();
            this.timerFadeout = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbGiftVoucherImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbGiftVoucherImage
            // 
            this.pbGiftVoucherImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbGiftVoucherImage.Image = global::ElteRio.LinkedPOS.Properties.Resources.gift_box_256x256;
            this.pbGiftVoucherImage.Location = new System.Drawing.Point(1, 24);
            this.pbGiftVoucherImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbGiftVoucherImage.Name = "pbGiftVoucherImage";
            this.pbGiftVoucherImage.Size = new System.Drawing.Size(298, 275);
            this.pbGiftVoucherImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbGiftVoucherImage.TabIndex = 0;
            this.pbGiftVoucherImage.TabStop = false;
            // 
            // timerFadeout
            // 
            this.timerFadeout.Tick += new System.EventHandler(this.timerFadeout_Tick);
            // 
            // DiscountCouponAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.pbGiftVoucherImage);
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscountCouponAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DISCOUNT_COUPON";
            this.Load += new System.EventHandler(this.DiscountCouponAlert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbGiftVoucherImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pbGiftVoucherImage;
        private System.Windows.Forms.Timer timerFadeout;
    }
}
