/*
 * Shows a modal dialog for choosing one office from a grid and a date range. The grid raises load
 * and filter events, and both fetch the office list through LinkedPOS after a permission check. OK
 * copies the selected row and both dates into private fields, which the read-only properties
 * expose, and then sets DialogResult to OK. Callers should read the properties only after an OK
 * result; until then they hold a null office and the default range from one month ago to today.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class OfficeLookupDialogEx : ThemedForm
    {
        private IContainer components;
        private GridViewSimple GridOffices;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnOK;
        private ButtonEx btnClose;
        private DateTimeField fldDateFrom;
        private PanelEx pnlDateTimeRange;
        private TableLayoutPanel tblParameters;
        private DateTimeField fldDateTo;

        public VMOrgOffices _SelectedOffice 
        { 
            get
            {
                return this.m_SelectedOffice;
            } 
        }
        public DateTime _FromDate
        {
            get
            { 
                return this.m_FromDate; 
            }
        }
        public DateTime _ToDate
        { 
            get
            { 
                return this.m_ToDate; 
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        VMOrgOffices m_SelectedOffice;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime m_FromDate = DateTime.Today.AddMonths(-1);
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime m_ToDate = DateTime.Today;

        public OfficeLookupDialogEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OfficeLookupDialogEx_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Replaces the fixed dates set in InitializeComponent with a range running from one
            // month ago to today.
            this.fldDateFrom._Value = DateTime.Today.AddMonths(-1);
            this.fldDateTo._Value = DateTime.Today;
        }

        private void GridOffices__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A first load is a filter with no filters, so GetOfficesList receives null instead of
            // a filter list.
            GridOffices__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridOffices__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            var rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_OFFICE_PROFILES.PermissionIdPK);
            // On failure, a localized unauthorized message is shown and dataSource is not
            // assigned, so the grid is not given new rows.
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Error_Unauthorized.ToString(), 
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Error_Unauthorized]));
                return;
            }

            CClientContext.Current.LinkedPOS.GetOfficesList(ref dataSource, filtersList != null ? filtersList.Transform() : null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // check if the grid has a selected record and return the DialogResult to the Calling method
            if (!GridOffices._SelectedDataRow.IsValid()) return;
            // Both guards return silently, leaving the dialog open with no message.
            if (!fldDateFrom._Value.HasValue || !fldDateTo._Value.HasValue) return;
            // The fields change only after both guards pass, so a rejected click or Cancel keeps
            // the earlier values.
            m_SelectedOffice = new VMOrgOffices().InjectFrom<VMOrgOffices>(GridOffices._SelectedDataRow);
            m_FromDate = fldDateFrom._Value.Value;
            // The last day counts whole: the reports compare CreatedDate, time included.
            m_ToDate = CTypeHelper.ToEndOfDay(fldDateTo._Value).Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog without touching the fields, so the properties keep their earlier
            // values.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid finds its data through each DataPropertyName, so OfficeIdPK, OfficeCode and
        /// OfficeName must match the columns of the DataTable that GetOfficesList fills.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colOfficeId = new CGridColumn();
            CGridColumn colOfficeCode = new CGridColumn();
            CGridColumn colOfficeName = new CGridColumn();
            this.GridOffices = new GridViewSimple();
            this.tblMain = new TableLayoutPanel();
            this.tblButtons = new TableLayoutPanel();
            this.btnOK = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.pnlDateTimeRange = new PanelEx();
            this.tblParameters = new TableLayoutPanel();
            this.fldDateTo = new DateTimeField();
            this.fldDateFrom = new DateTimeField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlDateTimeRange.SuspendLayout();
            this.tblParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridOffices
            // 
            this.GridOffices._ActiveRow = null;
            this.GridOffices._AutoRereshOnEdit = false;
            colOfficeId._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeId._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOfficeId._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeId.AllowFilter = true;
            colOfficeId.AllowSorting = true;
            colOfficeId.ContentAlign = HorizontalAlignment.Left;
            colOfficeId.ContentType = enGridColumnContentType.Text;
            colOfficeId.DataPropertyName = "OfficeIdPK";
            colOfficeId.DisplayFormat = "";
            colOfficeId.DisplayName = "OFFICE_ID";
            colOfficeId.DisplayOrder = 0;
            colOfficeId.Expression = "";
            colOfficeId.ReadOnly = true;
            colOfficeId.Visible = true;
            colOfficeId.Width = 150;
            colOfficeId.WidthStyle = enColumnWidthStyle.Fixed;
            colOfficeCode._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeCode._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOfficeCode._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeCode.AllowFilter = true;
            colOfficeCode.AllowSorting = true;
            colOfficeCode.ContentAlign = HorizontalAlignment.Left;
            colOfficeCode.ContentType = enGridColumnContentType.Text;
            colOfficeCode.DataPropertyName = "OfficeCode";
            colOfficeCode.DisplayFormat = "";
            colOfficeCode.DisplayName = "OFFICE_CODE";
            colOfficeCode.DisplayOrder = 1;
            colOfficeCode.Expression = "";
            colOfficeCode.ReadOnly = true;
            colOfficeCode.Visible = true;
            colOfficeCode.Width = 200;
            colOfficeCode.WidthStyle = enColumnWidthStyle.Fixed;
            colOfficeName._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeName._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOfficeName._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeName.AllowFilter = true;
            colOfficeName.AllowSorting = true;
            colOfficeName.ContentAlign = HorizontalAlignment.Left;
            colOfficeName.ContentType = enGridColumnContentType.Text;
            colOfficeName.DataPropertyName = "OfficeName";
            colOfficeName.DisplayFormat = "";
            colOfficeName.DisplayName = "OFFICE_NAME";
            colOfficeName.DisplayOrder = 2;
            colOfficeName.Expression = "";
            colOfficeName.ReadOnly = true;
            colOfficeName.Visible = true;
            colOfficeName.Width = 400;
            colOfficeName.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridOffices._Columns = new CGridColumn[] { colOfficeId, colOfficeCode, colOfficeName };
            this.GridOffices._HeadingText = "OFFICES";
            this.GridOffices._SelectedFilter = null;
            this.GridOffices._ShowColumnNamesOnly = true;
            this.GridOffices._ShowDefaultImageButton = false;
            this.GridOffices._ShowDeleteButton = false;
            this.GridOffices._ShowEditButton = false;
            this.GridOffices._ShowNewButton = false;
            this.GridOffices._ShowViewButton = false;
            this.GridOffices._StatusText = "Status";
            this.GridOffices.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridOffices.Dock = DockStyle.Fill;
            this.GridOffices.IsActiveAcontrol = false;
            this.GridOffices.Location = new Point(0, 0);
            this.GridOffices.Margin = new Padding(0);
            this.GridOffices.MinimumSize = new Size(117, 115);
            this.GridOffices.Name = "GridOffices";
            this.GridOffices.Size = new Size(799, 385);
            this.GridOffices.TabIndex = 0;
            this.GridOffices._OnGridViewLoad += new GridViewLoad(this.GridOffices__OnGridViewLoad);
            this.GridOffices._OnGridViewFilter += new GridViewFilter(this.GridOffices__OnGridViewFilter);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.GridOffices, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlDateTimeRange, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblMain.Size = new Size(799, 475);
            this.tblMain.TabIndex = 1;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 435);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(799, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DisplayText = "";
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Font = new Font("Tahoma", 9.5F);
            this.btnOK.Location = new Point(532, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(119, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(657, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlDateTimeRange
            // 
            this.pnlDateTimeRange.Controls.Add(this.tblParameters);
            this.pnlDateTimeRange.Dock = DockStyle.Fill;
            this.pnlDateTimeRange.Location = new Point(2, 387);
            this.pnlDateTimeRange.Margin = new Padding(2);
            this.pnlDateTimeRange.Name = "pnlDateTimeRange";
            this.pnlDateTimeRange.Padding = new Padding(2);
            this.pnlDateTimeRange.Size = new Size(795, 46);
            this.pnlDateTimeRange.TabIndex = 2;
            // 
            // tblParameters
            // 
            this.tblParameters.ColumnCount = 3;
            this.tblParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 275F));
            this.tblParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 275F));
            this.tblParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblParameters.Controls.Add(this.fldDateTo, 1, 0);
            this.tblParameters.Controls.Add(this.fldDateFrom, 0, 0);
            this.tblParameters.Dock = DockStyle.Fill;
            this.tblParameters.Location = new Point(4, 4);
            this.tblParameters.Margin = new Padding(0);
            this.tblParameters.Name = "tblParameters";
            this.tblParameters.RowCount = 1;
            this.tblParameters.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblParameters.Size = new Size(787, 38);
            this.tblParameters.TabIndex = 3;
            // 
            // fldDateTo
            // 
            this.fldDateTo._AutoSetToday = true;
            this.fldDateTo._CustomFormat = "dd/MM/yyyy";
            this.fldDateTo._DisplayMode = enDateTimeDisplayMode.Date;
            this.fldDateTo._LabelText = "TO_DATE";
            this.fldDateTo._ReadOnly = false;
            this.fldDateTo._Value = new DateTime(2023, 5, 7, 0, 0, 0, 0);
            this.fldDateTo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldDateTo.Dock = DockStyle.Fill;
            this.fldDateTo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldDateTo.Location = new Point(275, 0);
            this.fldDateTo.Margin = new Padding(0);
            this.fldDateTo.Name = "fldDateTo";
            this.fldDateTo.Size = new Size(275, 40);
            this.fldDateTo.TabIndex = 3;
            this.fldDateTo.TextAfterChange = "";
            // 
            // fldDateFrom
            // 
            this.fldDateFrom._AutoSetToday = false;
            this.fldDateFrom._CustomFormat = "dd/MM/yyyy";
            this.fldDateFrom._DisplayMode = enDateTimeDisplayMode.Date;
            this.fldDateFrom._LabelText = "FROM_DATE";
            this.fldDateFrom._ReadOnly = false;
            this.fldDateFrom._Value = new DateTime(2017, 12, 29, 0, 0, 0, 0);
            this.fldDateFrom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldDateFrom.Dock = DockStyle.Fill;
            this.fldDateFrom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldDateFrom.Location = new Point(0, 0);
            this.fldDateFrom.Margin = new Padding(0);
            this.fldDateFrom.Name = "fldDateFrom";
            this.fldDateFrom.Size = new Size(275, 40);
            this.fldDateFrom.TabIndex = 2;
            this.fldDateFrom.TextAfterChange = "";
            // 
            // OfficeLookupDialogEx
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(801, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Properties.Resources.system_icon_16x16;
            this.Name = "OfficeLookupDialogEx";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OFFICES";
            this.Load += new EventHandler(this.OfficeLookupDialogEx_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlDateTimeRange.ResumeLayout(false);
            this.tblParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
