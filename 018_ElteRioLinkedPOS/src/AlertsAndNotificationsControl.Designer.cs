namespace ElteRio.LinkedPOS
{
    partial class AlertsAndNotificationsControl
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
            this.GridAlertNotifications = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridAlertNotifications
            // 
            this.GridAlertNotifications._ActiveRow = null;
            this.GridAlertNotifications._AllowColumnGrouping = false;
            this.GridAlertNotifications._Columns = new ElteRio.Windows.CGridColumn[] {
            new ElteRio.Windows.CGridColumn() {
              _Increment = new decimal(new int[] {
                                    1,
                                    0,
                                    0,
                                    0}),
              _MaximumValue = new decimal(new int[] {
                                    2147483647,
                                    0,
                                    0,
                                    0}),
              _MinimumValue = new decimal(new int[] {
                                    0,
                                    0,
                                    0,
                                    0}),
              AllowFilter = true,
              AllowSorting = true,
              ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
              ContentType = ElteRio.Windows.enGridColumnContentType.Text,
              DataPropertyName = "AlertAndNotificationName",
              DisplayFormat = "",
              DisplayName = "NAME",
              DisplayOrder = 0,
              Expression = "",
              ReadOnly = true,
              Visible = true,
              Width = 200,
              WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
            new ElteRio.Windows.CGridColumn() {
              _Increment = new decimal(new int[] {
                                    1,
                                    0,
                                    0,
                                    0}),
              _MaximumValue = new decimal(new int[] {
                                    2147483647,
                                    0,
                                    0,
                                    0}),
              _MinimumValue = new decimal(new int[] {
                                    0,
                                    0,
                                    0,
                                    0}),
              AllowFilter = true,
              AllowSorting = true,
              ContentAlign = System.Windows.Forms.HorizontalAlignment.Right,
              ContentType = ElteRio.Windows.enGridColumnContentType.DateTime,
              DataPropertyName = "DueDate",
              DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt",
              DisplayName = "DATE",
              DisplayOrder = 1,
              Expression = "",
              ReadOnly = true,
              Visible = true,
              Width = 150,
              WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
            new ElteRio.Windows.CGridColumn() {
              _Increment = new decimal(new int[] {
                                    1,
                                    0,
                                    0,
                                    0}),
              _MaximumValue = new decimal(new int[] {
                                    2147483647,
                                    0,
                                    0,
                                    0}),
              _MinimumValue = new decimal(new int[] {
                                    0,
                                    0,
                                    0,
                                    0}),
              AllowFilter = true,
              AllowSorting = true,
              ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
              ContentType = ElteRio.Windows.enGridColumnContentType.Text,
              DataPropertyName = "Snoozed",
              DisplayFormat = "",
              DisplayName = "SNOOZED",
              DisplayOrder = 2,
              Expression = "",
              ReadOnly = true,
              Visible = true,
              Width = 100,
              WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
            new ElteRio.Windows.CGridColumn() {
              _Increment = new decimal(new int[] {
                                    1,
                                    0,
                                    0,
                                    0}),
              _MaximumValue = new decimal(new int[] {
                                    2147483647,
                                    0,
                                    0,
                                    0}),
              _MinimumValue = new decimal(new int[] {
                                    0,
                                    0,
                                    0,
                                    0}),
              AllowFilter = true,
              AllowSorting = true,
              ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
              ContentType = ElteRio.Windows.enGridColumnContentType.Text,
              DataPropertyName = "Dismissed",
              DisplayFormat = "",
              DisplayName = "DISMISSED",
              DisplayOrder = 3,
              Expression = "",
              ReadOnly = true,
              Visible = true,
              Width = 100,
              WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed},
            new ElteRio.Windows.CGridColumn() {
              _Increment = new decimal(new int[] {
                                    1,
                                    0,
                                    0,
                                    0}),
              _MaximumValue = new decimal(new int[] {
                                    2147483647,
                                    0,
                                    0,
                                    0}),
              _MinimumValue = new decimal(new int[] {
                                    0,
                                    0,
                                    0,
                                    0}),
              AllowFilter = true,
              AllowSorting = true,
              ContentAlign = System.Windows.Forms.HorizontalAlignment.Left,
              ContentType = ElteRio.Windows.enGridColumnContentType.Text,
              DataPropertyName = "StatusName",
              DisplayFormat = "",
              DisplayName = "STATUS",
              DisplayOrder = 4,
              Expression = "",
              ReadOnly = true,
              Visible = true,
              Width = 100,
              WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.GridAlertNotifications._HeadingText = "ALERTS_NOTIFICATIONS";
            this.GridAlertNotifications._SelectedFilter = null;
            this.GridAlertNotifications._ShowDefaultImageButton = false;
            this.GridAlertNotifications._ShowOkButton = false;
            this.GridAlertNotifications._ShowViewButton = false;
            this.GridAlertNotifications._StatusText = "Status";
            this.GridAlertNotifications.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridAlertNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridAlertNotifications.IsActiveAcontrol = false;
            this.GridAlertNotifications.Location = new System.Drawing.Point(0, 0);
            this.GridAlertNotifications.Margin = new System.Windows.Forms.Padding(0);
            this.GridAlertNotifications.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridAlertNotifications.Name = "GridAlertNotifications";
            this.GridAlertNotifications.Size = new System.Drawing.Size(720, 450);
            this.GridAlertNotifications.TabIndex = 0;
            this.GridAlertNotifications._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridAlertNotifications__OnGridViewLoad);
            this.GridAlertNotifications._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridAlertNotifications__OnGridViewFilter);
            this.GridAlertNotifications._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridAlertNotifications__OnNewButtonClicked);
            this.GridAlertNotifications._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridAlertNotifications__OnEditButtonClicked);
            this.GridAlertNotifications._OnDeleteButtonClicked += new ElteRio.Windows.DeleteButtonClicked(this.GridAlertNotifications__OnDeleteButtonClicked);
            this.GridAlertNotifications._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridAlertNotifications__OnRowDoubleClicked);
            // 
            // AlertsAndNotificationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridAlertNotifications);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlertsAndNotificationsControl";
            this.Size = new System.Drawing.Size(720, 450);
            this.Load += new System.EventHandler(this.AlertsAndNotificationsControl_Load);
            this.ResumeLayout(false);
        }
        #endregion
        
        private ElteRio.Windows.GridViewSimple GridAlertNotifications;
    }
}
