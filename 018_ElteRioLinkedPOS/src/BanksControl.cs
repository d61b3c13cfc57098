/*
 * Shows the bank list in a grid and lets the user add banks, rename them and change their status.
 * The grid's load and filter events both fetch rows through the LinkedPOS client and turn them
 * into the grid's table. The new and edit events open a value editor dialog in a loop and save
 * through SaveUpdateBank until a save succeeds or the dialog is cancelled. A row double-click goes
 * down the same path as the edit button. Failed calls are shown to the user as localized error
 * messages.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class BanksControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.GridViewSimple GridBanks;

        public BanksControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns early in the designer; at runtime the grid requests its data itself through its
        /// load event.
        /// </summary>
        private void BanksControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;

        }

        /// <summary>
        /// The first load is the filter path with no filters, so both share one fetch and one error
        /// display.
        /// </summary>
        private void GridBanks__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridBanks__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridBanks__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTBanks> result = new List<VMLSTBanks>();

            // A null filter list is passed on as null rather than transformed, which is how the
            // load path asks for banks without any filter.
            enReturnCode returnCode = CClientContext.Current.LinkedPOS.GetBanksList(ref result, filtersList == null ? null : filtersList.Transform());
            if(returnCode == enReturnCode.Success)
            {
                // On failure dataSource is never assigned, so the grid keeps whatever table it
                // passed in.
                dataSource = result.ToDataTable(true);
            } else
            {
                string strMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode];
                // The comparison ignores case. When the mapped text is the generic unknown-error
                // message, only the enum name is looked up for display; otherwise the mapped text
                // is passed along with the enum name.
                if(string.Compare(strMessage, "Unknown error occurred.", true)== 0)
                    Msg.Err(returnCode.ToString().GetTextByName(), null);
                else
                    Msg.Err(returnCode.ToString().GetTextByName(strMessage), null);
            }
        }

        private void GridBanks__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode returnCode = enReturnCode.Success;
            bool shouldExit = false;
            // Holds the last typed name so the dialog reopens with it after a failed save, instead
            // of starting blank.
            string oldValue = "";
            enStatus status = enStatus.Active;
            // Repeats the dialog after each failed save and ends on a successful save or on any
            // dialog result other than OK.
            do
            {
                using (LookUpValueEditor frmValueEditr = new LookUpValueEditor("NEW_BANK".GetTextByName(), "NEW_BANK".GetTextByName(), enObjectMode.AddNew, oldValue, status, false, true)
                {
                    ValueErrorMessage = enReturnCode.Exception_UserException_EmptyString.ToString().GetTextByName(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Exception_UserException_EmptyString])
                })
                {
                    if (frmValueEditr.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        VMLSTBanks vmPOSEField = new VMLSTBanks
                        {
                            Action = enAction.Add,
                            BankName = frmValueEditr.Value
                        };

                        oldValue = frmValueEditr.Value;

                        returnCode = CClientContext.Current.LinkedPOS.SaveUpdateBank(vmPOSEField);
                        if (returnCode == enReturnCode.Success)
                        {
                            shouldExit = true;
                            // The handler does not fill _DataRow, so the new bank appears by
                            // reloading the current page.
                            GridBanks.RefreshCurrentPage(false);
                        }
                        else
                        {
                            string strMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode];
                            if (string.Compare(strMessage, "Unknown error occurred.", true) == 0)
                                Msg.Err(returnCode.ToString().GetTextByName(), null);
                            else
                                Msg.Err(returnCode.ToString().GetTextByName(strMessage), null);
                        }

                    }
                    else
                        shouldExit = true;
                }

            } while (!shouldExit);
        }

        private void GridBanks__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode returnCode = enReturnCode.Success;
            // Cleared first so a cancelled dialog reports no change; it is set to true only after
            // a successful save.
            _ShouldRefreshGrid = false;
            bool shouldExit = false;

            // Copies the row's values into a view model so the key, office and original name can
            // be reused for the update.
            VMLSTBanks vmPOSEField = CValueIjector.InjectFrom<VMLSTBanks>(new VMLSTBanks(), _RowData);
            string oldValue = vmPOSEField.BankName;
            enStatus status = (enStatus)_RowData.ToInt32("StatusIdFK", 1).Value;

            do
            {

                using (LookUpValueEditor frmValueEditr = new LookUpValueEditor("MODIFY_BANK".GetTextByName(), "MODIFY_BANK".GetTextByName(), enObjectMode.Edit, oldValue, status, false, false)
                {
                    ValueErrorMessage = enReturnCode.Exception_UserException_EmptyString.ToString().GetTextByName(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Exception_UserException_EmptyString])
                })
                {
                    if (frmValueEditr.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // Only the name and status come from the dialog; BankIdPK and OfficeIdFK
                        // are carried over from the row so the update addresses the same record.
                        VMLSTBanks vmBank = new VMLSTBanks
                        {
                            Action = enAction.Edit,
                            BankIdPK = vmPOSEField.BankIdPK,
                            BankName = frmValueEditr.Value,
                            OfficeIdFK = vmPOSEField.OfficeIdFK,
                            StatusIdFK = (int)frmValueEditr.Status
                        };

                        oldValue = frmValueEditr.Value;

                        returnCode = CClientContext.Current.LinkedPOS.SaveUpdateBank(vmBank);
                        if (returnCode == enReturnCode.Success)
                        {
                            shouldExit = true;
                            _ShouldRefreshGrid = true;
                        }
                        else
                        {
                            string strMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode];
                            if (string.Compare(strMessage, "Unknown error occurred.", true) == 0)
                                Msg.Err(returnCode.ToString().GetTextByName(), null);
                            else
                                Msg.Err(returnCode.ToString().GetTextByName(strMessage), null);
                        }

                    }
                    else
                        shouldExit = true;
                }
            } while (!shouldExit);
        }


        private void GridBanks__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click reuses the edit flow by triggering the grid's own edit button.
            GridBanks.PerformEditButtonClick();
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
        /// Builds two fixed-width, read-only, sortable and filterable columns bound to BankName
        /// (400 wide) and StatusName (100 wide). It hides the delete, OK, view and default-image
        /// buttons and wires the five grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            this.GridBanks = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridBanks
            // 
            this.GridBanks._ActiveRow = null;
            this.GridBanks._AllowColumnGrouping = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "BankName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 400;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "StatusName";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "STATUS";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 100;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
            this.GridBanks._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2};
            this.GridBanks._HeadingText = "BANKS";
            this.GridBanks._SelectedFilter = null;
            this.GridBanks._ShowDefaultImageButton = false;
            this.GridBanks._ShowDeleteButton = false;
            this.GridBanks._ShowOkButton = false;
            this.GridBanks._ShowViewButton = false;
            this.GridBanks._StatusText = "Status";
            this.GridBanks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridBanks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridBanks.IsActiveAcontrol = false;
            this.GridBanks.Location = new System.Drawing.Point(0, 0);
            this.GridBanks.Margin = new System.Windows.Forms.Padding(0);
            this.GridBanks.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridBanks.Name = "GridBanks";
            this.GridBanks.Size = new System.Drawing.Size(700, 450);
            this.GridBanks.TabIndex = 0;
            this.GridBanks._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridBanks__OnGridViewLoad);
            this.GridBanks._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridBanks__OnGridViewFilter);
            this.GridBanks._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridBanks__OnNewButtonClicked);
            this.GridBanks._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridBanks__OnEditButtonClicked);
            this.GridBanks._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridBanks__OnRowDoubleClicked);
            // 
            // BanksControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridBanks);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BanksControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.BanksControl_Load);
            this.ResumeLayout(false);

        }
    }


}
