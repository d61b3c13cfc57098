/*
 * Lists office types in a grid with name and status columns. The grid's load event is routed to
 * the filter handler with no filters, and a row double-click becomes a click on the grid's edit
 * button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class OfficeTypesListControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid for the office type rows; InitializeComponent binds it to the OfficeTypeName and
        /// StatusName properties.
        /// </summary>
        private ElteRio.Windows.GridViewSimple GridUnitOfMeasure;

        public OfficeTypesListControl()
        {
            InitializeComponent();
        }

        private void OfficeTypesListControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;

        }

        /// <summary>
        /// Passes a null filter list so the filter handler receives the unfiltered request.
        /// </summary>
        private void GridUnitOfMeasure__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridUnitOfMeasure__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridUnitOfMeasure__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMLSTOfficeTypes> result = new List<VMLSTOfficeTypes>();
        }

        private void GridUnitOfMeasure__OnNewButtonClicked(ref DataRow _DataRow)
        {
        }

        private void GridUnitOfMeasure__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
        }


        /// <summary>
        /// Routes a double-click through the grid's edit button so both paths reach the same edit
        /// handler.
        /// </summary>
        private void GridUnitOfMeasure__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridUnitOfMeasure.PerformEditButtonClick();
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
        /// Sets up the name column (300 wide) and the status column (100 wide), hides the delete,
        /// OK, view and default-image buttons, and attaches the five grid event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            this.GridUnitOfMeasure = new ElteRio.Windows.GridViewSimple();
            this.SuspendLayout();
            // 
            // GridUnitOfMeasure
            // 
            this.GridUnitOfMeasure._ActiveRow = null;
            this.GridUnitOfMeasure._AllowColumnGrouping = false;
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
            cGridColumn1.DataPropertyName = "OfficeTypeName";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "NAME";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 300;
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
            this.GridUnitOfMeasure._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2};
            this.GridUnitOfMeasure._HeadingText = "OFFICE_TYPES";
            this.GridUnitOfMeasure._SelectedFilter = null;
            this.GridUnitOfMeasure._ShowDefaultImageButton = false;
            this.GridUnitOfMeasure._ShowDeleteButton = false;
            this.GridUnitOfMeasure._ShowOkButton = false;
            this.GridUnitOfMeasure._ShowViewButton = false;
            this.GridUnitOfMeasure._StatusText = "Status";
            this.GridUnitOfMeasure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridUnitOfMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridUnitOfMeasure.IsActiveAcontrol = false;
            this.GridUnitOfMeasure.Location = new System.Drawing.Point(0, 0);
            this.GridUnitOfMeasure.Margin = new System.Windows.Forms.Padding(0);
            this.GridUnitOfMeasure.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridUnitOfMeasure.Name = "GridUnitOfMeasure";
            this.GridUnitOfMeasure.Size = new System.Drawing.Size(700, 450);
            this.GridUnitOfMeasure.TabIndex = 0;
            this.GridUnitOfMeasure._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridUnitOfMeasure__OnGridViewLoad);
            this.GridUnitOfMeasure._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridUnitOfMeasure__OnGridViewFilter);
            this.GridUnitOfMeasure._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridUnitOfMeasure__OnNewButtonClicked);
            this.GridUnitOfMeasure._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridUnitOfMeasure__OnEditButtonClicked);
            this.GridUnitOfMeasure._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridUnitOfMeasure__OnRowDoubleClicked);
            // 
            // OfficeTypesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridUnitOfMeasure);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OfficeTypesListControl";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.OfficeTypesListControl_Load);
            this.ResumeLayout(false);

        }
    }
}
