namespace ElteRio.LinkedPOS
{
    partial class UserPaymentDetailsEditorDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.fldComments = new ElteRio.Windows.MultilineField();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.pnlPaymentDetailsWrapper = new ElteRio.Windows.PanelEx();
            this.dgvPaymentDetails = new System.Windows.Forms.DataGridView();
            this.PaymentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DuePayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Paid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTotals = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbarPaymentDetails = new System.Windows.Forms.ToolStrip();
            this.btnNewPayment = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new ElteRio.Windows.Spacer();
            this.tblRefNoPaymentPeriod = new System.Windows.Forms.TableLayoutPanel();
            this.fldPaymentPeriod = new ElteRio.Windows.TextBoxField();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldDisbursementTitle = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnComplete = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.separator4 = new ElteRio.Windows.Separator();
            this.tblMain.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.pnlPaymentDetailsWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).BeginInit();
            this.toolbarPaymentDetails.SuspendLayout();
            this.tblRefNoPaymentPeriod.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(2);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(564, 594);
            this.tblMain.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.spacer1);
            this.pnlControls.Controls.Add(this.pnlPaymentDetailsWrapper);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.tblRefNoPaymentPeriod);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldDisbursementTitle);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(2, 32);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(560, 520);
            this.pnlControls.TabIndex = 0;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._LineCount = 3;
            this.fldComments._Mandatory = false;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 100;
            this.fldComments._ValueMinLength = 0;
            this.fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldComments.Location = new System.Drawing.Point(6, 427);
            this.fldComments.Margin = new System.Windows.Forms.Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(548, 82);
            this.fldComments.TabIndex = 8;
            this.fldComments.TextAfterChange = "";
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(6, 419);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(548, 8);
            this.spacer1.TabIndex = 7;
            this.spacer1.TabStop = false;
            // 
            // pnlPaymentDetailsWrapper
            // 
            this.pnlPaymentDetailsWrapper.Controls.Add(this.dgvPaymentDetails);
            this.pnlPaymentDetailsWrapper.Controls.Add(this.dgvTotals);
            this.pnlPaymentDetailsWrapper.Controls.Add(this.toolbarPaymentDetails);
            this.pnlPaymentDetailsWrapper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPaymentDetailsWrapper.Location = new System.Drawing.Point(6, 94);
            this.pnlPaymentDetailsWrapper.Name = "pnlPaymentDetailsWrapper";
            this.pnlPaymentDetailsWrapper.Size = new System.Drawing.Size(548, 325);
            this.pnlPaymentDetailsWrapper.TabIndex = 2;
            this.pnlPaymentDetailsWrapper.SizeChanged += new System.EventHandler(this.pnlPaymentDetailsWrapper_SizeChanged);
            // 
            // dgvPaymentDetails
            // 
            this.dgvPaymentDetails.AllowUserToAddRows = false;
            this.dgvPaymentDetails.AllowUserToDeleteRows = false;
            this.dgvPaymentDetails.AllowUserToResizeRows = false;
            this.dgvPaymentDetails.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPaymentDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPaymentDetails.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPaymentDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaymentType,
            this.DuePayment,
            this.Paid});
            this.dgvPaymentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentDetails.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPaymentDetails.Location = new System.Drawing.Point(6, 31);
            this.dgvPaymentDetails.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPaymentDetails.MultiSelect = false;
            this.dgvPaymentDetails.Name = "dgvPaymentDetails";
            this.dgvPaymentDetails.RowHeadersVisible = false;
            this.dgvPaymentDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPaymentDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaymentDetails.Size = new System.Drawing.Size(536, 263);
            this.dgvPaymentDetails.TabIndex = 6;
            this.dgvPaymentDetails.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPaymentDetails_CurrentCellDirtyStateChanged);
            this.dgvPaymentDetails.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPaymentDetails_EditingControlShowing);
            this.dgvPaymentDetails.SizeChanged += new System.EventHandler(this.dgvPaymentDetails_SizeChanged);
            // 
            // PaymentType
            // 
            this.PaymentType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.PaymentType.DefaultCellStyle = dataGridViewCellStyle1;
            this.PaymentType.Frozen = true;
            this.PaymentType.HeaderText = "TYPE";
            this.PaymentType.Name = "PaymentType";
            this.PaymentType.ReadOnly = true;
            this.PaymentType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PaymentType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PaymentType.ToolTipText = "TYPE";
            this.PaymentType.Width = 210;
            // 
            // DuePayment
            // 
            this.DuePayment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DuePayment.DefaultCellStyle = dataGridViewCellStyle2;
            this.DuePayment.Frozen = true;
            this.DuePayment.HeaderText = "DUE";
            this.DuePayment.Name = "DuePayment";
            this.DuePayment.ReadOnly = true;
            this.DuePayment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DuePayment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DuePayment.ToolTipText = "DUE";
            this.DuePayment.Width = 130;
            // 
            // Paid
            // 
            this.Paid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Paid.DefaultCellStyle = dataGridViewCellStyle3;
            this.Paid.Frozen = true;
            this.Paid.HeaderText = "PAID";
            this.Paid.Name = "Paid";
            this.Paid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Paid.ToolTipText = "PAID";
            this.Paid.Width = 130;
            // 
            // dgvTotals
            // 
            this.dgvTotals.AllowUserToAddRows = false;
            this.dgvTotals.AllowUserToDeleteRows = false;
            this.dgvTotals.AllowUserToResizeRows = false;
            this.dgvTotals.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTotals.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTotals.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTotals.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTotals.ColumnHeadersVisible = false;
            this.dgvTotals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTotals.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvTotals.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvTotals.Location = new System.Drawing.Point(6, 294);
            this.dgvTotals.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTotals.MultiSelect = false;
            this.dgvTotals.Name = "dgvTotals";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTotals.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvTotals.RowHeadersVisible = false;
            this.dgvTotals.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvTotals.Size = new System.Drawing.Size(536, 25);
            this.dgvTotals.TabIndex = 7;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "TYPE";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.ToolTipText = "TYPE";
            this.dataGridViewTextBoxColumn1.Width = 210;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "DUE";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "DUE";
            this.dataGridViewTextBoxColumn2.Width = 130;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "PAID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "PAID";
            this.dataGridViewTextBoxColumn3.Width = 130;
            this.dgvTotals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            // 
            // toolbarPaymentDetails
            // 
            this.toolbarPaymentDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewPayment});
            this.toolbarPaymentDetails.Location = new System.Drawing.Point(6, 6);
            this.toolbarPaymentDetails.Name = "toolbarPaymentDetails";
            this.toolbarPaymentDetails.Size = new System.Drawing.Size(536, 25);
            this.toolbarPaymentDetails.TabIndex = 8;
            this.toolbarPaymentDetails.Text = "toolStrip1";
            // 
            // btnNewPayment
            // 
            this.btnNewPayment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_16x16;
            this.btnNewPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewPayment.Name = "btnNewPayment";
            this.btnNewPayment.Size = new System.Drawing.Size(23, 22);
            this.btnNewPayment.Text = "toolStripButton1";
            this.btnNewPayment.Click += new System.EventHandler(this.btnNewPayment_Click);
            // 
            // separator1
            // 
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 91);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(548, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // tblRefNoPaymentPeriod
            // 
            this.tblRefNoPaymentPeriod.ColumnCount = 2;
            this.tblRefNoPaymentPeriod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRefNoPaymentPeriod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblRefNoPaymentPeriod.Controls.Add(this.fldPaymentPeriod, 1, 0);
            this.tblRefNoPaymentPeriod.Controls.Add(this.fldReferenceNumber, 0, 0);
            this.tblRefNoPaymentPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblRefNoPaymentPeriod.Location = new System.Drawing.Point(6, 49);
            this.tblRefNoPaymentPeriod.Name = "tblRefNoPaymentPeriod";
            this.tblRefNoPaymentPeriod.RowCount = 1;
            this.tblRefNoPaymentPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRefNoPaymentPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tblRefNoPaymentPeriod.Size = new System.Drawing.Size(548, 42);
            this.tblRefNoPaymentPeriod.TabIndex = 11;
            // 
            // fldPaymentPeriod
            // 
            this.fldPaymentPeriod._AllowedCahracters = "";
            this.fldPaymentPeriod._BorderBottom = false;
            this.fldPaymentPeriod._LabelText = "PAYMENT_PERIOD";
            this.fldPaymentPeriod._Mandatory = true;
            this.fldPaymentPeriod._NotAllowedCahracters = "";
            this.fldPaymentPeriod._ReadOnly = false;
            this.fldPaymentPeriod._Value = "";
            this.fldPaymentPeriod._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentPeriod._ValueMaxLength = 100;
            this.fldPaymentPeriod._ValueMinLength = 1;
            this.fldPaymentPeriod._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaymentPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldPaymentPeriod.IsInputTranslateable = true;
            this.fldPaymentPeriod.Location = new System.Drawing.Point(274, 0);
            this.fldPaymentPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentPeriod.Name = "fldPaymentPeriod";
            this.fldPaymentPeriod.Size = new System.Drawing.Size(274, 40);
            this.fldPaymentPeriod.TabIndex = 6;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = true;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 1;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(0, 0);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(274, 40);
            this.fldReferenceNumber.TabIndex = 10;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 46);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(548, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldDisbursementTitle
            // 
            this.fldDisbursementTitle._AllowedCahracters = "";
            this.fldDisbursementTitle._BorderBottom = false;
            this.fldDisbursementTitle._LabelText = "PAYMENT_TITLE";
            this.fldDisbursementTitle._Mandatory = true;
            this.fldDisbursementTitle._NotAllowedCahracters = "";
            this.fldDisbursementTitle._ReadOnly = false;
            this.fldDisbursementTitle._Value = "";
            this.fldDisbursementTitle._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDisbursementTitle._ValueMaxLength = 100;
            this.fldDisbursementTitle._ValueMinLength = 1;
            this.fldDisbursementTitle._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDisbursementTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDisbursementTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDisbursementTitle.IsInputTranslateable = true;
            this.fldDisbursementTitle.Location = new System.Drawing.Point(6, 6);
            this.fldDisbursementTitle.Margin = new System.Windows.Forms.Padding(0);
            this.fldDisbursementTitle.Name = "fldDisbursementTitle";
            this.fldDisbursementTitle.Size = new System.Drawing.Size(548, 40);
            this.fldDisbursementTitle.TabIndex = 4;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 554);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(564, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComplete.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnComplete.Location = new System.Drawing.Point(160, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(119, 34);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(285, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(564, 30);
            this.lblHeading.TabIndex = 4;
            this.lblHeading.Text = "PAYMENT_DETAILS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 49);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(548, 4);
            this.separator4.TabIndex = 9;
            this.separator4.TabStop = false;
            // 
            // UserPaymentDetailsEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(566, 619);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPaymentDetailsEditorDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAYMENT_DETAILS";
            this.Load += new System.EventHandler(this.UserPaymentDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.pnlPaymentDetailsWrapper.ResumeLayout(false);
            this.pnlPaymentDetailsWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).EndInit();
            this.toolbarPaymentDetails.ResumeLayout(false);
            this.toolbarPaymentDetails.PerformLayout();
            this.tblRefNoPaymentPeriod.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.ButtonEx btnComplete;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.Spacer separator1;
        private ElteRio.Windows.PanelEx pnlPaymentDetailsWrapper;
        private System.Windows.Forms.DataGridView dgvPaymentDetails;
        private ElteRio.Windows.TextBoxField fldDisbursementTitle;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.TextBoxField fldPaymentPeriod;
        private ElteRio.Windows.MultilineField fldComments;
        private ElteRio.Windows.Spacer spacer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DuePayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Paid;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private ElteRio.Windows.Separator separator4;
        private System.Windows.Forms.TableLayoutPanel tblRefNoPaymentPeriod;
        private System.Windows.Forms.DataGridView dgvTotals;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ToolStrip toolbarPaymentDetails;
        private System.Windows.Forms.ToolStripButton btnNewPayment;
    }
}
