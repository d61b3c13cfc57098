/*
 * Lists item brands in a grid and lets the user add a brand or change a brand's name and status.
 * One handler serves both the load and filter events: it fetches the list from the LinkedPOS
 * client and builds a DataTable from it. New and Edit clicks run a value editor dialog in a loop
 * and pass the result to SaveUpdateItemBrand as an Add or a Modify. Double-clicking a row triggers
 * the Edit button. Failed calls show an error through Msg.Err and leave the grid data unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ItemBrandsControl : UserControl
    {
        /// <summary>
        /// Never created by InitializeComponent, so Dispose finds it null and skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The single child control, docked to fill; the code below uses its RefreshCurrentPage and
        /// PerformEditButtonClick.
        /// </summary>
        private GridViewSimple GridItemBrands;

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ItemBrandsControl()
        {
            InitializeComponent();            
        }

        #endregion

        #region Initialization

        private void ItemBrandsControl_Load(object sender, EventArgs e)
        {
            if (ExtensionMethods.IsDesignMode(this)) return;
        }

        #endregion

        #region Grid Events

        /// <summary>
        /// The first load calls the filter handler with a null filter list.
        /// </summary>
        private void GridItemBrands__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridItemBrands__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills dataSource from GetItemBrandsList; includeImages is not used. On failure
        /// dataSource is not reassigned, so the grid keeps the table it passed in.
        /// </summary>
        private void GridItemBrands__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            enReturnCode rc;            
            List<VMItemBrands> mdl = new List<VMItemBrands>();

            // Null filters go to the list call as null; any other filter list is transformed
            // first.
            rc = CClientContext.Current.LinkedPOS.GetItemBrandsList(ref mdl,
                        filtersList != null ? filtersList.Transform() : null);

            if (rc == enReturnCode.Success)
            {
                dataSource = mdl.ToDataTable(true);
            }
            else
            {
                // Chooses the error text: the localized code name alone when the mapped message is
                // the generic unknown-error text (ignoring case), otherwise the code name together
                // with the mapped message.
                string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                if (string.Compare(msg, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(rc.ToString()), null);
                }
                else Msg.Err(CLocale.GetTextByName(rc.ToString(), msg), null); 
            }
        }

        /// <summary>
        /// Reopens the editor after each failed save until a save succeeds or the dialog closes
        /// with anything but OK. The new row reaches the grid through RefreshCurrentPage, not
        /// through _DataRow.
        /// </summary>
        private void GridItemBrands__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode rc = enReturnCode.Success;
            bool finished = false;
            // Holds the last entered name so the next dialog opens with it after a rejected save.
            string existingValue = "";
            enStatus existingStatus = enStatus.Active;
            

            do
            {
                // Here the last constructor argument is true, where the edit dialog passes false.
                LookUpValueEditor frmValue =
                    new LookUpValueEditor(CLocale.GetTextByName("NEW_ITEM_BRAND"), CLocale.GetTextByName("NEW_ITEM_BRAND"),
                    enObjectMode.Add, existingValue, existingStatus, false, true);

                // Localized text built from the InvalidItemBrand code, for the editor to show when
                // the value is invalid.
                frmValue.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InvalidItemBrand.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidItemBrand]);


                try
                {
                    if (frmValue.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // An Add request carries only the name, status and action, with no brand
                        // key or office.
                        VMItemBrands mdl = new VMItemBrands()
                        {
                            Action = enAction.Add,
                            BrandName = frmValue.Value,
                            StatusIdFK = (int)frmValue.Status,
                        };


                        existingValue = frmValue.Value;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateItemBrand(mdl);

                        if (rc == enReturnCode.Success)
                        {
                            finished = true;

                            // Reloads the current page so the added brand becomes visible.
                            GridItemBrands.RefreshCurrentPage(false);
                        }
                        else
                        {
                            string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                            if (string.Compare(msg, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(rc.ToString()), null);
                            }
                            else Msg.Err(CLocale.GetTextByName(rc.ToString(), msg), null);
                        }
                    }
                    else
                    {
                        finished = true;
                    }
                }
                finally
                {
                    // Each pass builds its own dialog, so each is disposed even when an exception
                    // leaves the loop.
                    if (frmValue != null) frmValue.Dispose();
                }

            } while (!finished);
        }

        /// <summary>
        /// Seeds the retry loop from the selected row. It sets _ShouldRefreshGrid to true only
        /// after a successful save, so a cancelled or failed edit does not reload the grid.
        /// </summary>
        private void GridItemBrands__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode rc = enReturnCode.Success;
            _ShouldRefreshGrid = false;
            bool finished = false;

            // Copies row columns into a model so the brand key and office can be sent back
            // unchanged in the Modify request.
            VMItemBrands origModel = CValueIjector.InjectFrom<VMItemBrands>(new VMItemBrands(), _RowData);
            string existingValue = origModel.BrandName;
			// Reads the status from the row's StatusIdFK column through ToInt32, with 1 as the
			// second argument, rather than from origModel; reading .Value throws if the call
			// returns no value.
			enStatus existingStatus = (enStatus)_RowData.ToInt32("StatusIdFK", 1).Value;
          

            do
            {
                LookUpValueEditor frmValue =
                    new LookUpValueEditor(CLocale.GetTextByName("MODIFY_ITEM_BRAND"), CLocale.GetTextByName("MODIFY_ITEM_BRAND"),
                    enObjectMode.Modify, existingValue, existingStatus, false, false);

                frmValue.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InvalidItemBrand.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidItemBrand]);


                try
                {
                    if (frmValue.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // Reuses BrandIdPK and OfficeIdFK from the original row so the save names
                        // the same brand.
                        VMItemBrands mdl = new VMItemBrands()
                        {
                            Action = enAction.Modify,
                            BrandIdPK = origModel.BrandIdPK,
                            BrandName = frmValue.Value,
                            OfficeIdFK = origModel.OfficeIdFK,
                            StatusIdFK = (int)frmValue.Status
                        };


                        existingValue = frmValue.Value;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateItemBrand(mdl);

                        if (rc == enReturnCode.Success)
                        {
                            finished = true;
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                            if (string.Compare(msg, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(rc.ToString()), null);
                            }
                            else Msg.Err(CLocale.GetTextByName(rc.ToString(), msg), null);
                        }
                    }
                    else
                    {
                        finished = true;
                    }
                }
                finally
                {
                    if (frmValue != null) frmValue.Dispose();
                }

            } while (!finished);



        }

        /// <summary>
        /// Pressing the grid's Edit button routes a double-click through the edit handler.
        /// </summary>
        private void GridItemBrands__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridItemBrands.PerformEditButtonClick();
        }

        #endregion        

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container when present; base.Dispose takes care of the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid with read-only, filterable and sortable text columns bound to BrandName
        /// and StatusName. It hides the delete, view, OK and default-image buttons and subscribes
        /// the handlers above to the grid's events.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colBrandName = new CGridColumn();
            CGridColumn colStatusName = new CGridColumn();
            this.GridItemBrands = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridItemBrands
            // 
            this.GridItemBrands._ActiveRow = null;
            this.GridItemBrands._AllowColumnGrouping = false;
            colBrandName._Increment = 1M;
            colBrandName._MaximumValue = 2147483647M;
            colBrandName._MinimumValue = 0M;
            colBrandName.AllowFilter = true;
            colBrandName.AllowSorting = true;
            colBrandName.ContentAlign = HorizontalAlignment.Left;
            colBrandName.ContentType = enGridColumnContentType.Text;
            colBrandName.DataPropertyName = "BrandName";
            colBrandName.DisplayFormat = "";
            colBrandName.DisplayName = "NAME";
            colBrandName.DisplayOrder = 0;
            colBrandName.Expression = "";
            colBrandName.ReadOnly = true;
            colBrandName.Visible = true;
            colBrandName.Width = 400;
            colBrandName.WidthStyle = enColumnWidthStyle.Fixed;
            colStatusName._Increment = 1M;
            colStatusName._MaximumValue = 2147483647M;
            colStatusName._MinimumValue = 0M;
            colStatusName.AllowFilter = true;
            colStatusName.AllowSorting = true;
            colStatusName.ContentAlign = HorizontalAlignment.Left;
            colStatusName.ContentType = enGridColumnContentType.Text;
            colStatusName.DataPropertyName = "StatusName";
            colStatusName.DisplayFormat = "";
            colStatusName.DisplayName = "STATUS";
            colStatusName.DisplayOrder = 1;
            colStatusName.Expression = "";
            colStatusName.ReadOnly = true;
            colStatusName.Visible = true;
            colStatusName.Width = 100;
            colStatusName.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridItemBrands._Columns = new CGridColumn[] { colBrandName, colStatusName };
            this.GridItemBrands._HeadingText = "ITEM_BRANDS";
            this.GridItemBrands._SelectedFilter = null;
            this.GridItemBrands._ShowDefaultImageButton = false;
            this.GridItemBrands._ShowDeleteButton = false;
            this.GridItemBrands._ShowOkButton = false;
            this.GridItemBrands._ShowViewButton = false;
            this.GridItemBrands._StatusText = "Status";
            this.GridItemBrands.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridItemBrands.Dock = DockStyle.Fill;
            this.GridItemBrands.IsActiveAcontrol = false;
            this.GridItemBrands.Location = new Point(0, 0);
            this.GridItemBrands.Margin = new Padding(0);
            this.GridItemBrands.MinimumSize = new Size(117, 115);
            this.GridItemBrands.Name = "GridItemBrands";
            this.GridItemBrands.Size = new Size(700, 450);
            this.GridItemBrands.TabIndex = 0;
            this.GridItemBrands._OnGridViewLoad += new GridViewLoad(this.GridItemBrands__OnGridViewLoad);
            this.GridItemBrands._OnGridViewFilter += new GridViewFilter(this.GridItemBrands__OnGridViewFilter);
            this.GridItemBrands._OnNewButtonClicked += new NewButtonClicked(this.GridItemBrands__OnNewButtonClicked);
            this.GridItemBrands._OnEditButtonClicked += new EditButtonClicked(this.GridItemBrands__OnEditButtonClicked);
            this.GridItemBrands._OnRowDoubleClicked += new RowDoubleClicked(this.GridItemBrands__OnRowDoubleClicked);
            // 
            // ItemBrandsControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridItemBrands);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ItemBrandsControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.ItemBrandsControl_Load);
            this.ResumeLayout(false);
        }

        #endregion
                
    }
}
