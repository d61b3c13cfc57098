/*
 * Shows identity document types in a grid and lets the user add one or change a type's name and
 * status. The grid raises load and filter events, and one handler serves both: it asks the
 * LinkedPOS client for the list and turns it into a DataTable. New and Edit clicks open a value
 * editor dialog in a loop and send the result to the same save call, marked Add or Modify. Row
 * double-clicks press the grid's Edit button, so they reach the edit handler. A failed call shows
 * an error through Msg.Err and leaves the grid data as it was.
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
    /// ToolboxItem(false) hides the control from the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class IdentityTypesListControl : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The only child control, docked to fill the control; the handlers below call its
        /// RefreshCurrentPage and PerformEditButtonClick.
        /// </summary>
        private GridViewSimple GridIdentityTypes;

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public IdentityTypesListControl()
        {
            InitializeComponent();           
        }        

        #endregion

        #region Initialization

        private void IdentityTypeControl_Load(object sender, EventArgs e)
        {
            if (ExtensionMethods.IsDesignMode(this)) return;
        }

        #endregion

        #region Grid Events

        /// <summary>
        /// The first load takes the filter path with no filters, so the list call receives null
        /// instead of a transformed filter list.
        /// </summary>
        private void GridIdentityTypes__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridIdentityTypes__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills dataSource from GetIdentityTypesList and ignores includeImages. On success the
        /// list becomes a table through ToDataTable(true); on failure dataSource keeps whatever the
        /// grid passed in and an error is shown.
        /// </summary>
        private void GridIdentityTypes__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            enReturnCode rc;
            List<VMLSTIdentityTypes> mdl = new List<VMLSTIdentityTypes>();

            // A null filter list is passed on as null rather than transformed, as happens on the
            // first load.
            rc = CClientContext.Current.LinkedPOS.GetIdentityTypesList(ref mdl, 
                filtersList != null ? filtersList.Transform() : null);

            if (rc == enReturnCode.Success)
            {
                dataSource = mdl.ToDataTable(true);
            }
            else
            {
                // Looks up the message mapped to the return code in the current UI language. If
                // that is the generic unknown-error text (compared ignoring case), only the code
                // name is localized; otherwise the mapped message goes along with the code name.
                string msg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc];
                if (string.Compare(msg, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(rc.ToString()), null); 
                }
                else Msg.Err(CLocale.GetTextByName(rc.ToString(), msg), null);
            }
        }

        /// <summary>
        /// Reopens the editor until a save succeeds or the user closes it without OK. _DataRow is
        /// never assigned; the new entry reaches the grid through RefreshCurrentPage instead.
        /// </summary>
        private void GridIdentityTypes__OnNewButtonClicked(ref DataRow _DataRow)
        {
            enReturnCode rc = enReturnCode.Success;
            bool finished = false;
            // Carries the last typed name into the next dialog, so after a failed save the user
            // sees their own input again rather than an empty box.
            string existingValue = "";
            enStatus existingStatus = enStatus.Active;
            
            do
            {
                LookUpValueEditor frmValue =
                    new LookUpValueEditor(CLocale.GetTextByName("NEW_IDENTITY_TYPE"), CLocale.GetTextByName("NEW_IDENTITY_TYPE"),
                    enObjectMode.Add, existingValue,existingStatus, false, false);

                // Localized text built from the InvalidIdentityType code, handed to the editor for
                // when the entered value is invalid.
                frmValue.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InvalidIdentityType.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidIdentityType]);


                try
                {
                    // The owner is the form that hosts this control. Any result other than OK ends
                    // the loop without saving.
                    if (frmValue.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        VMLSTIdentityTypes mdl = new VMLSTIdentityTypes()
                        {
                            Action = enAction.Add,
                            IdentityTypeName = frmValue.Value,
                            StatusIdFK = (int)frmValue.Status,
                        };


                        existingValue = frmValue.Value;

                        // An Add request carries only the name, status and action; the same save
                        // call serves the edit path.
                        rc = CClientContext.Current.LinkedPOS.SaveUpdateIdentityType(mdl);

                        if (rc == enReturnCode.Success)
                        {
                            finished = true;

                            // Reloads the grid's current page so that the new entry appears.
                            GridIdentityTypes.RefreshCurrentPage(false);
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
                    // Each pass builds a new dialog, so each one is disposed here, including when
                    // an exception leaves the loop.
                    if (frmValue != null) frmValue.Dispose();
                }

            } while (!finished);
        }

        /// <summary>
        /// Runs the same retry loop as adding, seeded from the selected row. It does not refresh
        /// the grid itself: _ShouldRefreshGrid becomes true only after a successful save, and the
        /// grid acts on that flag.
        /// </summary>
        private void GridIdentityTypes__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            enReturnCode rc = enReturnCode.Success;
            _ShouldRefreshGrid = false;
            bool finished = false;


            // Copies the row's columns into a model so its key and office values can go into the
            // Modify request; the dialog edits only the name and status.
            VMLSTIdentityTypes origModel = CValueIjector.InjectFrom<VMLSTIdentityTypes>(new VMLSTIdentityTypes(), _RowData);
            string existingValue = origModel.IdentityTypeName;
            // A plain cast from the row's StatusIdFK; it does not check that the number is a
            // defined enStatus member.
            enStatus existingStatus = (enStatus)origModel.StatusIdFK;

          
            do
            {
                LookUpValueEditor frmValue =
                    new LookUpValueEditor(CLocale.GetTextByName("MODIFY_IDENTITY_TYPE"), CLocale.GetTextByName("MODIFY_IDENTITY_TYPE"),
                    enObjectMode.Modify, existingValue, existingStatus, false, false);

                frmValue.ValueErrorMessage = CLocale.GetTextByName(enReturnCode.InvalidIdentityType.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.InvalidIdentityType]);


                try
                {
                    if (frmValue.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // Keeps IdentityTypeIdPK and OfficeIdFK from the original row so the save
                        // names the same record.
                        VMLSTIdentityTypes mdl = new VMLSTIdentityTypes()
                        {
                            Action = enAction.Modify,
                            IdentityTypeIdPK = origModel.IdentityTypeIdPK,
                            IdentityTypeName = frmValue.Value,
                            OfficeIdFK = origModel.OfficeIdFK,
                            StatusIdFK = (int)frmValue.Status
                        };


                        existingValue = frmValue.Value;

                        rc = CClientContext.Current.LinkedPOS.SaveUpdateIdentityType(mdl);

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
        /// Double-clicking presses the grid's Edit button, so it runs the edit handler and its
        /// refresh flag.
        /// </summary>
        private void GridIdentityTypes__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridIdentityTypes.PerformEditButtonClick();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container only when it exists; base.Dispose releases the child
        /// controls, including the grid.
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
        /// Builds the grid with two read-only, filterable and sortable text columns bound to
        /// IdentityTypeName and StatusName. It hides the delete, view, OK and default-image buttons
        /// and wires the five grid events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn colIdentityTypeName = new CGridColumn();
            CGridColumn colStatusName = new CGridColumn();
            this.GridIdentityTypes = new GridViewSimple();
            this.SuspendLayout();
            // 
            // GridIdentityTypes
            // 
            this.GridIdentityTypes._ActiveRow = null;
            this.GridIdentityTypes._AllowColumnGrouping = false;
            colIdentityTypeName._Increment = 1M;
            colIdentityTypeName._MaximumValue = 2147483647M;
            colIdentityTypeName._MinimumValue = 0M;
            colIdentityTypeName.AllowFilter = true;
            colIdentityTypeName.AllowSorting = true;
            colIdentityTypeName.ContentAlign = HorizontalAlignment.Left;
            colIdentityTypeName.ContentType = enGridColumnContentType.Text;
            colIdentityTypeName.DataPropertyName = "IdentityTypeName";
            colIdentityTypeName.DisplayFormat = "";
            colIdentityTypeName.DisplayName = "NAME";
            colIdentityTypeName.DisplayOrder = 0;
            colIdentityTypeName.Expression = "";
            colIdentityTypeName.ReadOnly = true;
            colIdentityTypeName.Visible = true;
            colIdentityTypeName.Width = 400;
            colIdentityTypeName.WidthStyle = enColumnWidthStyle.Fixed;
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
            this.GridIdentityTypes._Columns = new CGridColumn[] { colIdentityTypeName, colStatusName };
            this.GridIdentityTypes._HeadingText = "IDENTITY_DOCUMENT_TYPES";
            this.GridIdentityTypes._SelectedFilter = null;
            this.GridIdentityTypes._ShowDefaultImageButton = false;
            this.GridIdentityTypes._ShowDeleteButton = false;
            this.GridIdentityTypes._ShowOkButton = false;
            this.GridIdentityTypes._ShowViewButton = false;
            this.GridIdentityTypes._StatusText = "Status";
            this.GridIdentityTypes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GridIdentityTypes.Dock = DockStyle.Fill;
            this.GridIdentityTypes.IsActiveAcontrol = false;
            this.GridIdentityTypes.Location = new Point(0, 0);
            this.GridIdentityTypes.Margin = new Padding(0);
            this.GridIdentityTypes.MinimumSize = new Size(117, 115);
            this.GridIdentityTypes.Name = "GridIdentityTypes";
            this.GridIdentityTypes.Size = new Size(700, 450);
            this.GridIdentityTypes.TabIndex = 0;
            this.GridIdentityTypes._OnGridViewLoad += new GridViewLoad(this.GridIdentityTypes__OnGridViewLoad);
            this.GridIdentityTypes._OnGridViewFilter += new GridViewFilter(this.GridIdentityTypes__OnGridViewFilter);
            this.GridIdentityTypes._OnNewButtonClicked += new NewButtonClicked(this.GridIdentityTypes__OnNewButtonClicked);
            this.GridIdentityTypes._OnEditButtonClicked += new EditButtonClicked(this.GridIdentityTypes__OnEditButtonClicked);
            this.GridIdentityTypes._OnRowDoubleClicked += new RowDoubleClicked(this.GridIdentityTypes__OnRowDoubleClicked);
            // 
            // IdentityTypesListControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GridIdentityTypes);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "IdentityTypesListControl";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.IdentityTypeControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
