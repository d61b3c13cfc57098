namespace ElteRio.LinkedPOS
{
    partial class DebitCardsControl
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
            this.GridDebitCards = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridDebitCards
            // 
            this.GridDebitCards._ActiveRow = null;
            this.GridDebitCards._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "DebitCardName";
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
            this.GridDebitCards._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2};
            this.GridDebitCards._HeadingText = "DEBIT_CARDS";
            this.GridDebitCards._SelectedFilter = null;
            this.GridDebitCards._ShowDefaultImageButton = false;
            this.GridDebitCards._ShowDeleteButton = false;
            this.GridDebitCards._ShowOkButton = false;
            this.GridDebitCards._ShowViewButton = false;
            this.GridDebitCards._StatusText = "Status";
            this.GridDebitCards.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridDebitCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDebitCards.IsActiveAcontrol = false;
            this.GridDebitCards.Location = new System.Drawing.Point(0, 0);
            this.GridDebitCards.Margin = new System.Windows.Forms.Padding(0);
            this.GridDebitCards.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridDebitCards.Name = "GridDebitCards";
            this.GridDebitCards.Size = new System.Drawing.Size(700, 450);
            this.GridDebitCards.TabIndex = 0;
            this.GridDebitCards._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridDebitCards__OnGridViewLoad);
            this.GridDebitCards._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridDebitCards__OnGridViewFilter);
            this.GridDebitCards._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridDebitCards__OnNewButtonClicked);
            this.GridDebitCards._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridDebitCards__OnEditButtonClicked);
            this.GridDebitCards._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridDebitCards__OnRowDoubleClicked);
            // 
            // DebitCardsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridDebitCards);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DebitCardsControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.DebitCardsControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.GridViewSimple GridDebitCards;
    }
}
