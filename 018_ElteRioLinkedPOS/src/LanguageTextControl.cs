/*
 * Lists language texts in a paged, filterable grid and lets the user change one text at a time.
 * Initial load, page changes and filtering all go through one fetch handler, which asks the
 * service for a single page and passes the page count back through a ref value. Editing is reached
 * by the edit button or a row double-click; it prompts for new text, saves it and tells the grid
 * whether to reload.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS 
{
    public class LanguageTextControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GridViewPaged DGVLanguagetext;

        public LanguageTextControl()
        {
            InitializeComponent();
        }

        private void DGVLanguagetext__OnGridViewLoad(bool includeImages,
                    ref int totalPages, ref DataTable dataSource)
        {
            // Load uses no filters and starts at page 1.
            DGVLanguagetext__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void DGVLanguagetext__OnPageDataNeeded(bool includeImages, 
                        int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page requests are fetched with null filters, the same path as the first load but at
            // the page the grid asks for.
            DGVLanguagetext__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void DGVLanguagetext__OnGridViewFilter(List<CFilter> filtersList, bool includeImages,
                    int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMLSTLanguageText> Translationlist = new List<VMLSTLanguageText>();

            // Null filters are passed as null instead of being transformed; page size comes from
            // the grid's _RecordsPerPage, and the list and totalPages go to the service by ref.
            CClientContext.Current.LinkedPOS.GetLangaugeTextList(ref Translationlist, (filtersList != null) ? filtersList.Transform() : null,
                neededPageNumber, DGVLanguagetext._RecordsPerPage, includeImages, ref totalPages);

            dataSource = CTypeHelper.ToDataTable<VMLSTLanguageText>(Translationlist, true);
        }

        private void DGVLanguagetext__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first so a cancel or a failed save leaves the grid without a reload.
            _ShouldRefreshGrid = false;
            // The row is copied into a VMLSTLanguageText created with "EN", whose fields the
            // injector then fills from the row.
            var selRow = CValueIjector.InjectFrom<VMLSTLanguageText>(new VMLSTLanguageText("EN"), _RowData);
            string MyInput = "";
            string Title = CLocale.GetTextByName("TRANSLATION", "Translation");
            string InputLabel = string.Format(CLocale.GetTextByName("INFO_ENTER_VALUE", "Please enter {0}."), CLocale.GetTextByName("TRANSLATION", "Translation"));
            string InputError = string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), CLocale.GetTextByName("DISPLAY_TEXT", "Display Text"));

            // The input box starts with the current text; on cancel nothing is saved.
            if (InputBox.ShowInputBox(ref MyInput, selRow.LangText, true, InputLabel, Title, InputError) == DialogResult.OK)
            {
                selRow.LangText = MyInput;
                // Any return code other than OK shows an error and returns with the refresh flag
                // still false.
                if (CClientContext.Current.LinkedPOS.SaveUpdateLanguageText(selRow, enEntityState.Modified) != enReturnCode.OK)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("TRANSLATION", "Translation")));
                    return;
                }
                _ShouldRefreshGrid = true;
            }

        }

        private void DGVLanguagetext__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // Sends double-clicks through the edit button, so both run the same edit handler.
            DGVLanguagetext.PerformEditButtonClick();
        }

        public void RefreshPage()
        {
            // Lets a host reload the grid's current page from outside the control.
            DGVLanguagetext.RefreshCurrentPage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two read-only text columns bound by property name, hides the new, delete, OK,
        /// online, view and default-image buttons, and wires five grid events to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            this.DGVLanguagetext = new ElteRio.Windows.GridViewPaged();
            this.SuspendLayout();
            // 
            // DGVLanguagetext
            // 
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "LangauageName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "LANGUAGE";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 150;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "LangText";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "DISPLAY_TEXT";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 500;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.DGVLanguagetext._Columns = new ElteRio.Windows.CGridColumn[] {
                cGridColumn1,
                cGridColumn2};
            this.DGVLanguagetext._HeadingText = "TRANSLATION";
            this.DGVLanguagetext._ShowDefaultImageButton = false;
            this.DGVLanguagetext._ShowDeleteButton = false;
            this.DGVLanguagetext._ShowNewButton = false;
            this.DGVLanguagetext._ShowOkButton = false;
            this.DGVLanguagetext._ShowOnlineButton = false;
            this.DGVLanguagetext._ShowViewButton = false;
            this.DGVLanguagetext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGVLanguagetext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVLanguagetext.IsActiveAcontrol = false;
            this.DGVLanguagetext.Location = new System.Drawing.Point(0, 0);
            this.DGVLanguagetext.Margin = new System.Windows.Forms.Padding(0);
            this.DGVLanguagetext.MinimumSize = new System.Drawing.Size(100, 100);
            this.DGVLanguagetext.Name = "DGVLanguagetext";
            this.DGVLanguagetext.Size = new System.Drawing.Size(830, 472);
            this.DGVLanguagetext.TabIndex = 1;
            this.DGVLanguagetext._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.DGVLanguagetext__OnGridViewLoad);
            this.DGVLanguagetext._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.DGVLanguagetext__OnPageDataNeeded);
            this.DGVLanguagetext._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.DGVLanguagetext__OnEditButtonClicked);
            this.DGVLanguagetext._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.DGVLanguagetext__OnRowDoubleClicked);
            this.DGVLanguagetext._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.DGVLanguagetext__OnGridViewFilter);
            // 
            // LanguageTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGVLanguagetext);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LanguageTextControl";
            this.Size = new System.Drawing.Size(830, 472);
            this.ResumeLayout(false);
        }

    }

}
