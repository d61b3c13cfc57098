/*
 * A full-screen dialog for paging through and searching items fetched from an online service, and
 * picking one item whose default image becomes the selection. The grid's load, page and filter
 * events all go through dgvOnlineItems__OnGridViewFilter. That method posts a form-encoded
 * request, turns the returned JSON list into a DataTable, and decodes each item's base64 image
 * when images are requested. When OK is clicked, the chosen row's image bytes are read into
 * SelectedImage and SelectedImageName, falling back to a blank resource, and the dialog closes
 * with DialogResult.OK. Callers read those two properties after the dialog has closed.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class OnlineItemImagesDialog : ThemedForm
    {
        /// <summary>
        /// Applies the locale layout to the form before the designer controls are created and
        /// wired.
        /// </summary>
        public OnlineItemImagesDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        /// <summary>
        /// Joins UrlPrimary, the first two letters of LanguageISO and "/items", adding a slash only
        /// when UrlPrimary lacks one: "api/" with "en-US" gives "api/en/items", and "api" gives the
        /// same.
        /// </summary>
        public string UrlToItems
        {
            get
            {
                if (LinkedPOS.Common.CGlobal.UrlPrimary.EndsWith("/"))
                    return string.Format("{0}{1}/items", LinkedPOS.Common.CGlobal.UrlPrimary, CLocale.LanguageISO.Substring(0, 2) ?? "en");
                else
                    return string.Format("{0}/{1}/items", LinkedPOS.Common.CGlobal.UrlPrimary, CLocale.LanguageISO.Substring(0, 2) ?? "en");
            }
        }

        private string m_SelectedImageName = ""; //m_SelectedImageName is the name of the file, for the LINKEDPOSITEM
        /// <summary>
        /// Stays "" until the OK handler runs, and becomes "Blank" when the chosen row carried no
        /// image bytes.
        /// </summary>
        public string SelectedImageName => m_SelectedImageName;
        private Image m_SelectedImage; //m_SelectedImage is the selected image itself

        /// <summary>
        /// Null until the OK handler sets it.
        /// </summary>
        public Image SelectedImage => m_SelectedImage;

        private void OnlineItemImagesDialog_Load(object sender, EventArgs e)
        {
            // Skips runtime sizing and text lookup while the form is shown in the designer.
            if (DesignMode)
                return;

            Text = CLocale.SetControlText(Text);
            Location = new Point(0, 0);
            // Placed at 0,0 and sized to the primary screen's working area, so the dialog covers
            // that screen's usable area.
            Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }

        private void dgvOnlineItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // A null or invalid row leaves the selection untouched and keeps the dialog open.
            if (_RowData == null || !CTypeHelper.IsValid(_RowData))
                return;

            byte[] l_DefaultImageBytes = _RowData["DefaultImage"] as byte[];
            string l_DefaultImageName = _RowData["DefaultImageName"] as string;

            // The image columns are DBNull unless images were requested and decoded, so "as
            // byte[]" yields null there and the blank resource is chosen instead.
            if (l_DefaultImageBytes != null && l_DefaultImageBytes.Length > 0)
            {
                m_SelectedImageName = l_DefaultImageName;
                // Resources.blank is passed as the fallback image for CTypeHelper.ToImage.
                m_SelectedImage = CTypeHelper.ToImage(l_DefaultImageBytes, Resources.blank);
            }
            else
            {
                m_SelectedImageName = "Blank";
                m_SelectedImage = Resources.blank;
            }

            // The grid may raise this event off the UI thread, so closing is marshalled through
            // Invoke, and any exception thrown while closing there is swallowed.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    catch
                    {
                    }
                }));
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The first load always asks for page 1 with no filters, so the search key is empty.
        /// </summary>
        private void dgvOnlineItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            dgvOnlineItems__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void dgvOnlineItems__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Paging passes null filters, so every page request is sent with an empty search key.
            dgvOnlineItems__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void dgvOnlineItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            string l_SearchKey = "";

            // Only the first value of the first filter becomes the search key: filters [{Values:
            // ["cola", "x"]}] give "cola", and a null value gives "".
            if (filtersList?.Count > 0)
            {
                if (filtersList[0].Values?.Count > 0)
                    l_SearchKey = filtersList[0].Values[0] != null ? Convert.ToString(filtersList[0].Values[0]) : "";
            }

            int l_totalPages = 0;
            DataTable l_dataSource = null;
            Exception l_Error = null;

            // The background task writes its results into the captured locals l_totalPages,
            // l_dataSource and l_Error.
            Task.Run(() =>
            {
                try
                {
                    // lang carries the full LanguageISO, not the two-letter part used in the URL;
                    // bizType is always empty; the search key is URL-encoded, so "cola zero" is
                    // sent as "cola+zero"; includeImages is sent as 1 or 0.
                    var l_postData = string.Format("lang={0}&bizType={1}&searchKey={2}&pageNumber={3}&includeImages={4}", CLocale.LanguageISO, "", System.Net.WebUtility.UrlEncode(l_SearchKey), neededPageNumber, includeImages ? 1 : 0);

                    using (WebClientEx wc = new WebClientEx())
                    {
                        wc.Encoding = Encoding.UTF8;
                        wc.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                        string l_ResultJson = wc.UploadString(UrlToItems, "POST", l_postData);

                        // A blank response leaves the table null and the page count 0.
                        if (!string.IsNullOrWhiteSpace(l_ResultJson))
                        {
                            var l_OnlineItems = JsonConvert.DeserializeObject<List<CLinkedPOSItem>>(l_ResultJson, new JsonSerializerSettings
                            {
                                StringEscapeHandling = StringEscapeHandling.Default,
                                Formatting = Formatting.Indented
                            });

                            // An empty or null list also leaves the table null.
                            if (l_OnlineItems?.Count > 0)
                            {
                                // The column names must match those read by the OK handler
                                // ("DefaultImage", "DefaultImageName") and the grid's
                                // DataPropertyName "ItemName".
                                l_dataSource = new DataTable("ONLINE_ITEMS");
                                l_dataSource.Columns.Add("ItemId", typeof(string));
                                l_dataSource.Columns.Add("ItemCode", typeof(string));
                                l_dataSource.Columns.Add("ItemName", typeof(string));
                                l_dataSource.Columns.Add("LocaleTextId", typeof(string));
                                l_dataSource.Columns.Add("ItemCategoryName", typeof(string));
                                l_dataSource.Columns.Add("ItemBrandName", typeof(string));
                                l_dataSource.Columns.Add("ItemManufacturerName", typeof(string));
                                l_dataSource.Columns.Add("ItemUnitOfMeasureName", typeof(string));
                                l_dataSource.Columns.Add("DefaultImageName", typeof(string));
                                l_dataSource.Columns.Add("DefaultImage", typeof(byte[]));
                                l_dataSource.Columns.Add("DefaultImageBase64", typeof(string));
                                l_dataSource.AcceptChanges();

                                for (int l_RowIndex = 0; l_RowIndex < l_OnlineItems.Count; l_RowIndex++)
                                {
                                    DataRow l_Row = l_dataSource.NewRow();
                                    l_Row["ItemId"] = l_OnlineItems[l_RowIndex].ItemId;
                                    l_Row["ItemCode"] = l_OnlineItems[l_RowIndex].ItemCode;
                                    l_Row["ItemName"] = l_OnlineItems[l_RowIndex].ItemName;
                                    l_Row["LocaleTextId"] = l_OnlineItems[l_RowIndex].LocaleTextId;
                                    l_Row["ItemCategoryName"] = l_OnlineItems[l_RowIndex].ItemCategoryName;
                                    l_Row["ItemBrandName"] = l_OnlineItems[l_RowIndex].ItemBrandName;
                                    l_Row["ItemManufacturerName"] = l_OnlineItems[l_RowIndex].ItemManufacturerName;
                                    l_Row["ItemUnitOfMeasureName"] = l_OnlineItems[l_RowIndex].ItemUnitOfMeasureName;
                                    // The base64 text is copied even when images are not
                                    // requested; the decoded columns are filled only below.
                                    l_Row["DefaultImageBase64"] = l_OnlineItems[l_RowIndex].DefaultImageBase64;
                                    // Set from every item in turn, so the last item's PageCount is
                                    // the one kept.
                                    l_totalPages = l_OnlineItems[l_RowIndex].PageCount;

                                    if (includeImages && !string.IsNullOrWhiteSpace(l_OnlineItems[l_RowIndex].DefaultImageBase64))
                                    {
                                        // Convert.FromBase64String throws FormatException on
                                        // malformed text; the catch below then discards the whole
                                        // page, not just this row.
                                        byte[] l_ImageBytes = Convert.FromBase64String(l_OnlineItems[l_RowIndex].DefaultImageBase64);

                                        if (l_ImageBytes != null && l_ImageBytes.Length > 0)
                                        {
                                            l_Row["DefaultImageName"] = l_OnlineItems[l_RowIndex].DefaultImageName;
                                            l_Row["DefaultImage"] = l_ImageBytes;
                                        }
                                    }

                                    l_dataSource.Rows.Add(l_Row);
                                }

                                // Marks all added rows as unchanged before the table is handed to
                                // the grid.
                                l_dataSource.AcceptChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the request, parsing or decoding clears the table and page
                    // count and keeps the exception so its message can be shown.
                    l_Error = ex;
                    l_dataSource = null;
                    l_totalPages = 0;
                }
                finally
                {
                    // Runs whether the fetch succeeded or failed, hiding the wait dialog on the UI
                    // thread.
                    this.FindForm().InvokeUIMethod(delegate
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            // Shows the localized "Please wait..." text as both the title and the message of the
            // wait dialog.
            this.FindForm().InvokeUIMethod(delegate
            {
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            });

            // Shows the stored exception message in an error box titled with the dialog's text.
            if (l_Error != null)
            {
                this.FindForm().InvokeUIMethod(delegate
                {
                    MessageBox.Show(this, l_Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }

            // Copies whatever the locals hold at this point into the grid's ref parameters.
            totalPages = l_totalPages;
            dataSource = l_dataSource;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-managed components, hence
            // the check.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineItemImagesDialog));
            this.dgvOnlineItems = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // dgvOnlineItems
            // 
            this.dgvOnlineItems._AllowMultipleRowSelection = false;
            this.dgvOnlineItems._AutoRereshOnEdit = false;
            this.dgvOnlineItems._Columns = new ElteRio.Windows.CGridColumn[] {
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
            DataPropertyName = "ItemName",
            DisplayFormat = "",
            DisplayName = "NAME",
            DisplayOrder = 0,
            Expression = "",
            ReadOnly = true,
            Visible = true,
            Width = 500,
            WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed}};
            this.dgvOnlineItems._HeadingText = "ONLINE_IMAGES";
            this.dgvOnlineItems._ImagesView = true;
            this.dgvOnlineItems._ShowDefaultImageButton = false;
            this.dgvOnlineItems._ShowDeleteButton = false;
            this.dgvOnlineItems._ShowEditButton = false;
            this.dgvOnlineItems._ShowNewButton = false;
            this.dgvOnlineItems._ShowOnlineButton = false;
            this.dgvOnlineItems._ShowRefreshButton = false;
            this.dgvOnlineItems._ShowViewButton = false;
            this.dgvOnlineItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dgvOnlineItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOnlineItems.IsActiveAcontrol = false;
            this.dgvOnlineItems.Location = new System.Drawing.Point(1, 24);
            this.dgvOnlineItems.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOnlineItems.MinimumSize = new System.Drawing.Size(117, 115);
            this.dgvOnlineItems.Name = "dgvOnlineItems";
            this.dgvOnlineItems.Size = new System.Drawing.Size(748, 525);
            this.dgvOnlineItems.TabIndex = 1;
            this.dgvOnlineItems._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.dgvOnlineItems__OnGridViewLoad);
            this.dgvOnlineItems._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.dgvOnlineItems__OnPageDataNeeded);
            this.dgvOnlineItems._OnOkButtonClicked += new ElteRio.Windows.OkButtonClicked(this.dgvOnlineItems__OnOkButtonClicked);
            this.dgvOnlineItems._OnGridViewFilter += dgvOnlineItems__OnGridViewFilter;
            // 
            // OnlineItemImagesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(750, 550);
            this.Controls.Add(this.dgvOnlineItems);
            this.Icon = ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Name = "OnlineItemImagesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ONLINE_IMAGES";
            this.Load += new System.EventHandler(this.OnlineItemImagesDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.GridViewPaged dgvOnlineItems;
    }
}
