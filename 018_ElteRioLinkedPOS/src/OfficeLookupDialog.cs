/*
 * Shows a lookup dialog that lists offices in a grid and returns the one the user picks. Loading
 * and filtering both go through one handler, which checks LinkedPOS permissions before it asks
 * LinkedPOS to fill the grid's table. Double-clicking a row or pressing OK turns that row into a
 * VMOrgOffices and closes the dialog with an OK result. The nested command and result types carry
 * a versioned header and body.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using ElteRio.Windows;
using ElteRio.Devices;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Properties;
using System.Collections.Generic;
using ElteRio.Windows.Theme;
using ElteRio.LinkedPOS.IntegrationKit;
using TenTec.Windows.iGridLib;




namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Callers show this modally and read _SelectedOffice after an OK result.
    /// </summary>
    public class OfficeLookupDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMOrgOffices m_SelectedOffice;

        private System.ComponentModel.IContainer components = null;
        private GridViewSimple DGVOffices;

        public VMOrgOffices _SelectedOffice
        {
            get { return m_SelectedOffice; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_HeadOfficeWebSiteUrl = "";


        public string HeadOfficeWebSiteUrl
        {
            get { return m_HeadOfficeWebSiteUrl; }
            set { m_HeadOfficeWebSiteUrl = value; }
        }




        /// <summary>
        /// CLocale.SetLayout runs on the form before InitializeComponent creates the grid.
        /// </summary>
        public OfficeLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void OfficeLookupDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Initial load is the filter path with a null filter list, so both share the permission
        /// check.
        /// </summary>
        private void DGVOffices__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVOffices__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills dataSource by reference; on failure the table is left as the caller passed it.
        /// </summary>
        private void DGVOffices__OnGridViewFilter(System.Collections.Generic.List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // The call passes both codes 0 and 7 to CheckAnyPermissions, and only a Success result
            // lets the query run.
            enReturnCode result = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 7 });
            if (result != enReturnCode.Success)
            {
                // The error text is looked up by the return code's name, with a language-specific
                // MsgMap entry passed alongside.
                Windows.Msg.Err(CLocale.GetTextByName(enReturnCode.LinkedPOSCanRunCmdIsFalse.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.LinkedPOSCanRunCmdIsFalse]));
                return;
            }

            // With a null filtersList, the null-conditional operator passes null instead of
            // calling Transform.
            CClientContext.Current.LinkedPOS.GetOfficesList(ref dataSource, filtersList?.Transform());
        }

        /// <summary>
        /// Double-click reuses the OK path, so both gestures apply the same validity check.
        /// </summary>
        private void DGVOffices__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVOffices__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVOffices__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row returns early: no selection is stored and the dialog stays open.
            if (false == _RowData.IsValid()) return;
            // Builds a fresh VMOrgOffices from the row with InjectFrom rather than keeping a
            // reference to the DataRow.
            m_SelectedOffice = new VMOrgOffices().InjectFrom(_RowData) as VMOrgOffices;
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CGridColumn colOfficeId = new CGridColumn();
            CGridColumn colOfficeCode = new CGridColumn();
            CGridColumn colOfficeName = new CGridColumn();
            this.DGVOffices = new GridViewSimple();
            this.SuspendLayout();
            // 
            // DGVOffices
            // 
            this.DGVOffices._ActiveRow = null;
            this.DGVOffices._AutoRereshOnEdit = false;
            colOfficeId._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            colOfficeId._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            colOfficeId._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            colOfficeId.AllowFilter = true;
            colOfficeId.AllowSorting = true;
            colOfficeId.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
            colOfficeCode.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
            colOfficeName.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
            this.DGVOffices._Columns = new CGridColumn[] { colOfficeId, colOfficeCode, colOfficeName };
            this.DGVOffices._HeadingText = "OFFICES";
            this.DGVOffices._SelectedFilter = null;
            this.DGVOffices._ShowColumnNamesOnly = true;
            this.DGVOffices._ShowDefaultImageButton = false;
            this.DGVOffices._ShowDeleteButton = false;
            this.DGVOffices._ShowEditButton = false;
            this.DGVOffices._ShowNewButton = false;
            this.DGVOffices._ShowViewButton = false;
            this.DGVOffices._StatusText = "Status";
            this.DGVOffices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVOffices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVOffices.IsActiveAcontrol = false;
            this.DGVOffices.Location = new System.Drawing.Point(1, 24);
            this.DGVOffices.Margin = new System.Windows.Forms.Padding(0);
            this.DGVOffices.MinimumSize = new System.Drawing.Size(117, 115);
            this.DGVOffices.Name = "DGVOffices";
            this.DGVOffices.Size = new System.Drawing.Size(799, 475);
            this.DGVOffices.TabIndex = 0;
            this.DGVOffices._OnGridViewLoad += new GridViewLoad(this.DGVOffices__OnGridViewLoad);
            this.DGVOffices._OnGridViewFilter += new GridViewFilter(this.DGVOffices__OnGridViewFilter);
            this.DGVOffices._OnOkButtonClicked += new OkButtonClicked(this.DGVOffices__OnOkButtonClicked);
            this.DGVOffices._OnRowDoubleClicked += new RowDoubleClicked(this.DGVOffices__OnRowDoubleClicked);
            // 
            // OfficeLookupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 500);
            this.Controls.Add(this.DGVOffices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Resources.system_icon_16x16;
            this.Name = "OfficeLookupDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OFFICES";
            this.Load += new System.EventHandler(this.OfficeLookupDialog_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each new instance gets a new CommandID, the current UTC time and a fresh random Guid as
        /// its Header.
        /// </summary>
        public class CRemoteCommand : IRemoteCommand
        {
            public int Version { get; set; }
            public Guid CommandID { get; set; }
            public DateTime TimeStampUtc { get; set; }
            public int ObjectID { get; set; }
            public int ObjectType { get; set; }
            public int ActionType { get; set; }
            public int ActionSubType { get; set; }
            public int ContentType { get; set; }
            public byte[] Header { get; set; }
            public byte[] Body { get; set; }

            public CRemoteCommand()
            {
                Version = 1;
                CommandID = Guid.NewGuid();
                TimeStampUtc = DateTime.UtcNow;
                ObjectType = 0;
                ActionType = 3;
                ActionSubType = 4;
                ContentType = 2;
                // The Header is a separate Guid from CommandID, so the two values differ.
                Header = Guid.NewGuid().ToByteArray();
                // Body starts empty rather than null, and ObjectID keeps the default value of 0.
                Body = new byte[0];
            }

            #region IDisposable Implementation

            private bool m_Disposed = false;

            /// <summary>
            /// The flag makes any repeat call a no-op; the first call clears Header and Body to
            /// null.
            /// </summary>
            public void Dispose()
            {
                if (m_Disposed) return;
                m_Disposed = true;

                Header = null;
                Body = null;
            }

            #endregion
        }

        /// <summary>
        /// Has no constructor, so every field starts at its type default until it is set.
        /// </summary>
        public class CRemoteCommandResult : IRemoteCommandResult
        {
            public int Version { get; set; }
            public Guid CommandID { get; set; }
            public DateTime TimeStampUtc { get; set; }
            public int Code { get; set; }
            public string Message { get; set; }
            public int ObjectID { get; set; }
            public int ObjectType { get; set; }
            public int ActionType { get; set; }
            public int ActionSubType { get; set; }
            public int ContentType { get; set; }
            public byte[] Header { get; set; }
            public byte[] Body { get; set; }

            #region IDisposable Implementation

            private bool m_Disposed = false;

            /// <summary>
            /// Only marks the instance as disposed and leaves Header and Body in place.
            /// </summary>
            public void Dispose()
            {
                if (m_Disposed) return;
                m_Disposed = true;
            }

            #endregion
        }

        /// <summary>
        /// Disposable, so callers can release the header and body buffers with using.
        /// </summary>
        public interface IRemoteCommand : IDisposable
        {
            int Version { get; set; }
            Guid CommandID { get; set; }
            DateTime TimeStampUtc { get; set; }
            int ObjectID { get; set; }
            int ObjectType { get; set; }
            int ActionType { get; set; }
            int ActionSubType { get; set; }
            int ContentType { get; set; }
            byte[] Header { get; set; }
            byte[] Body { get; set; }
        }

        public interface IRemoteCommandResult : IDisposable
        {
            int Version { get; set; }
            Guid CommandID { get; set; }
            DateTime TimeStampUtc { get; set; }
            int Code { get; set; }
            string Message { get; set; }
            int ObjectID { get; set; }
            int ObjectType { get; set; }
            int ActionType { get; set; }
            int ActionSubType { get; set; }
            int ContentType { get; set; }
            byte[] Header { get; set; }
            byte[] Body { get; set; }
        }
    }
}
