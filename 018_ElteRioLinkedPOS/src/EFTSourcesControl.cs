/*
 * Shows EFT sources in a grid and lets the user add or rename them and change their status. The
 * grid drives everything through events wired in InitializeComponent. Load and filter both fetch
 * the list from CClientContext.Current.LinkedPOS and turn it into a DataTable. The new and edit
 * buttons open a LookUpValueEditor in a loop that repeats until a save succeeds or the dialog is
 * cancelled, and a double-click replays the edit button. Service errors appear through Msg.Err,
 * with the message map text added unless it is the generic unknown-error text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Keeping the attribute false hides the control from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class EFTSourcesControl : UserControl
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private GridViewSimple GridEFTSources;

        public EFTSourcesControl()
        {
            InitializeComponent();
        }

        private void EFTSourcesControl_Load(object sender, EventArgs e)
        {
            this.IsDesignMode();
        }

        /// <summary>
        /// The first load reuses the filter handler with a null list, so both paths share one fetch
        /// and one error display.
        /// </summary>
        private void GridEFTSources__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridEFTSources__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridEFTSources__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTEFTSources> _lstSources = new List<VMLSTEFTSources>();
            // A null filter list is passed on as null rather than transformed.
            var _rc = CClientContext.Current.LinkedPOS.GetEFTSourcesList(ref _lstSources, filtersList != null ? filtersList.Transform() : null);

            // On failure the grid's DataTable is left as it was passed in, and only an error
            // message is shown.
            if (_rc == enReturnCode.OK)
            {
                dataSource = _lstSources.ToDataTable<VMLSTEFTSources>(true);
            }
            else
            {
                string _devMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _rc];

                // The comparison ignores case. When the map returns the generic text, only the
                // localized text for the code name is shown; otherwise the map text goes to
                // GetTextByName as a second argument.
                if (string.Compare(_devMessage, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(_rc.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(_rc.ToString(), _devMessage));
                }
            }
        }

        /// <summary>
        /// The ref row is never assigned here. A successful add refreshes the grid's current page
        /// directly instead.
        /// </summary>
        private void GridEFTSources__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode _rc = enReturnCode.OK;
            bool _Done = false;
            // The name is kept across loop passes so that a dialog reopened after a failed save
            // shows the rejected value for correction.
            string _Name = string.Empty;
            // The status is never updated from the dialog, so each reopened dialog starts from
            // Active again.
            enStatus _Status = enStatus.Active;

            // Each pass builds and disposes a fresh dialog. A failed save loops back, and only
            // success or a cancel ends the loop.
            do
            {
                using (var dialog = new LookUpValueEditor(CLocale.GetTextByName("NEW_EFT_SOURCE"),
                                                          CLocale.GetTextByName("NEW_EFT_SOURCE"),
                                                          enObjectMode.Add,
                                                          _Name,
                                                          _Status,
                                                          false,
                                                          true)
                { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.ERRLINKEDPOSEDITOREMPTYVALUE.ToString(),
                                      MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERRLINKEDPOSEDITOREMPTYVALUE]) })
                {
                    if (dialog.ShowDialog(this.FindForm())  == DialogResult.OK)
                    {
                        VMLSTEFTSources _EFTSource = new VMLSTEFTSources()
                        {
                            Action = enAction.Add,
                            EFTSourceName = dialog.Value,
                            StatusIdFK = (int)dialog.Status
                        };

                        // The name is stored before the save so that it survives a rejected save
                        // into the next pass.
                        _Name = dialog.Value;
                        _rc = CClientContext.Current.LinkedPOS.SaveUpdateEFTSource(_EFTSource);

                        if (_rc == enReturnCode.OK)
                        {
                            _Done = true;
                            GridEFTSources.RefreshCurrentPage(false);
                        }
                        else
                        {
                            string _devMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _rc];

                            if (string.Compare(_devMessage, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(_rc.ToString()));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(_rc.ToString(), _devMessage));
                            }
                        }
                    }
                    else
                    {
                        // Any result other than OK ends the loop without saving.
                        _Done = true;
                    }
                }
            }
            while (_Done == false);
        }

        private void GridEFTSources__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode _rc = enReturnCode.OK;
            // The flag is cleared up front and set only after a successful save, so the grid
            // refreshes only when data changed.
            _ShouldRefreshGrid = false;
            bool _Done = false;

            // The row is copied into a view model so that its key and office can be sent back
            // unchanged on update.
            VMLSTEFTSources _EFTSource = new VMLSTEFTSources().InjectFrom(_RowData) as VMLSTEFTSources;
            string _Name = _EFTSource.EFTSourceName;
            // The status comes straight from the row column, and on a retry the dialog reopens
            // with this original status.
            enStatus _Status = (enStatus)(_RowData.ToInt32("StatusIdFK", 1).Value);

            do
            {
                using (var dialog = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_EFT_SOURCE"),
                                                          CLocale.GetTextByName("MODIFY_EFT_SOURCE"),
                                                          enObjectMode.Modify,
                                                          _Name,
                                                          _Status,
                                                          false,
                                                          false)
                { ValueErrorMessage = CLocale.GetTextByName(enReturnCode.ERRLINKEDPOSEDITOREMPTYVALUE.ToString(),
                                      MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERRLINKEDPOSEDITOREMPTYVALUE]) })
                {
                    if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // The key and office come from the original row, so only the name and
                        // status can change.
                        VMLSTEFTSources _UpdateEFTSources = new VMLSTEFTSources()
                        {
                            Action = enAction.Modify,
                            EFTSourceIdPK = _EFTSource.EFTSourceIdPK,
                            EFTSourceName = dialog.Value,
                            OfficeIdFK = _EFTSource.OfficeIdFK,
                            StatusIdFK = (int)dialog.Status
                        };

                        _Name = dialog.Value;
                        _rc = CClientContext.Current.LinkedPOS.SaveUpdateEFTSource(_UpdateEFTSources);

                        if (_rc == enReturnCode.OK)
                        {
                            _Done = true;
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string _devMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _rc];

                            if (string.Compare(_devMessage, "Unknown error occurred.", true) == 0)
                            {
                                Msg.Err(CLocale.GetTextByName(_rc.ToString()));
                            }
                            else
                            {
                                Msg.Err(CLocale.GetTextByName(_rc.ToString(), _devMessage));
                            }
                        }
                    }
                    else
                    {
                        _Done = true;
                    }
                }
            }
            while (_Done == false);
        }

        private void GridEFTSources__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Reuses the edit button path, so a double-click behaves exactly like Edit on the
            // selected row.
            GridEFTSources.PerformEditButtonClick();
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
        /// The grid gets two fixed-width, read-only, sortable and filterable columns bound to
        /// EFTSourceName and StatusName. Delete, OK, view and default-image buttons are hidden,
        /// leaving new and edit as the only editing actions. The event hookups at the end are what
        /// connect the grid to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            this.GridEFTSources = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridEFTSources
            // 
            this.GridEFTSources._ActiveRow = null;
            this.GridEFTSources._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "EFTSourceName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 400;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "StatusName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "STATUS";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridEFTSources._Columns = new CGridColumn[] { cGridColumn1, cGridColumn2 };
            this.GridEFTSources._HeadingText = "EFT_SOURCES";
            this.GridEFTSources._SelectedFilter = null;
            this.GridEFTSources._ShowDefaultImageButton = false;
            this.GridEFTSources._ShowDeleteButton = false;
            this.GridEFTSources._ShowOkButton = false;
            this.GridEFTSources._ShowViewButton = false;
            this.GridEFTSources._StatusText = "Status";
            this.GridEFTSources.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridEFTSources.Dock = DockStyle.Fill;
            this.GridEFTSources.IsActiveAcontrol = false;
            this.GridEFTSources.Location = new Point(0, 0);
            this.GridEFTSources.Margin = new Padding(0);
            this.GridEFTSources.MinimumSize = new Size(117, 115);
            this.GridEFTSources.Name = "GridEFTSources";
            this.GridEFTSources.Size = new Size(700, 450);
            this.GridEFTSources.TabIndex = 0;
            this.GridEFTSources._OnGridViewLoad += new GridViewLoad(this.GridEFTSources__OnGridViewLoad);
            this.GridEFTSources._OnGridViewFilter += new GridViewFilter(this.GridEFTSources__OnGridViewFilter);
            this.GridEFTSources._OnNewButtonClicked += new NewButtonClicked(this.GridEFTSources__OnNewButtonClicked);
            this.GridEFTSources._OnEditButtonClicked += new EditButtonClicked(this.GridEFTSources__OnEditButtonClicked);
            this.GridEFTSources._OnRowDoubleClicked += new RowDoubleClicked(this.GridEFTSources__OnRowDoubleClicked);
            // 
            // EFTSourcesControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridEFTSources);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EFTSourcesControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.EFTSourcesControl_Load);
            this.ResumeLayout(false);
        }
    }
}
