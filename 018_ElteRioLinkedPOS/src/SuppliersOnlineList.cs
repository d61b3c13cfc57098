/*
 * Shows remote supplier profiles in a paged grid and returns the account the user picks. The
 * grid's load, page and filter events fetch CSupplier pages from CPOSClient and copy them into the
 * one reused m_DataTable. They then drop the row whose key equals the current license id and fill
 * in country names from the cache, before handing back the table and the page count. Page requests
 * go through the filter handler with no filters. Picking a row, by OK or double click, posts a
 * request for the full profile and opens an editor on it; if the editor returns OK, the result is
 * stored in Supplier and this form closes with OK.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.MessagingCommon;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.IntegrationKit;

    public class SuppliersOnlineList : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Supplier;

        /// <summary>
        /// Within this form the value is assigned only when the supplier editor returns OK, so
        /// callers should read it after this form's own DialogResult is OK.
        /// </summary>
        public VMAccounts Supplier
        {
            get { return m_Supplier; }
            set { m_Supplier = value; }
        }

        /// <summary>
        /// Every grid event fills this same table. Its columns are added only in the Load handler,
        /// so the row-filling handlers depend on Load having run first.
        /// </summary>
        private DataTable m_DataTable = new DataTable("DATA_TABLE");

        public SuppliersOnlineList()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            ElteRio.Windows.CGridColumn name = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppliersOnlineList));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.SuppliersGrid = new ElteRio.Windows.GridViewPaged();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.SuppliersGrid, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 1;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 479F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 479F));
            this.tblMain.Size = new System.Drawing.Size(698, 475);
            this.tblMain.TabIndex = 0;
            // 
            // SuppliersGrid
            // 
            this.SuppliersGrid._AllowMultipleRowSelection = false;
            this.SuppliersGrid._AutoRereshOnEdit = false;
            name._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            name._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            name._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            name.AllowFilter = true;
            name.AllowSorting = true;
            name.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            name.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            name.DataPropertyName = "AccountName";
            name.DisplayFormat = "";
            name.DisplayName = "Business Name";
            name.DisplayOrder = 0;
            name.Expression = "";
            name.ReadOnly = true;
            name.Visible = true;
            name.Width = 200;
            name.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn.AllowFilter = false;
            cGridColumn.AllowSorting = true;
            cGridColumn.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn.DataPropertyName = "City";
            cGridColumn.DisplayFormat = "";
            cGridColumn.DisplayName = "CITY";
            cGridColumn.DisplayOrder = 1;
            cGridColumn.Expression = "";
            cGridColumn.ReadOnly = true;
            cGridColumn.Visible = true;
            cGridColumn.Width = 150;
            cGridColumn.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = false;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "StateOrProvince";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "STATE_OR_PROVINCE";
            cGridColumn1.DisplayOrder = 2;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = false;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "CountryISO";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "COUNTRYISO";
            cGridColumn2.DisplayOrder = 3;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = false;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "CountryName";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "COUNTRY_NAME";
            cGridColumn3.DisplayOrder = 4;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.SuppliersGrid._Columns = new ElteRio.Windows.CGridColumn[] {
        name,
        cGridColumn,
        cGridColumn1,
        cGridColumn2,
        cGridColumn3};
            this.SuppliersGrid._HeadingText = "ONLINE_SUPPLIERS";
            this.SuppliersGrid._ShowDeleteButton = false;
            this.SuppliersGrid._ShowEditButton = false;
            this.SuppliersGrid._ShowNewButton = false;
            this.SuppliersGrid._ShowOnlineButton = false;
            this.SuppliersGrid._ShowViewButton = false;
            this.SuppliersGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SuppliersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuppliersGrid.IsActiveAcontrol = false;
            this.SuppliersGrid.Location = new System.Drawing.Point(0, 0);
            this.SuppliersGrid.Margin = new System.Windows.Forms.Padding(0);
            this.SuppliersGrid.MinimumSize = new System.Drawing.Size(88, 215);
            this.SuppliersGrid.Name = "SuppliersGrid";
            this.SuppliersGrid.Size = new System.Drawing.Size(698, 475);
            this.SuppliersGrid.TabIndex = 2;
            this.SuppliersGrid._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.SuppliersGrid__OnGridViewLoad);
            this.SuppliersGrid._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.SuppliersGrid__OnPageDataNeeded);
            this.SuppliersGrid._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.SuppliersGrid__OnOkButtonClicked);
            this.SuppliersGrid._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.SuppliersGrid__OnRowDoubleClicked);
            this.SuppliersGrid._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.SuppliersGrid__OnGridViewFilter);
            // 
            // SuppliersOnlineListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SuppliersOnlineListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ONLINE_SUPPLIERS";
            this.Load += new System.EventHandler(this.SuppliersOnlineDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private TableLayoutPanel tblMain;
        private GridViewPaged SuppliersGrid;

        private void SuppliersOnlineDialog_Load(object sender, EventArgs e)
        {
            // Returning in design mode keeps the designer from adding columns or translating the
            // title.
            if (DesignMode)
                return;

            // The title set in InitializeComponent is the resource key "ONLINE_SUPPLIERS", and it
            // is replaced here by its localized text.
            Text = CLocale.GetTextByName(Text);

            // These names must match the keys the handlers write and the grid columns'
            // DataPropertyName values. AccountIdPK, Phone, Email and Photograph are not shown in
            // the grid but stay in each row, and the OK handler reads AccountIdPK back from the
            // row.
            m_DataTable.Columns.Add("AccountIdPK", typeof(string));
            m_DataTable.Columns.Add("AccountName", typeof(string));
            m_DataTable.Columns.Add("Phone", typeof(string));
            m_DataTable.Columns.Add("Email", typeof(string));
            m_DataTable.Columns.Add("City", typeof(string));
            m_DataTable.Columns.Add("StateOrProvince", typeof(string));
            m_DataTable.Columns.Add("CountryISO", typeof(string));
            m_DataTable.Columns.Add("CountryName", typeof(string));
            m_DataTable.Columns.Add("Photograph", typeof(byte[]));
        }

        /// <summary>
        /// Removes the row for this installation's own account by matching AccountIdPK against the
        /// license id. The work is done on m_DataTable itself.
        /// </summary>
        private void ExcludeMyselfPlease(DataTable _DataTable)
        {
            if (m_DataTable != null)
            {
                // With a license id of 42, for example, the select expression becomes
                // AccountIdPK='42'.
                var rows = m_DataTable.Select(string.Format("{0}='{1}'", "AccountIdPK", CLicenseInfo.INSTANCE.LicenseId));
                if (rows != null && rows.Length > 0)
                {
                    foreach (var _row in rows)
                        m_DataTable.Rows.Remove(_row);

                    // Changes are committed only when at least one row was removed.
                    m_DataTable.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Starts the first fetch on a background task with no criteria and shows the wait dialog
        /// on the UI thread. The table is filled from whatever list _ItemsList holds when the check
        /// below runs.
        /// </summary>
        private void SuppliersGrid__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            Tuple<List<CSupplier>, int> _ItemsList = new Tuple<List<CSupplier>, int>(new List<CSupplier>(), 0);

            Task.Run(() =>
            {
                try
                {
                    // The background fetch sends the language code and null criteria.
                    _ItemsList = CPOSClient.INSTANCE.GetRemotePageDataList<CSupplier>(CLocale.LanguageISO, 8, null);
                }
                finally
                {
                    // Hiding the dialog sits in finally, so the wait dialog goes away even if the
                    // fetch throws.
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            CUtility.InvokeUIMethod(this, () =>
            {
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            });

            // If the list is null or empty, neither the table nor the ref outputs are touched, so
            // totalPages and dataSource keep the values the grid passed in.
            if (_ItemsList.Item1 != null &&
                _ItemsList.Item1.Count > 0)
            {
                // The table is reused, so it is cleared first: a refresh shows the fetched rows
                // once, not after the rows of the previous load or page.
                m_DataTable.Rows.Clear();

                foreach (var _profile in _ItemsList.Item1)
                {
                    var row = m_DataTable.NewRow();
                    {
                        row["AccountIdPK"] = _profile.ProfileId;
                        row["AccountName"] = _profile.BusinessName;
                        row["Phone"] = _profile.Phone;
                        row["Email"] = _profile.Email;
                        row["City"] = _profile.City;
                        row["StateOrProvince"] = _profile.StateOrProvince;
                        row["CountryISO"] = _profile.CountryISO;
                        row["Photograph"] = _profile.DefaultImage;
                    }
                    m_DataTable.Rows.Add(row);
                }

                m_DataTable.AcceptChanges();
                ExcludeMyselfPlease(m_DataTable);

                // This loop leaves CountryName empty, so the name appears only where the country
                // cache has a match.
                translateCoutryNames();

                dataSource = m_DataTable;
                totalPages = _ItemsList.Item2;
            }
        }


        /// <summary>
        /// Page requests reuse the filter path with null filters, so only the page number and the
        /// image flag are sent.
        /// </summary>
        private void SuppliersGrid__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            SuppliersGrid__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Builds criteria from the page number and from Flags, which is 1 when images are wanted
        /// and 0 otherwise. Each grid filter is copied into one criterion with its type, column and
        /// values. The serialized criteria are sent with the language code, and the table is
        /// rebuilt from the returned page.
        /// </summary>
        private void SuppliersGrid__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            CFilterCriteriaCollection _CiteriaCollection = new CFilterCriteriaCollection();
            {
                _CiteriaCollection.PageNumber = neededPageNumber;
                _CiteriaCollection.Flags = includeImages ? 1 : 0;

                if (filtersList != null)
                {
                    foreach (var filter in filtersList)
                    {
                        _CiteriaCollection.Add(new CFilterCriteria()
                        {
                            CLRDataType = filter.CLRDataType,
                            ColumnName = filter.ColumnName,
                            Values = filter.Values,
                        });
                    }
                }
            }

            // The fetch runs synchronously on the calling thread.
            Tuple<List<CSupplier>, int> _ItemsList = CPOSClient.INSTANCE.GetRemotePageDataList<CSupplier>(CLocale.LanguageISO, 8, CUtility.Serialize(_CiteriaCollection));

            // The old page is cleared and committed before refilling, so the grid never shows rows
            // from two pages.
            m_DataTable.Rows.Clear();
            m_DataTable.AcceptChanges();

            foreach (var _profile in _ItemsList.Item1)
            {
                var row = m_DataTable.NewRow();
                {
                    row["AccountIdPK"] = _profile.ProfileId;
                    row["AccountName"] = _profile.BusinessName;
                    row["Phone"] = _profile.Phone;
                    row["Email"] = _profile.Email;
                    row["City"] = _profile.City;
                    row["StateOrProvince"] = _profile.StateOrProvince;
                    row["CountryISO"] = _profile.CountryISO;
                    // The ISO code is written here as the country name. translateCoutryNames
                    // overwrites it only when the cache matches, so an unknown code such as "XX"
                    // is shown as-is.
                    row["CountryName"] = _profile.CountryISO;
                    row["Photograph"] = _profile.DefaultImage;
                }
                m_DataTable.Rows.Add(row);
            }

            m_DataTable.AcceptChanges();
            ExcludeMyselfPlease(m_DataTable);

            translateCoutryNames();

            dataSource = m_DataTable;
            // Item2 is taken as the page count reported by the server.
            totalPages = _ItemsList.Item2;
        }

        private void SuppliersGrid__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double click behaves exactly like pressing OK on that row.
            SuppliersGrid__OnOkButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// Maps the row onto a VMAccounts to get its key, then posts one AccountIdPK criterion for
        /// page 1 to download the full supplier profile. The profile is edited in
        /// OnlineSupplierEditor, and only its OK result is kept.
        /// </summary>
        private void SuppliersGrid__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (_RowData != null)
            {
                var accountData = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
                if (accountData != null)
                {
                    var filter = new CFilterCriteria();
                    filter.ColumnName = "AccountIdPK";
                    filter.Values.Add(accountData.AccountIdPK);
                    filter.CLRDataType = typeof(string).ToString();

                    var filters = new CFilterCriteriaCollection();
                    filters.PageNumber = 1;
                    filters.Flags = 0; // We don't need images inside here.
                    filters.Add(filter);

                    using (var request = new CObjAction()
                          {
                              Command = (int)ENU_PP_COMMAND.GET_REMOTE_SUPPLIER_OBJECT,
                              CommandData = CUtility.Serialize(filters)
                          })
                    using (var response = CPOSClient.INSTANCE.Post(request))
                    {
                        // A null response or payload shows an error and stops. An empty payload
                        // instead falls through and does nothing.
                        if (response == null ||
                            response.CommandData == null)
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_DOWNLOADING_SUPPLIER_PROFILE", "Error downloading supplier profile."));
                            return;
                        }

                        if (response.CommandData.Length > 0)
                        {
                            CSupplierEx profile = CUtility.Deserialize<CSupplierEx>(response.CommandData);
                            using (var dlg = new OnlineSupplierEditor() { SelectedSupplier = profile })
                            {
                                if (dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Setting this form's DialogResult to OK closes it when it is
                                    // shown modally, and the caller then reads Supplier.
                                    m_Supplier = dlg.SupplierAccount;
                                    DialogResult = DialogResult.OK;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each row with a non-blank CountryISO, finds the first cached country whose Val
        /// matches it ignoring case, so "us" matches "US", and writes that entry's Txt into
        /// CountryName. Rows with no match keep their earlier value. Any exception is logged by
        /// message only, so rows already translated stay translated.
        /// </summary>
        private void translateCoutryNames()
        {
            try
            {
                if (m_DataTable.Columns.Contains("CountryISO"))
                {
                    foreach (DataRow row in m_DataTable.Rows)
                    {
                        string _CountryISO = row.ToStr("CountryISO");
                        if (!string.IsNullOrWhiteSpace(_CountryISO))
                        {
                            var cntry = CClientContext.Current.LinkedPOS.Cache.Countries.FirstOrDefault(cntry2 => string.Compare(cntry2.Val, _CountryISO, true) == 0);
                            if (cntry != null)
                            {
                                row["CountryName"] = cntry.Txt;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex.Message);
            }
        }
    }
}
