namespace ElteRio.LinkedPOS
{
    partial class DeliveryDetailsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryDetailsDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx1 = new ElteRio.Windows.PanelEx();
            this.fldCustomer = new ElteRio.Windows.BrowseField();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnOK = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.pnlDeliveryRiderWrapper = new ElteRio.Windows.PanelEx();
            this.fldDeliveryRider = new ElteRio.Windows.BrowseField();
            this.pnlDeliveryReferenceNumber = new ElteRio.Windows.PanelEx();
            this.fldDeliveryOrderNumber = new ElteRio.Windows.TextBoxField();
            this.pnlDeliveryNotes = new ElteRio.Windows.PanelEx();
            this.fldDeliveryNote = new ElteRio.Windows.MultilineField();
            this.pnlAddressWrapper = new ElteRio.Windows.PanelEx();
            this.tblAddressButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelectAddress = new System.Windows.Forms.Button();
            this.tblCityProvince = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical2 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft2 = new System.Windows.Forms.Panel();
            this.fldZipOrPostalCode = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldCity = new ElteRio.Windows.TextBoxField();
            this.pnlRight2 = new System.Windows.Forms.Panel();
            this.fldCountry = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldStatesOrProvince = new ElteRio.Windows.TextBoxField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldAddress = new ElteRio.Windows.MultilineField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.tblPhoneMobile = new System.Windows.Forms.TableLayoutPanel();
            this.separatorVertical1 = new ElteRio.Windows.SeparatorVertical();
            this.pnlLeft1 = new System.Windows.Forms.Panel();
            this.fldFlatOrHouse = new ElteRio.Windows.TextBoxField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.pnlRight1 = new System.Windows.Forms.Panel();
            this.fldAreaOrBlock = new ElteRio.Windows.TextBoxField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldMobile = new ElteRio.Windows.TextBoxField();
            this.tblMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlDeliveryRiderWrapper.SuspendLayout();
            this.pnlDeliveryReferenceNumber.SuspendLayout();
            this.pnlDeliveryNotes.SuspendLayout();
            this.pnlAddressWrapper.SuspendLayout();
            this.tblAddressButtons.SuspendLayout();
            this.tblCityProvince.SuspendLayout();
            this.pnlLeft2.SuspendLayout();
            this.pnlRight2.SuspendLayout();
            this.tblPhoneMobile.SuspendLayout();
            this.pnlLeft1.SuspendLayout();
            this.pnlRight1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.panelEx1, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 6);
            this.tblMain.Controls.Add(this.pnlDeliveryRiderWrapper, 0, 4);
            this.tblMain.Controls.Add(this.pnlDeliveryNotes, 0, 5);
            this.tblMain.Controls.Add(this.pnlAddressWrapper, 0, 3);
            this.tblMain.Controls.Add(this.pnlDeliveryReferenceNumber, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 7;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 273F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(598, 587);
            this.tblMain.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.fldCustomer);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(3, 78);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelEx1.Size = new System.Drawing.Size(592, 44);
            this.panelEx1.TabIndex = 8;
            // 
            // fldCustomer
            // 
            this.fldCustomer._LabelText = "CUSTOMER";
            this.fldCustomer._Mandatory = false;
            this.fldCustomer._ReadOnly = false;
            this.fldCustomer._Value = "";
            this.fldCustomer._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCustomer._ValueId = null;
            this.fldCustomer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCustomer.Location = new System.Drawing.Point(6, 1);
            this.fldCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomer.Name = "fldCustomer";
            this.fldCustomer.Size = new System.Drawing.Size(580, 38);
            this.fldCustomer.TabIndex = 4;
            this.fldCustomer._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldCustomer__OnBrowseClick);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(598, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "DELIVERY_DETAILS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Controls.Add(this.btnOK, 2, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.tblButtons.Location = new System.Drawing.Point(174, 557);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(424, 30);
            this.tblButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(282, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnOK.Location = new System.Drawing.Point(157, 0);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(32, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 28);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlDeliveryRiderWrapper
            // 
            this.pnlDeliveryRiderWrapper.Controls.Add(this.fldDeliveryRider);
            this.pnlDeliveryRiderWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryRiderWrapper.Location = new System.Drawing.Point(3, 399);
            this.pnlDeliveryRiderWrapper.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlDeliveryRiderWrapper.Name = "pnlDeliveryRiderWrapper";
            this.pnlDeliveryRiderWrapper.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlDeliveryRiderWrapper.Size = new System.Drawing.Size(592, 44);
            this.pnlDeliveryRiderWrapper.TabIndex = 5;
            // 
            // fldDeliveryRider
            // 
            this.fldDeliveryRider._LabelText = "DELIVERY_RIDERS";
            this.fldDeliveryRider._Mandatory = false;
            this.fldDeliveryRider._ReadOnly = false;
            this.fldDeliveryRider._Value = "";
            this.fldDeliveryRider._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryRider._ValueId = null;
            this.fldDeliveryRider.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryRider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDeliveryRider.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDeliveryRider.Location = new System.Drawing.Point(6, 1);
            this.fldDeliveryRider.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryRider.Name = "fldDeliveryRider";
            this.fldDeliveryRider.Size = new System.Drawing.Size(580, 38);
            this.fldDeliveryRider.TabIndex = 4;
            this.fldDeliveryRider._OnBrowseClick += new ElteRio.Windows.BrowseField.BrowseClickHandler(this.fldDeliveryRider__OnBrowseClick);
            // 
            // pnlDeliveryReferenceNumber
            // 
            this.pnlDeliveryReferenceNumber.Controls.Add(this.fldDeliveryOrderNumber);
            this.pnlDeliveryReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryReferenceNumber.Location = new System.Drawing.Point(3, 31);
            this.pnlDeliveryReferenceNumber.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.pnlDeliveryReferenceNumber.Name = "pnlDeliveryReferenceNumber";
            this.pnlDeliveryReferenceNumber.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlDeliveryReferenceNumber.Size = new System.Drawing.Size(592, 44);
            this.pnlDeliveryReferenceNumber.TabIndex = 6;
            // 
            // fldDeliveryOrderNumber
            // 
            this.fldDeliveryOrderNumber._AllowedCahracters = "";
            this.fldDeliveryOrderNumber._BorderBottom = false;
            this.fldDeliveryOrderNumber._LabelText = "DELIVERY_ORDER_NUMBER";
            this.fldDeliveryOrderNumber._Mandatory = false;
            this.fldDeliveryOrderNumber._NotAllowedCahracters = "";
            this.fldDeliveryOrderNumber._ReadOnly = false;
            this.fldDeliveryOrderNumber._Value = "";
            this.fldDeliveryOrderNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryOrderNumber._ValueMaxLength = 100;
            this.fldDeliveryOrderNumber._ValueMinLength = 0;
            this.fldDeliveryOrderNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDeliveryOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDeliveryOrderNumber.IsInputTranslateable = true;
            this.fldDeliveryOrderNumber.Location = new System.Drawing.Point(6, 1);
            this.fldDeliveryOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryOrderNumber.Name = "fldDeliveryOrderNumber";
            this.fldDeliveryOrderNumber.Size = new System.Drawing.Size(580, 38);
            this.fldDeliveryOrderNumber.TabIndex = 0;
            // 
            // pnlDeliveryNotes
            // 
            this.pnlDeliveryNotes.Controls.Add(this.fldDeliveryNote);
            this.pnlDeliveryNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryNotes.Location = new System.Drawing.Point(3, 446);
            this.pnlDeliveryNotes.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlDeliveryNotes.Name = "pnlDeliveryNotes";
            this.pnlDeliveryNotes.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlDeliveryNotes.Size = new System.Drawing.Size(592, 108);
            this.pnlDeliveryNotes.TabIndex = 7;
            // 
            // fldDeliveryNote
            // 
            this.fldDeliveryNote._AllowedCahracters = "";
            this.fldDeliveryNote._LabelText = "DELIVERY_NOTE";
            this.fldDeliveryNote._LineCount = 4;
            this.fldDeliveryNote._Mandatory = false;
            this.fldDeliveryNote._NotAllowedCahracters = "";
            this.fldDeliveryNote._ReadOnly = false;
            this.fldDeliveryNote._Value = "";
            this.fldDeliveryNote._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryNote._ValueMaxLength = 1000;
            this.fldDeliveryNote._ValueMinLength = 0;
            this.fldDeliveryNote._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldDeliveryNote.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDeliveryNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDeliveryNote.Location = new System.Drawing.Point(6, 1);
            this.fldDeliveryNote.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryNote.Name = "fldDeliveryNote";
            this.fldDeliveryNote.Size = new System.Drawing.Size(580, 99);
            this.fldDeliveryNote.TabIndex = 2;
            this.fldDeliveryNote.TextAfterChange = "";
            // 
            // pnlAddressWrapper
            // 
            this.pnlAddressWrapper.Controls.Add(this.tblAddressButtons);
            this.pnlAddressWrapper.Controls.Add(this.tblCityProvince);
            this.pnlAddressWrapper.Controls.Add(this.separator4);
            this.pnlAddressWrapper.Controls.Add(this.fldAddress);
            this.pnlAddressWrapper.Controls.Add(this.separator3);
            this.pnlAddressWrapper.Controls.Add(this.tblPhoneMobile);
            this.pnlAddressWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddressWrapper.Location = new System.Drawing.Point(3, 127);
            this.pnlAddressWrapper.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.pnlAddressWrapper.Name = "pnlAddressWrapper";
            this.pnlAddressWrapper.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.pnlAddressWrapper.Size = new System.Drawing.Size(592, 268);
            this.pnlAddressWrapper.TabIndex = 9;
            // 
            // tblAddressButtons
            // 
            this.tblAddressButtons.ColumnCount = 3;
            this.tblAddressButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAddressButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblAddressButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblAddressButtons.Controls.Add(this.btnSelectAddress, 1, 0);
            this.tblAddressButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblAddressButtons.Location = new System.Drawing.Point(4, 231);
            this.tblAddressButtons.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.tblAddressButtons.Name = "tblAddressButtons";
            this.tblAddressButtons.RowCount = 1;
            this.tblAddressButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAddressButtons.Size = new System.Drawing.Size(584, 29);
            this.tblAddressButtons.TabIndex = 4;
            // 
            // btnSelectAddress
            // 
            this.btnSelectAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSelectAddress.Location = new System.Drawing.Point(440, 1);
            this.btnSelectAddress.Margin = new System.Windows.Forms.Padding(1);
            this.btnSelectAddress.Name = "btnSelectAddress";
            this.btnSelectAddress.Size = new System.Drawing.Size(123, 27);
            this.btnSelectAddress.TabIndex = 0;
            this.btnSelectAddress.Text = "SELECT";
            this.btnSelectAddress.UseVisualStyleBackColor = true;
            this.btnSelectAddress.Click += new System.EventHandler(this.btnSelectAddress_Click);
            // 
            // tblCityProvince
            // 
            this.tblCityProvince.ColumnCount = 3;
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblCityProvince.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCityProvince.Controls.Add(this.separatorVertical2, 1, 0);
            this.tblCityProvince.Controls.Add(this.pnlLeft2, 0, 0);
            this.tblCityProvince.Controls.Add(this.pnlRight2, 2, 0);
            this.tblCityProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblCityProvince.Location = new System.Drawing.Point(4, 146);
            this.tblCityProvince.Margin = new System.Windows.Forms.Padding(0);
            this.tblCityProvince.Name = "tblCityProvince";
            this.tblCityProvince.RowCount = 1;
            this.tblCityProvince.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCityProvince.Size = new System.Drawing.Size(584, 85);
            this.tblCityProvince.TabIndex = 2;
            // 
            // separatorVertical2
            // 
            this.separatorVertical2._BorderStyle3D = true;
            this.separatorVertical2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical2._SeparatorWidth = 3;
            this.separatorVertical2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical2.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical2.Enabled = false;
            this.separatorVertical2.Location = new System.Drawing.Point(289, 0);
            this.separatorVertical2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical2.Name = "separatorVertical2";
            this.separatorVertical2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separatorVertical2.Size = new System.Drawing.Size(3, 85);
            this.separatorVertical2.TabIndex = 0;
            this.separatorVertical2.TabStop = false;
            // 
            // pnlLeft2
            // 
            this.pnlLeft2.Controls.Add(this.fldZipOrPostalCode);
            this.pnlLeft2.Controls.Add(this.separator5);
            this.pnlLeft2.Controls.Add(this.fldCity);
            this.pnlLeft2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft2.Location = new System.Drawing.Point(1, 0);
            this.pnlLeft2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlLeft2.Name = "pnlLeft2";
            this.pnlLeft2.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlLeft2.Size = new System.Drawing.Size(287, 84);
            this.pnlLeft2.TabIndex = 7;
            // 
            // fldZipOrPostalCode
            // 
            this.fldZipOrPostalCode._AllowedCahracters = "";
            this.fldZipOrPostalCode._BorderBottom = false;
            this.fldZipOrPostalCode._LabelText = "ZIP_POSTAL_CODE";
            this.fldZipOrPostalCode._Mandatory = false;
            this.fldZipOrPostalCode._NotAllowedCahracters = "";
            this.fldZipOrPostalCode._ReadOnly = true;
            this.fldZipOrPostalCode._Value = "";
            this.fldZipOrPostalCode._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldZipOrPostalCode._ValueMaxLength = 100;
            this.fldZipOrPostalCode._ValueMinLength = 0;
            this.fldZipOrPostalCode._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldZipOrPostalCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldZipOrPostalCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldZipOrPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldZipOrPostalCode.IsInputTranslateable = true;
            this.fldZipOrPostalCode.Location = new System.Drawing.Point(3, 42);
            this.fldZipOrPostalCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldZipOrPostalCode.Name = "fldZipOrPostalCode";
            this.fldZipOrPostalCode.Size = new System.Drawing.Size(281, 38);
            this.fldZipOrPostalCode.TabIndex = 2;
            this.fldZipOrPostalCode.TabStop = false;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(3, 39);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(281, 3);
            this.separator5.TabIndex = 1;
            this.separator5.TabStop = false;
            // 
            // fldCity
            // 
            this.fldCity._AllowedCahracters = "";
            this.fldCity._BorderBottom = false;
            this.fldCity._LabelText = "CITY";
            this.fldCity._Mandatory = false;
            this.fldCity._NotAllowedCahracters = "";
            this.fldCity._ReadOnly = true;
            this.fldCity._Value = "";
            this.fldCity._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCity._ValueMaxLength = 100;
            this.fldCity._ValueMinLength = 0;
            this.fldCity._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCity.IsInputTranslateable = true;
            this.fldCity.Location = new System.Drawing.Point(3, 1);
            this.fldCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(281, 38);
            this.fldCity.TabIndex = 0;
            this.fldCity.TabStop = false;
            // 
            // pnlRight2
            // 
            this.pnlRight2.Controls.Add(this.fldCountry);
            this.pnlRight2.Controls.Add(this.separator6);
            this.pnlRight2.Controls.Add(this.fldStatesOrProvince);
            this.pnlRight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight2.Location = new System.Drawing.Point(295, 0);
            this.pnlRight2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlRight2.Name = "pnlRight2";
            this.pnlRight2.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlRight2.Size = new System.Drawing.Size(288, 84);
            this.pnlRight2.TabIndex = 8;
            // 
            // fldCountry
            // 
            this.fldCountry._AllowedCahracters = "";
            this.fldCountry._BorderBottom = false;
            this.fldCountry._LabelText = "COUNTRY";
            this.fldCountry._Mandatory = false;
            this.fldCountry._NotAllowedCahracters = "";
            this.fldCountry._ReadOnly = true;
            this.fldCountry._Value = "";
            this.fldCountry._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCountry._ValueMaxLength = 100;
            this.fldCountry._ValueMinLength = 0;
            this.fldCountry._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCountry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCountry.IsInputTranslateable = true;
            this.fldCountry.Location = new System.Drawing.Point(3, 42);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(282, 38);
            this.fldCountry.TabIndex = 2;
            this.fldCountry.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(3, 39);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(282, 3);
            this.separator6.TabIndex = 1;
            this.separator6.TabStop = false;
            // 
            // fldStatesOrProvince
            // 
            this.fldStatesOrProvince._AllowedCahracters = "";
            this.fldStatesOrProvince._BorderBottom = false;
            this.fldStatesOrProvince._LabelText = "STATE_OR_PROVINCE";
            this.fldStatesOrProvince._Mandatory = false;
            this.fldStatesOrProvince._NotAllowedCahracters = "";
            this.fldStatesOrProvince._ReadOnly = true;
            this.fldStatesOrProvince._Value = "";
            this.fldStatesOrProvince._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldStatesOrProvince._ValueMaxLength = 100;
            this.fldStatesOrProvince._ValueMinLength = 0;
            this.fldStatesOrProvince._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldStatesOrProvince.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldStatesOrProvince.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldStatesOrProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldStatesOrProvince.IsInputTranslateable = true;
            this.fldStatesOrProvince.Location = new System.Drawing.Point(3, 1);
            this.fldStatesOrProvince.Margin = new System.Windows.Forms.Padding(0);
            this.fldStatesOrProvince.Name = "fldStatesOrProvince";
            this.fldStatesOrProvince.Size = new System.Drawing.Size(282, 38);
            this.fldStatesOrProvince.TabIndex = 0;
            this.fldStatesOrProvince.TabStop = false;
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(4, 143);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator4.Size = new System.Drawing.Size(584, 3);
            this.separator4.TabIndex = 2;
            this.separator4.TabStop = false;
            // 
            // fldAddress
            // 
            this.fldAddress._AllowedCahracters = "";
            this.fldAddress._LabelText = "ADDRESS";
            this.fldAddress._LineCount = 2;
            this.fldAddress._Mandatory = false;
            this.fldAddress._NotAllowedCahracters = "";
            this.fldAddress._ReadOnly = true;
            this.fldAddress._Value = "";
            this.fldAddress._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAddress._ValueMaxLength = 100;
            this.fldAddress._ValueMinLength = 0;
            this.fldAddress._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldAddress.Location = new System.Drawing.Point(4, 86);
            this.fldAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fldAddress.Name = "fldAddress";
            this.fldAddress.Size = new System.Drawing.Size(584, 57);
            this.fldAddress.TabIndex = 1;
            this.fldAddress.TabStop = false;
            this.fldAddress.TextAfterChange = "";
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(4, 83);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separator3.Size = new System.Drawing.Size(584, 3);
            this.separator3.TabIndex = 0;
            this.separator3.TabStop = false;
            // 
            // tblPhoneMobile
            // 
            this.tblPhoneMobile.ColumnCount = 3;
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblPhoneMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPhoneMobile.Controls.Add(this.separatorVertical1, 1, 0);
            this.tblPhoneMobile.Controls.Add(this.pnlLeft1, 0, 0);
            this.tblPhoneMobile.Controls.Add(this.pnlRight1, 2, 0);
            this.tblPhoneMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPhoneMobile.Location = new System.Drawing.Point(4, 3);
            this.tblPhoneMobile.Margin = new System.Windows.Forms.Padding(0);
            this.tblPhoneMobile.Name = "tblPhoneMobile";
            this.tblPhoneMobile.RowCount = 1;
            this.tblPhoneMobile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPhoneMobile.Size = new System.Drawing.Size(584, 80);
            this.tblPhoneMobile.TabIndex = 0;
            // 
            // separatorVertical1
            // 
            this.separatorVertical1._BorderStyle3D = true;
            this.separatorVertical1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separatorVertical1._SeparatorWidth = 3;
            this.separatorVertical1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separatorVertical1.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorVertical1.Enabled = false;
            this.separatorVertical1.Location = new System.Drawing.Point(289, 0);
            this.separatorVertical1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorVertical1.Name = "separatorVertical1";
            this.separatorVertical1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.separatorVertical1.Size = new System.Drawing.Size(3, 80);
            this.separatorVertical1.TabIndex = 2;
            this.separatorVertical1.TabStop = false;
            // 
            // pnlLeft1
            // 
            this.pnlLeft1.Controls.Add(this.fldFlatOrHouse);
            this.pnlLeft1.Controls.Add(this.separator1);
            this.pnlLeft1.Controls.Add(this.fldPhone);
            this.pnlLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft1.Location = new System.Drawing.Point(1, 0);
            this.pnlLeft1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlLeft1.Name = "pnlLeft1";
            this.pnlLeft1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlLeft1.Size = new System.Drawing.Size(287, 79);
            this.pnlLeft1.TabIndex = 3;
            // 
            // fldFlatOrHouse
            // 
            this.fldFlatOrHouse._AllowedCahracters = "";
            this.fldFlatOrHouse._BorderBottom = false;
            this.fldFlatOrHouse._LabelText = "FLAT_OR_HOUSE";
            this.fldFlatOrHouse._Mandatory = false;
            this.fldFlatOrHouse._NotAllowedCahracters = "";
            this.fldFlatOrHouse._ReadOnly = true;
            this.fldFlatOrHouse._Value = "";
            this.fldFlatOrHouse._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldFlatOrHouse._ValueMaxLength = 100;
            this.fldFlatOrHouse._ValueMinLength = 0;
            this.fldFlatOrHouse._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldFlatOrHouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldFlatOrHouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFlatOrHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldFlatOrHouse.IsInputTranslateable = true;
            this.fldFlatOrHouse.Location = new System.Drawing.Point(3, 41);
            this.fldFlatOrHouse.Margin = new System.Windows.Forms.Padding(0);
            this.fldFlatOrHouse.Name = "fldFlatOrHouse";
            this.fldFlatOrHouse.Size = new System.Drawing.Size(281, 38);
            this.fldFlatOrHouse.TabIndex = 3;
            this.fldFlatOrHouse.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(3, 38);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(281, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldPhone
            // 
            this.fldPhone._AllowedCahracters = "";
            this.fldPhone._BorderBottom = false;
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._Mandatory = false;
            this.fldPhone._NotAllowedCahracters = "";
            this.fldPhone._ReadOnly = true;
            this.fldPhone._Value = "";
            this.fldPhone._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPhone._ValueMaxLength = 100;
            this.fldPhone._ValueMinLength = 0;
            this.fldPhone._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPhone.IsInputTranslateable = true;
            this.fldPhone.Location = new System.Drawing.Point(3, 0);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(281, 38);
            this.fldPhone.TabIndex = 1;
            this.fldPhone.TabStop = false;
            // 
            // pnlRight1
            // 
            this.pnlRight1.Controls.Add(this.fldAreaOrBlock);
            this.pnlRight1.Controls.Add(this.separator2);
            this.pnlRight1.Controls.Add(this.fldMobile);
            this.pnlRight1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight1.Location = new System.Drawing.Point(295, 0);
            this.pnlRight1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlRight1.Name = "pnlRight1";
            this.pnlRight1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlRight1.Size = new System.Drawing.Size(288, 79);
            this.pnlRight1.TabIndex = 4;
            // 
            // fldAreaOrBlock
            // 
            this.fldAreaOrBlock._AllowedCahracters = "";
            this.fldAreaOrBlock._BorderBottom = false;
            this.fldAreaOrBlock._LabelText = "AREA_OR_BLOCK";
            this.fldAreaOrBlock._Mandatory = false;
            this.fldAreaOrBlock._NotAllowedCahracters = "";
            this.fldAreaOrBlock._ReadOnly = true;
            this.fldAreaOrBlock._Value = "";
            this.fldAreaOrBlock._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldAreaOrBlock._ValueMaxLength = 100;
            this.fldAreaOrBlock._ValueMinLength = 0;
            this.fldAreaOrBlock._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldAreaOrBlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldAreaOrBlock.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldAreaOrBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldAreaOrBlock.IsInputTranslateable = true;
            this.fldAreaOrBlock.Location = new System.Drawing.Point(3, 41);
            this.fldAreaOrBlock.Margin = new System.Windows.Forms.Padding(0);
            this.fldAreaOrBlock.Name = "fldAreaOrBlock";
            this.fldAreaOrBlock.Size = new System.Drawing.Size(282, 38);
            this.fldAreaOrBlock.TabIndex = 4;
            this.fldAreaOrBlock.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(3, 38);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(282, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldMobile
            // 
            this.fldMobile._AllowedCahracters = "";
            this.fldMobile._BorderBottom = false;
            this.fldMobile._LabelText = "MOBILE";
            this.fldMobile._Mandatory = false;
            this.fldMobile._NotAllowedCahracters = "";
            this.fldMobile._ReadOnly = true;
            this.fldMobile._Value = "";
            this.fldMobile._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldMobile._ValueMaxLength = 100;
            this.fldMobile._ValueMinLength = 0;
            this.fldMobile._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldMobile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldMobile.IsInputTranslateable = true;
            this.fldMobile.Location = new System.Drawing.Point(3, 0);
            this.fldMobile.Margin = new System.Windows.Forms.Padding(0);
            this.fldMobile.Name = "fldMobile";
            this.fldMobile.Size = new System.Drawing.Size(282, 38);
            this.fldMobile.TabIndex = 2;
            this.fldMobile.TabStop = false;
            // 
            // DeliveryDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 612);
            this.Controls.Add(this.tblMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DeliveryDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DELIVERY_DETAILS";
            this.Load += new System.EventHandler(this.DeliveryDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlDeliveryRiderWrapper.ResumeLayout(false);
            this.pnlDeliveryReferenceNumber.ResumeLayout(false);
            this.pnlDeliveryNotes.ResumeLayout(false);
            this.pnlAddressWrapper.ResumeLayout(false);
            this.tblAddressButtons.ResumeLayout(false);
            this.tblCityProvince.ResumeLayout(false);
            this.pnlLeft2.ResumeLayout(false);
            this.pnlRight2.ResumeLayout(false);
            this.tblPhoneMobile.ResumeLayout(false);
            this.pnlLeft1.ResumeLayout(false);
            this.pnlRight1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private Windows.ButtonEx btnCancel;
        private Windows.ButtonEx btnOK;
        private Windows.ButtonEx btnPrint;
        private System.Windows.Forms.TableLayoutPanel tblPhoneMobile;
        private Windows.SeparatorVertical separatorVertical1;
        private System.Windows.Forms.Panel pnlLeft1;
        private Windows.TextBoxField fldFlatOrHouse;
        private Windows.Separator separator1;
        private Windows.TextBoxField fldPhone;
        private System.Windows.Forms.Panel pnlRight1;
        private Windows.TextBoxField fldAreaOrBlock;
        private Windows.Separator separator2;
        private Windows.TextBoxField fldMobile;
        private System.Windows.Forms.TableLayoutPanel tblCityProvince;
        private Windows.SeparatorVertical separatorVertical2;
        private System.Windows.Forms.Panel pnlLeft2;
        private Windows.TextBoxField fldZipOrPostalCode;
        private Windows.Separator separator5;
        private Windows.TextBoxField fldCity;
        private System.Windows.Forms.Panel pnlRight2;
        private Windows.TextBoxField fldCountry;
        private Windows.Separator separator6;
        private Windows.TextBoxField fldStatesOrProvince;
        private Windows.Separator separator4;
        private Windows.MultilineField fldAddress;
        private Windows.Separator separator3;
        private Windows.BrowseField fldDeliveryRider;
        private Windows.PanelEx pnlDeliveryRiderWrapper;
        private Windows.PanelEx pnlDeliveryReferenceNumber;
        private Windows.TextBoxField fldDeliveryOrderNumber;
        private System.Windows.Forms.TableLayoutPanel tblAddressButtons;
        private System.Windows.Forms.Button btnSelectAddress;
        private Windows.PanelEx pnlDeliveryNotes;
        private Windows.MultilineField fldDeliveryNote;
        private Windows.PanelEx panelEx1;
        private Windows.BrowseField fldCustomer;
        private Windows.PanelEx pnlAddressWrapper;
    }
}
