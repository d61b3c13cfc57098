namespace ElteRio.LinkedPOS
{
    partial class CreditCardsControl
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
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            this.GridCreditCards = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridCreditCards
            // 
            this.GridCreditCards._ActiveRow = null;
            this.GridCreditCards._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "CreditCardName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 400;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "StatusName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "STATUS";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridCreditCards._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2};
            this.GridCreditCards._HeadingText = "CREDIT_CARDS";
            this.GridCreditCards._SelectedFilter = null;
            this.GridCreditCards._ShowDefaultImageButton = false;
            this.GridCreditCards._ShowDeleteButton = false;
            this.GridCreditCards._ShowOkButton = false;
            this.GridCreditCards._ShowViewButton = false;
            this.GridCreditCards._StatusText = "Status";
            this.GridCreditCards.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCreditCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCreditCards.IsActiveAcontrol = false;
            this.GridCreditCards.Location = new System.Drawing.Point(0, 0);
            this.GridCreditCards.Margin = new System.Windows.Forms.Padding(0);
            this.GridCreditCards.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridCreditCards.Name = "GridCreditCards";
            this.GridCreditCards.Size = new System.Drawing.Size(700, 450);
            this.GridCreditCards.TabIndex = 0;
            this.GridCreditCards._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridCreditCards__OnGridViewLoad);
            this.GridCreditCards._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridCreditCards__OnGridViewFilter);
            this.GridCreditCards._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridCreditCards__OnNewButtonClicked);
            this.GridCreditCards._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridCreditCards__OnEditButtonClicked);
            this.GridCreditCards._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridCreditCards__OnRowDoubleClicked);
            // 
            // CreditCardsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridCreditCards);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CreditCardsControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.CreditCardsControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridCreditCards;
    }
}
