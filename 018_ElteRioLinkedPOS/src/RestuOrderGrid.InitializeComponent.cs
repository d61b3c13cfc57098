/*
 * Builds a ten-row table holding the order header, item grid, charges, totals and customer fields,
 * and wires their event handlers.
 */
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Layout is suspended on every container first and resumed at the end, so sizing runs only
        /// after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblInvoiceGrid = new System.Windows.Forms.TableLayoutPanel();
            this.tbOrderInfo = new System.Windows.Forms.ToolStrip();
            this.lblOrderNo = new System.Windows.Forms.ToolStripLabel();
            this.lblTableOrRoomName = new System.Windows.Forms.ToolStripLabel();
            this.lblTable = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblFloorName = new System.Windows.Forms.ToolStripLabel();
            this.lblFloor = new System.Windows.Forms.ToolStripLabel();
            this.tbRestuOrderItems = new System.Windows.Forms.ToolStrip();
            this.btnDeleteItemOrModifier = new System.Windows.Forms.ToolStripButton();
            this.btnPreparationInstructions = new System.Windows.Forms.ToolStripButton();
            this.btnAdjustItemQuantity = new System.Windows.Forms.ToolStripButton();
            this.btnAdjustPrice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtItemLookup = new System.Windows.Forms.ToolStripTextBox();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.dgvRestuOrder = new System.Windows.Forms.DataGridView();
            this.PREP_INSTR = new System.Windows.Forms.DataGridViewImageColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInvoiceNotesWrapper = new ElteRio.Windows.PanelEx();
            this.txtInvoiceNotes = new System.Windows.Forms.TextBox();
            this.lblShowInvoiceNotes = new System.Windows.Forms.Label();
            this.pnlTipOrDeliveryCharges = new ElteRio.Windows.PanelEx();
            this.fldTipOrDeliveryCharges = new ElteRio.Windows.NumericFieldOSK();
            this.pnlServiceCharges = new ElteRio.Windows.PanelEx();
            this.lblServiceChargesCaption = new System.Windows.Forms.Label();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.rbServiceChargesPercent = new ElteRio.Windows.RadioButtonEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.rbServiceChargesFixed = new ElteRio.Windows.RadioButtonEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.fldServiceChargesPercentOrFixedAmount = new ElteRio.Windows.NumericFieldOSK();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.lblServiceChargesValue = new System.Windows.Forms.Label();
            this.tblDiscountTax = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDiscount = new ElteRio.Windows.PanelEx();
            this.tblDiscount = new System.Windows.Forms.TableLayoutPanel();
            this.lblDiscountValue = new System.Windows.Forms.Label();
            this.lblDiscountCaption = new System.Windows.Forms.Label();
            this.pnlTax = new ElteRio.Windows.PanelEx();
            this.tblTax = new System.Windows.Forms.TableLayoutPanel();
            this.lblTaxValue = new System.Windows.Forms.Label();
            this.lblTaxCaption = new System.Windows.Forms.Label();
            this.tblCustomerAndTotal = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotal = new ElteRio.Windows.LabelBordered();
            this.pnlCustomerWrapper = new ElteRio.Windows.PanelEx();
            this.tblCustomerWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.btnBrowseCustomer = new System.Windows.Forms.Button();
            this.tblCustomerNameWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblCustomerBalance = new System.Windows.Forms.Label();
            this.tblWaiterNameAndReference = new System.Windows.Forms.TableLayoutPanel();
            this.pnlWaiterNameWrapper = new ElteRio.Windows.PanelEx();
            this.lblWaiterAndPOS = new System.Windows.Forms.Label();
            this.pnlReferenceWrapper = new ElteRio.Windows.PanelEx();
            this.fldOrderReference = new ElteRio.Windows.TextBoxFieldOSK();
            this.tblInvoiceGrid.SuspendLayout();
            this.tbOrderInfo.SuspendLayout();
            this.tbRestuOrderItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).BeginInit();
            this.txtInvoiceNotesWrapper.SuspendLayout();
            this.pnlTipOrDeliveryCharges.SuspendLayout();
            this.pnlServiceCharges.SuspendLayout();
            this.tblDiscountTax.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.tblDiscount.SuspendLayout();
            this.pnlTax.SuspendLayout();
            this.tblTax.SuspendLayout();
            this.tblCustomerAndTotal.SuspendLayout();
            this.pnlCustomerWrapper.SuspendLayout();
            this.tblCustomerWrapper.SuspendLayout();
            this.tblCustomerNameWrapper.SuspendLayout();
            this.tblWaiterNameAndReference.SuspendLayout();
            this.pnlWaiterNameWrapper.SuspendLayout();
            this.pnlReferenceWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblInvoiceGrid
            // 
            this.tblInvoiceGrid.ColumnCount = 1;
            this.tblInvoiceGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInvoiceGrid.Controls.Add(this.tbOrderInfo, 0, 0);
            this.tblInvoiceGrid.Controls.Add(this.tbRestuOrderItems, 0, 1);
            this.tblInvoiceGrid.Controls.Add(this.dgvRestuOrder, 0, 2);
            this.tblInvoiceGrid.Controls.Add(this.txtInvoiceNotesWrapper, 0, 3);
            this.tblInvoiceGrid.Controls.Add(this.lblShowInvoiceNotes, 0, 4);
            this.tblInvoiceGrid.Controls.Add(this.pnlTipOrDeliveryCharges, 0, 5);
            this.tblInvoiceGrid.Controls.Add(this.pnlServiceCharges, 0, 6);
            this.tblInvoiceGrid.Controls.Add(this.tblDiscountTax, 0, 7);
            this.tblInvoiceGrid.Controls.Add(this.tblCustomerAndTotal, 0, 8);
            this.tblInvoiceGrid.Controls.Add(this.tblWaiterNameAndReference, 0, 9);
            this.tblInvoiceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblInvoiceGrid.Location = new System.Drawing.Point(0, 0);
            this.tblInvoiceGrid.Name = "tblInvoiceGrid";
            this.tblInvoiceGrid.RowCount = 10;
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblInvoiceGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblInvoiceGrid.Size = new System.Drawing.Size(534, 461);
            this.tblInvoiceGrid.TabIndex = 1;
            // 
            // tbOrderInfo
            // 
            this.tbOrderInfo.AutoSize = false;
            this.tbOrderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOrderInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbOrderInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOrderNo,
            this.lblTableOrRoomName,
            this.lblTable,
            this.toolStripSeparator2,
            this.lblFloorName,
            this.lblFloor});
            this.tbOrderInfo.Location = new System.Drawing.Point(0, 0);
            this.tbOrderInfo.Name = "tbOrderInfo";
            this.tbOrderInfo.Size = new System.Drawing.Size(534, 40);
            this.tbOrderInfo.TabIndex = 6;
            this.tbOrderInfo.Text = "toolStrip1";
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(29, 37);
            this.lblOrderNo.Text = "0";
            // 
            // lblTableOrRoomName
            // 
            this.lblTableOrRoomName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblTableOrRoomName.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableOrRoomName.Name = "lblTableOrRoomName";
            this.lblTableOrRoomName.Size = new System.Drawing.Size(54, 37);
            this.lblTableOrRoomName.Text = "N/A";
            // 
            // lblTable
            // 
            this.lblTable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblTable.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(70, 37);
            this.lblTable.Text = "TABLE";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // lblFloorName
            // 
            this.lblFloorName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblFloorName.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloorName.Name = "lblFloorName";
            this.lblFloorName.Size = new System.Drawing.Size(54, 37);
            this.lblFloorName.Text = "N/A";
            // 
            // lblFloor
            // 
            this.lblFloor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblFloor.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(77, 37);
            this.lblFloor.Text = "FLOOR";
            // 
            // tbRestuOrderItems
            // 
            this.tbRestuOrderItems.AutoSize = false;
            this.tbRestuOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRestuOrderItems.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbRestuOrderItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteItemOrModifier,
            this.btnPreparationInstructions,
            this.btnAdjustItemQuantity,
            this.btnAdjustPrice,
            this.toolStripSeparator1,
            this.txtItemLookup,
            this.btnFind});
            this.tbRestuOrderItems.Location = new System.Drawing.Point(0, 40);
            this.tbRestuOrderItems.Name = "tbRestuOrderItems";
            this.tbRestuOrderItems.Size = new System.Drawing.Size(534, 40);
            this.tbRestuOrderItems.TabIndex = 2;
            this.tbRestuOrderItems.Text = "toolStrip1";
            // 
            // btnDeleteItemOrModifier
            // 
            this.btnDeleteItemOrModifier.AutoSize = false;
            this.btnDeleteItemOrModifier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteItemOrModifier.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_32x32;
            this.btnDeleteItemOrModifier.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteItemOrModifier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteItemOrModifier.Name = "btnDeleteItemOrModifier";
            this.btnDeleteItemOrModifier.Size = new System.Drawing.Size(50, 40);
            this.btnDeleteItemOrModifier.Text = "DELETE";
            this.btnDeleteItemOrModifier.Click += new System.EventHandler(this.btnDeleteItemOrModifier_Click);
            // 
            // btnPreparationInstructions
            // 
            this.btnPreparationInstructions.AutoSize = false;
            this.btnPreparationInstructions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPreparationInstructions.Image = global::ElteRio.LinkedPOS.Properties.Resources.note_edit_32x32;
            this.btnPreparationInstructions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPreparationInstructions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreparationInstructions.Name = "btnPreparationInstructions";
            this.btnPreparationInstructions.Size = new System.Drawing.Size(50, 40);
            this.btnPreparationInstructions.Text = "NOTES";
            this.btnPreparationInstructions.Click += new System.EventHandler(this.btnPreparationInstructions_Click);
            // 
            // btnAdjustItemQuantity
            // 
            this.btnAdjustItemQuantity.AutoSize = false;
            this.btnAdjustItemQuantity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdjustItemQuantity.Image = global::ElteRio.LinkedPOS.Properties.Resources.num_pad_32x32;
            this.btnAdjustItemQuantity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdjustItemQuantity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdjustItemQuantity.Name = "btnAdjustItemQuantity";
            this.btnAdjustItemQuantity.Size = new System.Drawing.Size(50, 40);
            this.btnAdjustItemQuantity.Text = "QUANTITY";
            this.btnAdjustItemQuantity.Click += new System.EventHandler(this.btnAdjustItemQuantity_Click);
            // 
            // btnAdjustPrice
            // 
            this.btnAdjustPrice.AutoSize = false;
            this.btnAdjustPrice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdjustPrice.Image = global::ElteRio.LinkedPOS.Properties.Resources.dollar_32x32;
            this.btnAdjustPrice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdjustPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdjustPrice.Name = "btnAdjustPrice";
            this.btnAdjustPrice.Size = new System.Drawing.Size(50, 40);
            this.btnAdjustPrice.Text = "PRICE";
            this.btnAdjustPrice.Click += new System.EventHandler(this.btnAdjustPrice_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // txtItemLookup
            // 
            this.txtItemLookup.AutoSize = false;
            this.txtItemLookup.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookup.Name = "txtItemLookup";
            this.txtItemLookup.Size = new System.Drawing.Size(100, 40);
            this.txtItemLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
            this.txtItemLookup.KeyPress += new KeyPressEventHandler(this.txtItemLookup_KeyPress);
            // 
            // btnFind
            // 
            this.btnFind.AutoSize = false;
            this.btnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFind.Image = global::ElteRio.LinkedPOS.Properties.Resources.find_24x24;
            this.btnFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(37, 37);
            this.btnFind.Text = "toolStripButton1";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dgvRestuOrder
            // 
            this.dgvRestuOrder.AllowUserToAddRows = false;
            this.dgvRestuOrder.AllowUserToDeleteRows = false;
            this.dgvRestuOrder.AllowUserToResizeColumns = false;
            this.dgvRestuOrder.AllowUserToResizeRows = false;
            this.dgvRestuOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgvRestuOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRestuOrder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRestuOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PREP_INSTR,
            this.colItemName,
            this.colQuantity,
            this.colPrice});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvRestuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRestuOrder.Location = new System.Drawing.Point(4, 84);
            this.dgvRestuOrder.Margin = new System.Windows.Forms.Padding(4);
            this.dgvRestuOrder.MultiSelect = false;
            this.dgvRestuOrder.Name = "dgvRestuOrder";
            this.dgvRestuOrder.ReadOnly = true;
            this.dgvRestuOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvRestuOrder.RowHeadersVisible = false;
            this.dgvRestuOrder.RowHeadersWidth = 51;
            this.dgvRestuOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvRestuOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestuOrder.Size = new System.Drawing.Size(526, 107);
            this.dgvRestuOrder.TabIndex = 0;
            this.dgvRestuOrder.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRestuOrder_CellMouseDoubleClick);
            this.dgvRestuOrder.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRestuOrder_CellMouseEnter);
            this.dgvRestuOrder.SizeChanged += new System.EventHandler(this.dgvRestuOrder_SizeChanged);
            this.dgvRestuOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRestuOrder_MouseDown);
            // 
            // PREP_INSTR
            // 
            this.PREP_INSTR.FillWeight = 32F;
            this.PREP_INSTR.Frozen = true;
            this.PREP_INSTR.HeaderText = "";
            this.PREP_INSTR.MinimumWidth = COL_WIDTH_NOTE_ICON;
            this.PREP_INSTR.Name = "PREP_INSTR";
            this.PREP_INSTR.ReadOnly = true;
            this.PREP_INSTR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PREP_INSTR.Width = COL_WIDTH_NOTE_ICON;
            // 
            // colItemName
            // 
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "NAME";
            this.colItemName.MinimumWidth = 50;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 140;
            // 
            // colQuantity
            // 
            this.colQuantity.HeaderText = "QTY";
            this.colQuantity.MinimumWidth = 6;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colQuantity.Width = COL_WIDTH_QUANTITY;
            // 
            // colPrice
            // 
            this.colPrice.HeaderText = "PRICE";
            this.colPrice.MinimumWidth = 6;
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrice.Width = 90;
            // 
            // txtInvoiceNotesWrapper
            // 
            this.txtInvoiceNotesWrapper.Controls.Add(this.txtInvoiceNotes);
            this.txtInvoiceNotesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInvoiceNotesWrapper.Location = new System.Drawing.Point(1, 196);
            this.txtInvoiceNotesWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceNotesWrapper.Name = "txtInvoiceNotesWrapper";
            this.txtInvoiceNotesWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.txtInvoiceNotesWrapper.Size = new System.Drawing.Size(532, 38);
            this.txtInvoiceNotesWrapper.TabIndex = 9;
            // 
            // txtInvoiceNotes
            // 
            this.txtInvoiceNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInvoiceNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceNotes.Location = new System.Drawing.Point(3, 3);
            this.txtInvoiceNotes.Multiline = true;
            this.txtInvoiceNotes.Name = "txtInvoiceNotes";
            this.txtInvoiceNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInvoiceNotes.Size = new System.Drawing.Size(526, 32);
            this.txtInvoiceNotes.TabIndex = 0;
            // 
            // lblShowInvoiceNotes
            // 
            this.lblShowInvoiceNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowInvoiceNotes.Image = global::ElteRio.LinkedPOS.Properties.Resources.three_dots_32x8;
            this.lblShowInvoiceNotes.Location = new System.Drawing.Point(0, 235);
            this.lblShowInvoiceNotes.Margin = new System.Windows.Forms.Padding(0);
            this.lblShowInvoiceNotes.Name = "lblShowInvoiceNotes";
            this.lblShowInvoiceNotes.Size = new System.Drawing.Size(534, 10);
            this.lblShowInvoiceNotes.TabIndex = 8;
            this.lblShowInvoiceNotes.Click += new System.EventHandler(this.lblShowInvoiceNotes_Click);
            this.lblShowInvoiceNotes.MouseEnter += new System.EventHandler(this.lblShowInvoiceNotes_MouseEnter);
            this.lblShowInvoiceNotes.MouseLeave += new System.EventHandler(this.lblShowInvoiceNotes_MouseLeave);
            // 
            // pnlTipOrDeliveryCharges
            // 
            this.pnlTipOrDeliveryCharges.Controls.Add(this.fldTipOrDeliveryCharges);
            this.pnlTipOrDeliveryCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTipOrDeliveryCharges.Location = new System.Drawing.Point(3, 247);
            this.pnlTipOrDeliveryCharges.Margin = new System.Windows.Forms.Padding(3, 2, 2, 1);
            this.pnlTipOrDeliveryCharges.Name = "pnlTipOrDeliveryCharges";
            this.pnlTipOrDeliveryCharges.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlTipOrDeliveryCharges.Size = new System.Drawing.Size(529, 31);
            this.pnlTipOrDeliveryCharges.TabIndex = 7;
            // 
            // fldTipOrDeliveryCharges
            // 
            this.fldTipOrDeliveryCharges._DecimalPlaces = 2;
            this.fldTipOrDeliveryCharges._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldTipOrDeliveryCharges._LabelText = "DELIVERY_CHARGES";
            this.fldTipOrDeliveryCharges._LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fldTipOrDeliveryCharges._LabelWidth = 50;
            this.fldTipOrDeliveryCharges._LabelWidthType = ElteRio.Windows.enSizeType.Percent;
            this.fldTipOrDeliveryCharges._Mandatory = false;
            this.fldTipOrDeliveryCharges._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldTipOrDeliveryCharges._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldTipOrDeliveryCharges._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldTipOrDeliveryCharges._ReadOnly = true;
            this.fldTipOrDeliveryCharges._ShowOnScreenNumPad = true;
            this.fldTipOrDeliveryCharges._Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.fldTipOrDeliveryCharges._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTipOrDeliveryCharges.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTipOrDeliveryCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTipOrDeliveryCharges.Location = new System.Drawing.Point(4, 3);
            this.fldTipOrDeliveryCharges.Margin = new System.Windows.Forms.Padding(0);
            this.fldTipOrDeliveryCharges.Name = "fldTipOrDeliveryCharges";
            this.fldTipOrDeliveryCharges.Size = new System.Drawing.Size(522, 24);
            this.fldTipOrDeliveryCharges.TabIndex = 0;
            this.fldTipOrDeliveryCharges.TabStop = false;
            this.fldTipOrDeliveryCharges._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldTipOrDeliveryCharges__OnValueChanged);
            // 
            // pnlServiceCharges
            // 
            this.pnlServiceCharges.Controls.Add(this.lblServiceChargesCaption);
            this.pnlServiceCharges.Controls.Add(this.spacer4);
            this.pnlServiceCharges.Controls.Add(this.rbServiceChargesPercent);
            this.pnlServiceCharges.Controls.Add(this.spacer3);
            this.pnlServiceCharges.Controls.Add(this.rbServiceChargesFixed);
            this.pnlServiceCharges.Controls.Add(this.spacer2);
            this.pnlServiceCharges.Controls.Add(this.fldServiceChargesPercentOrFixedAmount);
            this.pnlServiceCharges.Controls.Add(this.spacer1);
            this.pnlServiceCharges.Controls.Add(this.lblServiceChargesValue);
            this.pnlServiceCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlServiceCharges.Location = new System.Drawing.Point(3, 281);
            this.pnlServiceCharges.Margin = new System.Windows.Forms.Padding(3, 2, 2, 1);
            this.pnlServiceCharges.Name = "pnlServiceCharges";
            this.pnlServiceCharges.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlServiceCharges.Size = new System.Drawing.Size(529, 31);
            this.pnlServiceCharges.TabIndex = 12;
            // 
            // lblServiceChargesCaption
            // 
            this.lblServiceChargesCaption.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblServiceChargesCaption.Location = new System.Drawing.Point(11, 3);
            this.lblServiceChargesCaption.Name = "lblServiceChargesCaption";
            this.lblServiceChargesCaption.Size = new System.Drawing.Size(165, 25);
            this.lblServiceChargesCaption.TabIndex = 2;
            this.lblServiceChargesCaption.Text = "SERVICE_CHARGES";
            this.lblServiceChargesCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer4.Location = new System.Drawing.Point(176, 3);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(10, 25);
            this.spacer4.TabIndex = 10;
            this.spacer4.TabStop = false;
            // 
            // rbServiceChargesPercent
            // 
            this.rbServiceChargesPercent.AutoSize = true;
            this.rbServiceChargesPercent.Checked = true;
            this.rbServiceChargesPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbServiceChargesPercent.Location = new System.Drawing.Point(186, 3);
            this.rbServiceChargesPercent.Name = "rbServiceChargesPercent";
            this.rbServiceChargesPercent.Size = new System.Drawing.Size(91, 25);
            this.rbServiceChargesPercent.TabIndex = 3;
            this.rbServiceChargesPercent.TabStop = true;
            this.rbServiceChargesPercent.Text = "PERCENT";
            this.rbServiceChargesPercent.UseVisualStyleBackColor = true;
            this.rbServiceChargesPercent.CheckedChanged += new System.EventHandler(this.rbServiceChargesPercent_CheckedChanged);
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer3.Location = new System.Drawing.Point(277, 3);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(10, 25);
            this.spacer3.TabIndex = 9;
            this.spacer3.TabStop = false;
            // 
            // rbServiceChargesFixed
            // 
            this.rbServiceChargesFixed.AutoSize = true;
            this.rbServiceChargesFixed.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbServiceChargesFixed.Location = new System.Drawing.Point(287, 3);
            this.rbServiceChargesFixed.Name = "rbServiceChargesFixed";
            this.rbServiceChargesFixed.Size = new System.Drawing.Size(64, 25);
            this.rbServiceChargesFixed.TabIndex = 4;
            this.rbServiceChargesFixed.Text = "FIXED";
            this.rbServiceChargesFixed.UseVisualStyleBackColor = true;
            this.rbServiceChargesFixed.CheckedChanged += new System.EventHandler(this.rbServiceChargesFixed_CheckedChanged);
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer2.Location = new System.Drawing.Point(351, 3);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(10, 25);
            this.spacer2.TabIndex = 8;
            this.spacer2.TabStop = false;
            // 
            // fldServiceChargesPercentOrFixedAmount
            // 
            this.fldServiceChargesPercentOrFixedAmount._DecimalPlaces = 2;
            this.fldServiceChargesPercentOrFixedAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldServiceChargesPercentOrFixedAmount._LabelWidth = 1;
            this.fldServiceChargesPercentOrFixedAmount._Mandatory = false;
            this.fldServiceChargesPercentOrFixedAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldServiceChargesPercentOrFixedAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldServiceChargesPercentOrFixedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldServiceChargesPercentOrFixedAmount._ReadOnly = true;
            this.fldServiceChargesPercentOrFixedAmount._ShowOnScreenNumPad = true;
            this.fldServiceChargesPercentOrFixedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.fldServiceChargesPercentOrFixedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldServiceChargesPercentOrFixedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldServiceChargesPercentOrFixedAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.fldServiceChargesPercentOrFixedAmount.Location = new System.Drawing.Point(361, 3);
            this.fldServiceChargesPercentOrFixedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldServiceChargesPercentOrFixedAmount.Name = "fldServiceChargesPercentOrFixedAmount";
            this.fldServiceChargesPercentOrFixedAmount.Size = new System.Drawing.Size(70, 24);
            this.fldServiceChargesPercentOrFixedAmount.TabIndex = 2;
            this.fldServiceChargesPercentOrFixedAmount.TabStop = false;
            this.fldServiceChargesPercentOrFixedAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldServiceChargesPercentOrFixedAmount__OnValueChanged);
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer1.Location = new System.Drawing.Point(431, 3);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(15, 25);
            this.spacer1.TabIndex = 7;
            this.spacer1.TabStop = false;
            // 
            // lblServiceChargesValue
            // 
            this.lblServiceChargesValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblServiceChargesValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceChargesValue.Location = new System.Drawing.Point(446, 3);
            this.lblServiceChargesValue.Name = "lblServiceChargesValue";
            this.lblServiceChargesValue.Size = new System.Drawing.Size(72, 25);
            this.lblServiceChargesValue.TabIndex = 6;
            this.lblServiceChargesValue.Text = "0.00";
            this.lblServiceChargesValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblDiscountTax
            // 
            this.tblDiscountTax.ColumnCount = 2;
            this.tblDiscountTax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDiscountTax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDiscountTax.Controls.Add(this.pnlDiscount, 0, 0);
            this.tblDiscountTax.Controls.Add(this.pnlTax, 1, 0);
            this.tblDiscountTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDiscountTax.Location = new System.Drawing.Point(0, 313);
            this.tblDiscountTax.Margin = new System.Windows.Forms.Padding(0);
            this.tblDiscountTax.Name = "tblDiscountTax";
            this.tblDiscountTax.RowCount = 1;
            this.tblDiscountTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDiscountTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblDiscountTax.Size = new System.Drawing.Size(534, 54);
            this.tblDiscountTax.TabIndex = 4;
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.Controls.Add(this.tblDiscount);
            this.pnlDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiscount.Location = new System.Drawing.Point(3, 3);
            this.pnlDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 1, 2);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDiscount.Size = new System.Drawing.Size(263, 49);
            this.pnlDiscount.TabIndex = 0;
            // 
            // tblDiscount
            // 
            this.tblDiscount.ColumnCount = 1;
            this.tblDiscount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDiscount.Controls.Add(this.lblDiscountValue, 0, 1);
            this.tblDiscount.Controls.Add(this.lblDiscountCaption, 0, 0);
            this.tblDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDiscount.Location = new System.Drawing.Point(4, 4);
            this.tblDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.tblDiscount.Name = "tblDiscount";
            this.tblDiscount.RowCount = 2;
            this.tblDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblDiscount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDiscount.Size = new System.Drawing.Size(257, 42);
            this.tblDiscount.TabIndex = 0;
            // 
            // lblDiscountValue
            // 
            this.lblDiscountValue.AutoSize = true;
            this.lblDiscountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountValue.Location = new System.Drawing.Point(3, 18);
            this.lblDiscountValue.Name = "lblDiscountValue";
            this.lblDiscountValue.Size = new System.Drawing.Size(251, 24);
            this.lblDiscountValue.TabIndex = 3;
            this.lblDiscountValue.Text = "0.00";
            this.lblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscountCaption
            // 
            this.lblDiscountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscountCaption.Location = new System.Drawing.Point(0, 0);
            this.lblDiscountCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblDiscountCaption.Name = "lblDiscountCaption";
            this.lblDiscountCaption.Size = new System.Drawing.Size(257, 18);
            this.lblDiscountCaption.TabIndex = 0;
            this.lblDiscountCaption.Text = "DISCOUNT";
            this.lblDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTax
            // 
            this.pnlTax.Controls.Add(this.tblTax);
            this.pnlTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTax.Location = new System.Drawing.Point(268, 3);
            this.pnlTax.Margin = new System.Windows.Forms.Padding(1, 3, 2, 2);
            this.pnlTax.Name = "pnlTax";
            this.pnlTax.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTax.Size = new System.Drawing.Size(264, 49);
            this.pnlTax.TabIndex = 1;
            // 
            // tblTax
            // 
            this.tblTax.ColumnCount = 1;
            this.tblTax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTax.Controls.Add(this.lblTaxValue, 0, 1);
            this.tblTax.Controls.Add(this.lblTaxCaption, 0, 0);
            this.tblTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTax.Location = new System.Drawing.Point(2, 4);
            this.tblTax.Margin = new System.Windows.Forms.Padding(0);
            this.tblTax.Name = "tblTax";
            this.tblTax.RowCount = 2;
            this.tblTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblTax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTax.Size = new System.Drawing.Size(259, 42);
            this.tblTax.TabIndex = 1;
            // 
            // lblTaxValue
            // 
            this.lblTaxValue.AutoSize = true;
            this.lblTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxValue.Location = new System.Drawing.Point(3, 18);
            this.lblTaxValue.Name = "lblTaxValue";
            this.lblTaxValue.Size = new System.Drawing.Size(253, 24);
            this.lblTaxValue.TabIndex = 2;
            this.lblTaxValue.Text = "0.00";
            this.lblTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxCaption
            // 
            this.lblTaxCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCaption.Location = new System.Drawing.Point(3, 1);
            this.lblTaxCaption.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lblTaxCaption.Name = "lblTaxCaption";
            this.lblTaxCaption.Size = new System.Drawing.Size(253, 16);
            this.lblTaxCaption.TabIndex = 1;
            this.lblTaxCaption.Text = "TAX";
            this.lblTaxCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblCustomerAndTotal
            // 
            this.tblCustomerAndTotal.ColumnCount = 2;
            this.tblCustomerAndTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblCustomerAndTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblCustomerAndTotal.Controls.Add(this.lblTotal, 1, 0);
            this.tblCustomerAndTotal.Controls.Add(this.pnlCustomerWrapper, 0, 0);
            this.tblCustomerAndTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerAndTotal.Location = new System.Drawing.Point(0, 367);
            this.tblCustomerAndTotal.Margin = new System.Windows.Forms.Padding(0);
            this.tblCustomerAndTotal.Name = "tblCustomerAndTotal";
            this.tblCustomerAndTotal.RowCount = 1;
            this.tblCustomerAndTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerAndTotal.Size = new System.Drawing.Size(534, 60);
            this.tblCustomerAndTotal.TabIndex = 13;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(323, 3);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new System.Windows.Forms.Padding(0);
            this.lblTotal.Size = new System.Drawing.Size(208, 54);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCustomerWrapper
            // 
            this.pnlCustomerWrapper.Controls.Add(this.tblCustomerWrapper);
            this.pnlCustomerWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustomerWrapper.Location = new System.Drawing.Point(3, 3);
            this.pnlCustomerWrapper.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.pnlCustomerWrapper.Name = "pnlCustomerWrapper";
            this.pnlCustomerWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCustomerWrapper.Size = new System.Drawing.Size(315, 54);
            this.pnlCustomerWrapper.TabIndex = 5;
            // 
            // tblCustomerWrapper
            // 
            this.tblCustomerWrapper.ColumnCount = 2;
            this.tblCustomerWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tblCustomerWrapper.Controls.Add(this.btnBrowseCustomer, 1, 0);
            this.tblCustomerWrapper.Controls.Add(this.tblCustomerNameWrapper, 0, 0);
            this.tblCustomerWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerWrapper.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblCustomerWrapper.Location = new System.Drawing.Point(5, 5);
            this.tblCustomerWrapper.Name = "tblCustomerWrapper";
            this.tblCustomerWrapper.RowCount = 1;
            this.tblCustomerWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerWrapper.Size = new System.Drawing.Size(306, 44);
            this.tblCustomerWrapper.TabIndex = 0;
            // 
            // btnBrowseCustomer
            // 
            this.btnBrowseCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseCustomer.Image = global::ElteRio.LinkedPOS.Properties.Resources.customer_account_32x32;
            this.btnBrowseCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseCustomer.Location = new System.Drawing.Point(141, 0);
            this.btnBrowseCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseCustomer.Name = "btnBrowseCustomer";
            this.btnBrowseCustomer.Size = new System.Drawing.Size(165, 44);
            this.btnBrowseCustomer.TabIndex = 0;
            this.btnBrowseCustomer.Text = "CUSTOMER";
            this.btnBrowseCustomer.UseVisualStyleBackColor = true;
            this.btnBrowseCustomer.Click += new System.EventHandler(this.btnBrowseCustomer_Click);
            // 
            // tblCustomerNameWrapper
            // 
            this.tblCustomerNameWrapper.ColumnCount = 1;
            this.tblCustomerNameWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerNameWrapper.Controls.Add(this.lblCustomerName, 0, 0);
            this.tblCustomerNameWrapper.Controls.Add(this.lblCustomerBalance, 0, 1);
            this.tblCustomerNameWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerNameWrapper.Location = new System.Drawing.Point(0, 0);
            this.tblCustomerNameWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblCustomerNameWrapper.Name = "tblCustomerNameWrapper";
            this.tblCustomerNameWrapper.RowCount = 2;
            this.tblCustomerNameWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerNameWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblCustomerNameWrapper.Size = new System.Drawing.Size(141, 44);
            this.tblCustomerNameWrapper.TabIndex = 1;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new System.Drawing.Point(1, 1);
            this.lblCustomerName.Margin = new System.Windows.Forms.Padding(1);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(139, 27);
            this.lblCustomerName.TabIndex = 2;
            this.lblCustomerName.Text = "Walkin-Customer";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomerBalance
            // 
            this.lblCustomerBalance.AutoSize = true;
            this.lblCustomerBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerBalance.Location = new System.Drawing.Point(0, 29);
            this.lblCustomerBalance.Margin = new System.Windows.Forms.Padding(0);
            this.lblCustomerBalance.Name = "lblCustomerBalance";
            this.lblCustomerBalance.Size = new System.Drawing.Size(141, 15);
            this.lblCustomerBalance.TabIndex = 3;
            this.lblCustomerBalance.Text = " 0.00";
            // 
            // tblWaiterNameAndReference
            // 
            this.tblWaiterNameAndReference.ColumnCount = 2;
            this.tblWaiterNameAndReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblWaiterNameAndReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblWaiterNameAndReference.Controls.Add(this.pnlWaiterNameWrapper, 0, 0);
            this.tblWaiterNameAndReference.Controls.Add(this.pnlReferenceWrapper, 1, 0);
            this.tblWaiterNameAndReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWaiterNameAndReference.Location = new System.Drawing.Point(0, 427);
            this.tblWaiterNameAndReference.Margin = new System.Windows.Forms.Padding(0);
            this.tblWaiterNameAndReference.Name = "tblWaiterNameAndReference";
            this.tblWaiterNameAndReference.RowCount = 1;
            this.tblWaiterNameAndReference.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblWaiterNameAndReference.Size = new System.Drawing.Size(534, 34);
            this.tblWaiterNameAndReference.TabIndex = 14;
            // 
            // pnlWaiterNameWrapper
            // 
            this.pnlWaiterNameWrapper.Controls.Add(this.lblWaiterAndPOS);
            this.pnlWaiterNameWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWaiterNameWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlWaiterNameWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiterNameWrapper.Name = "pnlWaiterNameWrapper";
            this.pnlWaiterNameWrapper.Size = new System.Drawing.Size(267, 34);
            this.pnlWaiterNameWrapper.TabIndex = 1;
            // 
            // lblWaiterAndPOS
            // 
            this.lblWaiterAndPOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaiterAndPOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaiterAndPOS.Location = new System.Drawing.Point(6, 6);
            this.lblWaiterAndPOS.Margin = new System.Windows.Forms.Padding(0);
            this.lblWaiterAndPOS.Name = "lblWaiterAndPOS";
            this.lblWaiterAndPOS.Size = new System.Drawing.Size(255, 22);
            this.lblWaiterAndPOS.TabIndex = 13;
            this.lblWaiterAndPOS.Text = "...";
            this.lblWaiterAndPOS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlReferenceWrapper
            // 
            this.pnlReferenceWrapper.Controls.Add(this.fldOrderReference);
            this.pnlReferenceWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceWrapper.Location = new System.Drawing.Point(270, 2);
            this.pnlReferenceWrapper.Margin = new System.Windows.Forms.Padding(3, 2, 2, 1);
            this.pnlReferenceWrapper.Name = "pnlReferenceWrapper";
            this.pnlReferenceWrapper.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlReferenceWrapper.Size = new System.Drawing.Size(262, 31);
            this.pnlReferenceWrapper.TabIndex = 2;
            // 
            // fldOrderReference
            // 
            this.fldOrderReference._AllowedCahracters = "";
            this.fldOrderReference._LabelText = "REFERENCE";
            this.fldOrderReference._LineCount = 2;
            this.fldOrderReference._NotAllowedCahracters = "";
            this.fldOrderReference._ReadOnly = false;
            this.fldOrderReference._Value = "";
            this.fldOrderReference._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldOrderReference._ValueMaxLength = 100;
            this.fldOrderReference._ValueMinLength = 0;
            this.fldOrderReference._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldOrderReference.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldOrderReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldOrderReference.Location = new System.Drawing.Point(4, 3);
            this.fldOrderReference.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderReference.Name = "fldOrderReference";
            this.fldOrderReference.Size = new System.Drawing.Size(255, 24);
            this.fldOrderReference.TabIndex = 1;
            this.fldOrderReference.TextAfterChange = "";
            // 
            // RestuOrderGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblInvoiceGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RestuOrderGrid";
            this.Size = new System.Drawing.Size(534, 461);
            this.Load += new System.EventHandler(this.RestuOrderGrid_Load);
            this.tblInvoiceGrid.ResumeLayout(false);
            this.tbOrderInfo.ResumeLayout(false);
            this.tbOrderInfo.PerformLayout();
            this.tbRestuOrderItems.ResumeLayout(false);
            this.tbRestuOrderItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).EndInit();
            this.txtInvoiceNotesWrapper.ResumeLayout(false);
            this.txtInvoiceNotesWrapper.PerformLayout();
            this.pnlTipOrDeliveryCharges.ResumeLayout(false);
            this.pnlServiceCharges.ResumeLayout(false);
            this.pnlServiceCharges.PerformLayout();
            this.tblDiscountTax.ResumeLayout(false);
            this.pnlDiscount.ResumeLayout(false);
            this.tblDiscount.ResumeLayout(false);
            this.tblDiscount.PerformLayout();
            this.pnlTax.ResumeLayout(false);
            this.tblTax.ResumeLayout(false);
            this.tblTax.PerformLayout();
            this.tblCustomerAndTotal.ResumeLayout(false);
            this.pnlCustomerWrapper.ResumeLayout(false);
            this.tblCustomerWrapper.ResumeLayout(false);
            this.tblCustomerNameWrapper.ResumeLayout(false);
            this.tblCustomerNameWrapper.PerformLayout();
            this.tblWaiterNameAndReference.ResumeLayout(false);
            this.pnlWaiterNameWrapper.ResumeLayout(false);
            this.pnlReferenceWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
