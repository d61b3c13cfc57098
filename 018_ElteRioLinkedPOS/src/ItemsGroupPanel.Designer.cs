namespace ElteRio.LinkedPOS
{
    partial class ItemsGroupPanel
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
            this.tblItems = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // tblItems
            // 
            this.tblItems.AutoScroll = true;
            this.tblItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblItems.BackColor = System.Drawing.Color.White;
            this.tblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItems.Location = new System.Drawing.Point(0, 0);
            this.tblItems.Margin = new System.Windows.Forms.Padding(0);
            this.tblItems.Name = "tblItems";
            this.tblItems.Size = new System.Drawing.Size(300, 250);
            this.tblItems.TabIndex = 0;
            // 
            // ItemsGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tblItems);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemsGroupPanel";
            this.Size = new System.Drawing.Size(300, 250);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.FlowLayoutPanel tblItems;
    }
}
