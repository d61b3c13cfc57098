/*
 * Builds the sale order screen's control tree, sets the size and position of its controls, wires
 * event handlers, and gives both selection controls their own preset account object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Data.SqlClient;
using ElteRio.Windows;
using ElteRio.LinkedPOS.DbContext;
using Newtonsoft.Json;
using ElteRio.Common;
using System.Resources;

namespace ElteRio.LinkedPOS 
{
    [ToolboxItem(false)]
    public partial class SaleOrderControl : UserControl, ISalesTerminalView
    {
        #region Initialize Component        
        /// <summary>
        /// Layout is suspended on the wrapper panels and on the control itself while children are
        /// added, so docking isn't recalculated after every property change.
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts1 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            ElteRio.LinkedPOS.IntegrationKit.VMAccounts vmAccounts2 = new ElteRio.LinkedPOS.IntegrationKit.VMAccounts();
            this.pnlItemBoxGroupsWrapper = new ElteRio.Windows.PanelEx();
            this.ctrlTabItems = new ElteRio.Windows.TabControlEx();
            this.pnlItemBoxesWrapper = new ElteRio.Windows.PanelEx();
            this.tblItems = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSaleOrderNumberWrapper = new ElteRio.Windows.PanelEx();
            this.lblSaleOrderNumber = new System.Windows.Forms.Label();
            this.lblSaleOrderNumberCaption = new System.Windows.Forms.Label();
            this.pnlTotalWrapper = new ElteRio.Windows.PanelEx();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.btnDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.btnAdditionalInformation = new System.Windows.Forms.ToolStripButton();
            this.btnAdjustItemQuantity = new System.Windows.Forms.ToolStripButton();
            this.btnAdjustPrice = new System.Windows.Forms.ToolStripButton();
            this.pnlDiscountWrapper = new ElteRio.Windows.PanelEx();
            this.lblDiscAmount = new System.Windows.Forms.Label();
            this.pnlTaxWrapper = new ElteRio.Windows.PanelEx();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.fldOrderReference = new ElteRio.Windows.TextBoxFieldOSK();
            this.pnlReferenceNumber = new ElteRio.Windows.PanelEx();
            this.tbSaleOrderItems = new System.Windows.Forms.ToolStrip();
            this.pnlSubTotalWrapper = new ElteRio.Windows.PanelEx();
            this.pnlSaleOrderItemsGridWrapper = new ElteRio.Windows.PanelEx();
            this.tblSaleOrderItemsGridWrapper = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.GridSaleOrderItems = new SaleOrderGrid();
            this.pnlInvoiceNotesWrapper = new ElteRio.Windows.PanelEx();
            this.txtInvoiceNotes = new System.Windows.Forms.TextBox();
            this.lblShowHideInvoiceNotes = new System.Windows.Forms.Label();
            this.pnlDeliveryChargesWrapper = new ElteRio.Windows.PanelEx();
            this.fldDeliveryCharges = new ElteRio.Windows.NumericFieldOSK();
            this.pnlItemLookpWrapper = new ElteRio.Windows.PanelEx();
            this.tblItemLookup = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.txtItemLookup = new System.Windows.Forms.TextBox();
            this.btnItemList = new System.Windows.Forms.Button();
            this.btnDeliver = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnVoid = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnSwitchUser = new System.Windows.Forms.Button();
            this.btnSelServicePayment = new System.Windows.Forms.Button();
            this.btnSelServiceCancel = new System.Windows.Forms.Button();
            this.fldCustomerSelection = new CustomerSelectionControl();
            this.fldDeliverySelection = new DeliverySelectionControl();
            this.pnlItemBoxGroupsWrapper.SuspendLayout();
            this.pnlItemBoxesWrapper.SuspendLayout();
            this.pnlSaleOrderNumberWrapper.SuspendLayout();
            this.pnlTotalWrapper.SuspendLayout();
            this.pnlDiscountWrapper.SuspendLayout();
            this.pnlTaxWrapper.SuspendLayout();
            this.pnlReferenceNumber.SuspendLayout();
            this.tbSaleOrderItems.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlSaleOrderItemsGridWrapper.SuspendLayout();
            this.tblSaleOrderItemsGridWrapper.SuspendLayout();
            this.pnlInvoiceNotesWrapper.SuspendLayout();
            this.pnlDeliveryChargesWrapper.SuspendLayout();
            this.pnlItemLookpWrapper.SuspendLayout();
            this.tblItemLookup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItemBoxGroupsWrapper
            // 
            this.pnlItemBoxGroupsWrapper.Controls.Add(this.ctrlTabItems);
            this.pnlItemBoxGroupsWrapper.Location = new System.Drawing.Point(382, 419);
            this.pnlItemBoxGroupsWrapper.Name = "pnlItemBoxGroupsWrapper";
            this.pnlItemBoxGroupsWrapper.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlItemBoxGroupsWrapper.Size = new System.Drawing.Size(337, 37);
            this.pnlItemBoxGroupsWrapper.TabIndex = 19;
            // 
            // ctrlTabItems
            // 
            this.ctrlTabItems._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTabItems._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTabItems._ShowBorder = false;
            this.ctrlTabItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabItems.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTabItems.ItemSize = new System.Drawing.Size(150, 50);
            this.ctrlTabItems.Location = new System.Drawing.Point(3, 3);
            this.ctrlTabItems.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabItems.Multiline = true;
            this.ctrlTabItems.Name = "ctrlTabItems";
            this.ctrlTabItems.Padding = new System.Drawing.Point(0, 0);
            this.ctrlTabItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTabItems.SelectedIndex = 0;
            this.ctrlTabItems.Size = new System.Drawing.Size(331, 29);
            this.ctrlTabItems.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabItems.TabIndex = 4;
            // 
            // pnlItemBoxesWrapper
            // 
            this.pnlItemBoxesWrapper.Controls.Add(this.tblItems);
            this.pnlItemBoxesWrapper.Location = new System.Drawing.Point(4, 419);
            this.pnlItemBoxesWrapper.Name = "pnlItemBoxesWrapper";
            this.pnlItemBoxesWrapper.Padding = new System.Windows.Forms.Padding(0);
            this.pnlItemBoxesWrapper.Size = new System.Drawing.Size(372, 37);
            this.pnlItemBoxesWrapper.TabIndex = 18;
            // 
            // tblItems
            // 
            this.tblItems.AutoScroll = true;
            this.tblItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItems.Location = new System.Drawing.Point(3, 3);
            this.tblItems.Margin = new System.Windows.Forms.Padding(0);
            this.tblItems.Name = "tblItems";
            this.tblItems.Size = new System.Drawing.Size(366, 31);
            this.tblItems.TabIndex = 1;
            // 
            // pnlSaleOrderNumberWrapper
            // 
            this.pnlSaleOrderNumberWrapper.Controls.Add(this.lblSaleOrderNumber);
            this.pnlSaleOrderNumberWrapper.Controls.Add(this.lblSaleOrderNumberCaption);
            this.pnlSaleOrderNumberWrapper.Location = new System.Drawing.Point(395, 266);
            this.pnlSaleOrderNumberWrapper.Name = "pnlSaleOrderNumberWrapper";
            this.pnlSaleOrderNumberWrapper.Size = new System.Drawing.Size(86, 39);
            this.pnlSaleOrderNumberWrapper.TabIndex = 17;
            // 
            // lblSaleOrderNumber
            // 
            this.lblSaleOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaleOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleOrderNumber.Location = new System.Drawing.Point(6, 31);
            this.lblSaleOrderNumber.Name = "lblSaleOrderNumber";
            this.lblSaleOrderNumber.Size = new System.Drawing.Size(74, 2);
            this.lblSaleOrderNumber.TabIndex = 1;
            this.lblSaleOrderNumber.Text = "0";
            this.lblSaleOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSaleOrderNumberCaption
            // 
            this.lblSaleOrderNumberCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSaleOrderNumberCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleOrderNumberCaption.Location = new System.Drawing.Point(6, 6);
            this.lblSaleOrderNumberCaption.Name = "lblSaleOrderNumberCaption";
            this.lblSaleOrderNumberCaption.Size = new System.Drawing.Size(74, 25);
            this.lblSaleOrderNumberCaption.TabIndex = 0;
            this.lblSaleOrderNumberCaption.Text = "SaleOrder";
            this.lblSaleOrderNumberCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTotalWrapper
            // 
            this.pnlTotalWrapper.Controls.Add(this.lblTotalAmount);
            this.pnlTotalWrapper.Location = new System.Drawing.Point(772, 267);
            this.pnlTotalWrapper.Name = "pnlTotalWrapper";
            this.pnlTotalWrapper.Size = new System.Drawing.Size(95, 38);
            this.pnlTotalWrapper.TabIndex = 8;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.Location = new System.Drawing.Point(6, 6);
            this.lblTotalAmount.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(83, 26);
            this.lblTotalAmount.TabIndex = 2;
            this.lblTotalAmount.Text = "0.00";
            this.lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.AutoSize = false;
            this.btnDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteItem.Image = global::ElteRio.LinkedPOS.Properties.Resources.delete_32x32;
            this.btnDeleteItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(50, 40);
            this.btnDeleteItem.Text = "DELETE";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // btnAdditionalInformation
            // 
            this.btnAdditionalInformation.AutoSize = false;
            this.btnAdditionalInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdditionalInformation.Image = global::ElteRio.LinkedPOS.Properties.Resources.note_edit_32x32;
            this.btnAdditionalInformation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdditionalInformation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdditionalInformation.Name = "btnAdditionalInformation";
            this.btnAdditionalInformation.Size = new System.Drawing.Size(50, 40);
            this.btnAdditionalInformation.Text = "NOTES";
            this.btnAdditionalInformation.Click += new System.EventHandler(this.btnAdditionalInformation_Click);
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
            // pnlDiscountWrapper
            // 
            this.pnlDiscountWrapper.Controls.Add(this.lblDiscAmount);
            this.pnlDiscountWrapper.Location = new System.Drawing.Point(672, 266);
            this.pnlDiscountWrapper.Name = "pnlDiscountWrapper";
            this.pnlDiscountWrapper.Size = new System.Drawing.Size(96, 39);
            this.pnlDiscountWrapper.TabIndex = 7;
            // 
            // lblDiscAmount
            // 
            this.lblDiscAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscAmount.Location = new System.Drawing.Point(6, 6);
            this.lblDiscAmount.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblDiscAmount.Name = "lblDiscAmount";
            this.lblDiscAmount.Size = new System.Drawing.Size(84, 27);
            this.lblDiscAmount.TabIndex = 2;
            this.lblDiscAmount.Text = "0.00";
            this.lblDiscAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTaxWrapper
            // 
            this.pnlTaxWrapper.Controls.Add(this.lblTaxAmount);
            this.pnlTaxWrapper.Location = new System.Drawing.Point(582, 266);
            this.pnlTaxWrapper.Name = "pnlTaxWrapper";
            this.pnlTaxWrapper.Size = new System.Drawing.Size(86, 39);
            this.pnlTaxWrapper.TabIndex = 6;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(6, 6);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(74, 27);
            this.lblTaxAmount.TabIndex = 2;
            this.lblTaxAmount.Text = "0.00";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(6, 6);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(83, 27);
            this.lblSubTotal.TabIndex = 2;
            this.lblSubTotal.Text = "0.00";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fldOrderReference
            // 
            this.fldOrderReference._AllowedCahracters = "";
            this.fldOrderReference._LabelText = "REFERENCE";
            this.fldOrderReference._LabelWidth = 160;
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
            this.fldOrderReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOrderReference.Location = new System.Drawing.Point(4, 3);
            this.fldOrderReference.Margin = new System.Windows.Forms.Padding(0);
            this.fldOrderReference.Name = "fldOrderReference";
            this.fldOrderReference.Size = new System.Drawing.Size(840, 24);
            this.fldOrderReference.TabIndex = 0;
            this.fldOrderReference.TextAfterChange = "";
            // 
            // pnlReferenceNumber
            // 
            this.pnlReferenceNumber.Controls.Add(this.fldOrderReference);
            this.pnlReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReferenceNumber.Location = new System.Drawing.Point(3, 135);
            this.pnlReferenceNumber.Margin = new System.Windows.Forms.Padding(3, 2, 2, 1);
            this.pnlReferenceNumber.Name = "pnlReferenceNumber";
            this.pnlReferenceNumber.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlReferenceNumber.Size = new System.Drawing.Size(847, 31);
            this.pnlReferenceNumber.TabIndex = 10;
            // 
            // tbSaleOrderItems
            // 
            this.tbSaleOrderItems.AutoSize = false;
            this.tbSaleOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSaleOrderItems.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbSaleOrderItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteItem,
            this.btnAdditionalInformation,
            this.btnAdjustItemQuantity,
            this.btnAdjustPrice});
            this.tbSaleOrderItems.Location = new System.Drawing.Point(0, 0);
            this.tbSaleOrderItems.Name = "tbSaleOrderItems";
            this.tbSaleOrderItems.Size = new System.Drawing.Size(852, 40);
            this.tbSaleOrderItems.TabIndex = 2;
            this.tbSaleOrderItems.Text = "toolStrip1";
            // 
            // pnlSubTotalWrapper
            // 
            this.pnlSubTotalWrapper.Controls.Add(this.lblSubTotal);
            this.pnlSubTotalWrapper.Location = new System.Drawing.Point(484, 266);
            this.pnlSubTotalWrapper.Name = "pnlSubTotalWrapper";
            this.pnlSubTotalWrapper.Size = new System.Drawing.Size(95, 39);
            this.pnlSubTotalWrapper.TabIndex = 3;
            // 
            // pnlSaleOrderItemsGridWrapper
            // 
            this.pnlSaleOrderItemsGridWrapper.Controls.Add(this.tblSaleOrderItemsGridWrapper);
            this.pnlSaleOrderItemsGridWrapper.Location = new System.Drawing.Point(3, 46);
            this.pnlSaleOrderItemsGridWrapper.Name = "pnlSaleOrderItemsGridWrapper";
            this.pnlSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(864, 213);
            this.pnlSaleOrderItemsGridWrapper.TabIndex = 1;
            // 
            // tblSaleOrderItemsGridWrapper
            // 
            this.tblSaleOrderItemsGridWrapper.ColumnCount = 1;
            this.tblSaleOrderItemsGridWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.tbSaleOrderItems, 0, 0);
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.GridSaleOrderItems, 0, 1);
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.pnlInvoiceNotesWrapper, 0, 2);
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.lblShowHideInvoiceNotes, 0, 3);
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.pnlReferenceNumber, 0, 4);
            this.tblSaleOrderItemsGridWrapper.Controls.Add(this.pnlDeliveryChargesWrapper, 0, 5);
            this.tblSaleOrderItemsGridWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSaleOrderItemsGridWrapper.Location = new System.Drawing.Point(6, 6);
            this.tblSaleOrderItemsGridWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblSaleOrderItemsGridWrapper.Name = "tblSaleOrderItemsGridWrapper";
            this.tblSaleOrderItemsGridWrapper.RowCount = 6;
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblSaleOrderItemsGridWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(852, 201);
            this.tblSaleOrderItemsGridWrapper.TabIndex = 2;
            // 
            // GridSaleOrderItems
            // 
            this.GridSaleOrderItems._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.WindowsMedium;
            this.GridSaleOrderItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridSaleOrderItems.Discount = 0M;
            this.GridSaleOrderItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSaleOrderItems.FldDeliveryCharges = null;
            this.GridSaleOrderItems.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridSaleOrderItems.Location = new System.Drawing.Point(0, 40);
            this.GridSaleOrderItems.Margin = new System.Windows.Forms.Padding(0);
            this.GridSaleOrderItems.Name = "GridSaleOrderItems";
            this.GridSaleOrderItems.Size = new System.Drawing.Size(852, 33);
            this.GridSaleOrderItems.TabIndex = 0;
            this.GridSaleOrderItems.Tax = 0M;
            // 
            // pnlInvoiceNotesWrapper
            // 
            this.pnlInvoiceNotesWrapper.Controls.Add(this.txtInvoiceNotes);
            this.pnlInvoiceNotesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceNotesWrapper.Location = new System.Drawing.Point(3, 76);
            this.pnlInvoiceNotesWrapper.Name = "pnlInvoiceNotesWrapper";
            this.pnlInvoiceNotesWrapper.Size = new System.Drawing.Size(846, 44);
            this.pnlInvoiceNotesWrapper.TabIndex = 0;
            // 
            // txtInvoiceNotes
            // 
            this.txtInvoiceNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInvoiceNotes.Location = new System.Drawing.Point(6, 6);
            this.txtInvoiceNotes.Multiline = true;
            this.txtInvoiceNotes.Name = "txtInvoiceNotes";
            this.txtInvoiceNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInvoiceNotes.Size = new System.Drawing.Size(834, 32);
            this.txtInvoiceNotes.TabIndex = 0;
            // 
            // lblShowHideInvoiceNotes
            // 
            this.lblShowHideInvoiceNotes.BackColor = System.Drawing.Color.White;
            this.lblShowHideInvoiceNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowHideInvoiceNotes.Image = global::ElteRio.LinkedPOS.Properties.Resources.three_dots_32x8;
            this.lblShowHideInvoiceNotes.Location = new System.Drawing.Point(3, 123);
            this.lblShowHideInvoiceNotes.Name = "lblShowHideInvoiceNotes";
            this.lblShowHideInvoiceNotes.Size = new System.Drawing.Size(846, 10);
            this.lblShowHideInvoiceNotes.TabIndex = 0;
            this.lblShowHideInvoiceNotes.Click += new System.EventHandler(this.lblShowHideInvoiceNotes_Click);
            this.lblShowHideInvoiceNotes.MouseEnter += new System.EventHandler(this.lblShowHideInvoiceNotes_MouseEnter);
            this.lblShowHideInvoiceNotes.MouseLeave += new System.EventHandler(this.lblShowHideInvoiceNotes_MouseLeave);
            // 
            // pnlDeliveryChargesWrapper
            // 
            this.pnlDeliveryChargesWrapper.Controls.Add(this.fldDeliveryCharges);
            this.pnlDeliveryChargesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryChargesWrapper.Location = new System.Drawing.Point(3, 169);
            this.pnlDeliveryChargesWrapper.Margin = new System.Windows.Forms.Padding(3, 2, 2, 1);
            this.pnlDeliveryChargesWrapper.Name = "pnlDeliveryChargesWrapper";
            this.pnlDeliveryChargesWrapper.Padding = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.pnlDeliveryChargesWrapper.Size = new System.Drawing.Size(847, 31);
            this.pnlDeliveryChargesWrapper.TabIndex = 11;
            // 
            // fldDeliveryCharges
            // 
            this.fldDeliveryCharges._DecimalPlaces = 2;
            this.fldDeliveryCharges._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fldDeliveryCharges._LabelText = "DELIVERY_CHARGES";
            this.fldDeliveryCharges._LabelWidth = 160;
            this.fldDeliveryCharges._Mandatory = false;
            this.fldDeliveryCharges._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldDeliveryCharges._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDeliveryCharges._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            this.fldDeliveryCharges._ReadOnly = true;
            this.fldDeliveryCharges._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDeliveryCharges._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDeliveryCharges.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDeliveryCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDeliveryCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDeliveryCharges.Location = new System.Drawing.Point(4, 3);
            this.fldDeliveryCharges.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliveryCharges.Name = "fldDeliveryCharges";
            this.fldDeliveryCharges.Size = new System.Drawing.Size(840, 24);
            this.fldDeliveryCharges.TabIndex = 0;
            this.fldDeliveryCharges.TabStop = false;
            // 
            // pnlItemLookpWrapper
            // 
            this.pnlItemLookpWrapper.Controls.Add(this.tblItemLookup);
            this.pnlItemLookpWrapper.Location = new System.Drawing.Point(3, 3);
            this.pnlItemLookpWrapper.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.pnlItemLookpWrapper.Name = "pnlItemLookpWrapper";
            this.pnlItemLookpWrapper.Padding = new System.Windows.Forms.Padding(0);
            this.pnlItemLookpWrapper.Size = new System.Drawing.Size(864, 40);
            this.pnlItemLookpWrapper.TabIndex = 0;
            // 
            // tblItemLookup
            // 
            this.tblItemLookup.ColumnCount = 2;
            this.tblItemLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblItemLookup.Controls.Add(this.txtItemLookup, 0, 0);
            this.tblItemLookup.Controls.Add(this.btnItemList, 1, 0);
            this.tblItemLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemLookup.Location = new System.Drawing.Point(1, 3);
            this.tblItemLookup.Margin = new System.Windows.Forms.Padding(0);
            this.tblItemLookup.Name = "tblItemLookup";
            this.tblItemLookup.RowCount = 1;
            this.tblItemLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemLookup.Size = new System.Drawing.Size(862, 34);
            this.tblItemLookup.TabIndex = 2;
            // 
            // txtItemLookup
            // 
            this.txtItemLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItemLookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemLookup.Location = new System.Drawing.Point(3, 3);
            this.txtItemLookup.Name = "txtItemLookup";
            this.txtItemLookup.Size = new System.Drawing.Size(756, 29);
            this.txtItemLookup.TabIndex = 1;
            this.txtItemLookup.SizeChanged += new System.EventHandler(this.txtItemLookup_SizeChanged);
            this.txtItemLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemLookup_KeyDown);
            this.txtItemLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemLookup_KeyPress);
            // 
            // btnItemList
            // 
            this.btnItemList.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnItemList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemList.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnItemList.Location = new System.Drawing.Point(765, 3);
            this.btnItemList.Name = "btnItemList";
            this.btnItemList.Size = new System.Drawing.Size(94, 28);
            this.btnItemList.TabIndex = 2;
            this.btnItemList.Text = "ITEM_LIST";
            this.btnItemList.UseVisualStyleBackColor = true;
            this.btnItemList.Click += new System.EventHandler(this.btnItemList_Click);
            // 
            // btnDeliver
            // 
            this.btnDeliver.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeliver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeliver.Image = global::ElteRio.LinkedPOS.Properties.Resources.delivery32x32;
            this.btnDeliver.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeliver.Location = new System.Drawing.Point(6, 362);
            this.btnDeliver.Name = "btnDeliver";
            this.btnDeliver.Size = new System.Drawing.Size(80, 54);
            this.btnDeliver.TabIndex = 22;
            this.btnDeliver.Text = "DELIVER";
            this.btnDeliver.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeliver.UseVisualStyleBackColor = true;
            this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
            // 
            // btnHold
            // 
            this.btnHold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHold.Enabled = false;
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHold.Image = global::ElteRio.LinkedPOS.Properties.Resources.Hold;
            this.btnHold.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHold.Location = new System.Drawing.Point(90, 362);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(80, 54);
            this.btnHold.TabIndex = 21;
            this.btnHold.Text = "HOLD";
            this.btnHold.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::ElteRio.LinkedPOS.Properties.Resources.exit_32x32;
            this.btnClose.Location = new System.Drawing.Point(798, 362);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(41, 54);
            this.btnClose.TabIndex = 14;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnVoid
            // 
            this.btnVoid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnVoid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoid.Image = global::ElteRio.LinkedPOS.Properties.Resources.cancel_32x32;
            this.btnVoid.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVoid.Location = new System.Drawing.Point(615, 362);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(80, 54);
            this.btnVoid.TabIndex = 13;
            this.btnVoid.Text = "VOID";
            this.btnVoid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVoid.UseVisualStyleBackColor = true;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // btnPay
            // 
            this.btnPay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPay.Enabled = false;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Image = global::ElteRio.LinkedPOS.Properties.Resources.cash_32x32;
            this.btnPay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPay.Location = new System.Drawing.Point(176, 333);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(80, 54);
            this.btnPay.TabIndex = 9;
            this.btnPay.Text = "PAY";
            this.btnPay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnSwitchUser
            // 
            this.btnSwitchUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSwitchUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitchUser.Image = global::ElteRio.LinkedPOS.Properties.Resources.switchuser_32x32;
            this.btnSwitchUser.Location = new System.Drawing.Point(176, 259);
            this.btnSwitchUser.Name = "btnSwitchUser";
            this.btnSwitchUser.Size = new System.Drawing.Size(80, 54);
            this.btnSwitchUser.TabIndex = 9;
            this.btnSwitchUser.UseVisualStyleBackColor = true;
            this.btnSwitchUser.Click += new System.EventHandler(this.btnSwitchUser_Click);
            // 
            // btnSelServicePayment
            // 
            this.btnSelServicePayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelServicePayment.Enabled = false;
            this.btnSelServicePayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelServicePayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelServicePayment.Location = new System.Drawing.Point(176, 259);
            this.btnSelServicePayment.Name = "btnSelServicePayment";
            this.btnSelServicePayment.Size = new System.Drawing.Size(80, 54);
            this.btnSelServicePayment.TabIndex = 9;
            this.btnSelServicePayment.Text = "PAY";
            this.btnSelServicePayment.UseVisualStyleBackColor = true;
            this.btnSelServicePayment.Click += new System.EventHandler(this.btnSelServicePayment_Click);
            // 
            // btnSelServiceCancel
            // 
            this.btnSelServiceCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelServiceCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelServiceCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelServiceCancel.Location = new System.Drawing.Point(615, 259);
            this.btnSelServiceCancel.Name = "btnSelServiceCancel";
            this.btnSelServiceCancel.Size = new System.Drawing.Size(80, 54);
            this.btnSelServiceCancel.TabIndex = 13;
            this.btnSelServiceCancel.Text = "CANCEL";
            this.btnSelServiceCancel.UseVisualStyleBackColor = true;
            this.btnSelServiceCancel.Click += new System.EventHandler(this.btnSelfServiceCancel_Click);
            // 
            // fldCustomerSelection
            // 
            this.fldCustomerSelection._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.WindowsMedium;
            this.fldCustomerSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            vmAccounts1.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts1.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts1.AccountName = "Walk-In Customer";
            vmAccounts1.AccountNumber = "109";
            vmAccounts1.AccountStatusIdFK = 1;
            vmAccounts1.AccountStatusName = null;
            vmAccounts1.AccountTextId = null;
            vmAccounts1.AccountTypeIdFK = 1;
            vmAccounts1.AccountTypeName = null;
            vmAccounts1.Action = ElteRio.Common.enAction.View;
            vmAccounts1.BadgeIdFK = ((byte)(0));
            vmAccounts1.BadgeName = null;
            vmAccounts1.BalanceLoyaltyAmount = null;
            vmAccounts1.BalanceLoyaltyPoints = null;
            vmAccounts1.BankAccountNumber = null;
            vmAccounts1.BankAccountTitle = null;
            vmAccounts1.BankName = null;
            vmAccounts1.BranchAddress = null;
            vmAccounts1.BranchCode = null;
            vmAccounts1.BusinessName = null;
            vmAccounts1.City = null;
            vmAccounts1.Comments = "Walk-In Customer";
            vmAccounts1.ContactPersonMobile = null;
            vmAccounts1.ContactPersonName = null;
            vmAccounts1.CountryISOFK = "GB";
            vmAccounts1.CountryName = null;
            vmAccounts1.CreatedBy = null;
            vmAccounts1.CreatedDate = new System.DateTime(2024, 9, 6, 2, 16, 35, 702);
            vmAccounts1.CreditLimit = null;
            vmAccounts1.DefaultImage = null;
            vmAccounts1.District = null;
            vmAccounts1.Editable = ((byte)(1));
            vmAccounts1.EffectsBalanceSheet = ((byte)(1));
            vmAccounts1.Email = null;
            vmAccounts1.Email2 = null;
            vmAccounts1.Fax = null;
            vmAccounts1.GenderIdFK = 2;
            vmAccounts1.GenderName = null;
            vmAccounts1.IBAN = null;
            vmAccounts1.IdentityExpiry = null;
            vmAccounts1.IdentityNumber = null;
            vmAccounts1.IdentityTypeIdFK = 0;
            vmAccounts1.IdentityTypeName = null;
            vmAccounts1.LangauageISO = null;
            vmAccounts1.LangTextList = null;
            vmAccounts1.LinkedAccountIdFK = null;
            vmAccounts1.MainHeadIdFK = 0;
            vmAccounts1.MainHeadName = null;
            vmAccounts1.Mobile = null;
            vmAccounts1.ModifiedBy = null;
            vmAccounts1.ModifiedDate = new System.DateTime(2024, 9, 6, 2, 16, 35, 702);
            vmAccounts1.OfficeIdFK = 1;
            vmAccounts1.OfficeName = null;
            vmAccounts1.OfficeNumber = null;
            vmAccounts1.OpeningCR = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            vmAccounts1.OpeningDR = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            vmAccounts1.Ora_Rowscn = null;
            vmAccounts1.OrderReceivingReferenceTool = null;
            vmAccounts1.PaymentPeriod = null;
            vmAccounts1.PaymentReceivingMethod = null;
            vmAccounts1.PaymentReceivingMethodName = null;
            vmAccounts1.PaymentReceivingPersonName = null;
            vmAccounts1.PaymentReceivingPersonNIC = null;
            vmAccounts1.Phone = null;
            vmAccounts1.Photograph = null;
            vmAccounts1.PostalAddress = null;
            vmAccounts1.ProfileId = null;
            vmAccounts1.Rating = null;
            vmAccounts1.RegistrationNumber = ((long)(109));
            vmAccounts1.RewardedLoyaltyAmount = null;
            vmAccounts1.RewardedLoyaltyPoints = null;
            vmAccounts1.RowCRC = null;
            vmAccounts1.RowVersion = ((byte)(1));
            vmAccounts1.SaleTaxNumber = null;
            vmAccounts1.StateOrProvince = null;
            vmAccounts1.SubHeadIdFK = 102;
            vmAccounts1.SubHeadName = null;
            vmAccounts1.TaxStatus = null;
            vmAccounts1.TaxStatusName = null;
            vmAccounts1.TINNumber = null;
            vmAccounts1.Visible = ((byte)(1));
            vmAccounts1.WithHoldingTax = null;
            vmAccounts1.ZipCode = null;
            this.fldCustomerSelection.Customer = vmAccounts1;
            this.fldCustomerSelection.Location = new System.Drawing.Point(523, 307);
            this.fldCustomerSelection.Margin = new System.Windows.Forms.Padding(0);
            this.fldCustomerSelection.Name = "fldCustomerSelection";
            this.fldCustomerSelection.Size = new System.Drawing.Size(338, 48);
            this.fldCustomerSelection.TabIndex = 25;
            this.fldCustomerSelection._TextChanged += new ElteRio.LinkedPOS.BrowseCustomerClickHandler(this.fldCustomerSelection__TextChanged);
            // 
            // fldDeliverySelection
            // 
            this.fldDeliverySelection._ViewSize = ElteRio.LinkedPOS.IntegrationKit.enSize.WindowsMedium;
            this.fldDeliverySelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            vmAccounts2.AccountCode = "1000.1000.2000.1000.000000000109";
            vmAccounts2.AccountIdPK = "10000000-1000-2000-1000-000000000109";
            vmAccounts2.AccountName = "Walk-In Customer";
            vmAccounts2.AccountNumber = "109";
            vmAccounts2.AccountStatusIdFK = 1;
            vmAccounts2.AccountStatusName = null;
            vmAccounts2.AccountTextId = null;
            vmAccounts2.AccountTypeIdFK = 1;
            vmAccounts2.AccountTypeName = null;
            vmAccounts2.Action = ElteRio.Common.enAction.View;
            vmAccounts2.BadgeIdFK = ((byte)(0));
            vmAccounts2.BadgeName = null;
            vmAccounts2.BalanceLoyaltyAmount = null;
            vmAccounts2.BalanceLoyaltyPoints = null;
            vmAccounts2.BankAccountNumber = null;
            vmAccounts2.BankAccountTitle = null;
            vmAccounts2.BankName = null;
            vmAccounts2.BranchAddress = null;
            vmAccounts2.BranchCode = null;
            vmAccounts2.BusinessName = null;
            vmAccounts2.City = null;
            vmAccounts2.Comments = "Walk-In Customer";
            vmAccounts2.ContactPersonMobile = null;
            vmAccounts2.ContactPersonName = null;
            vmAccounts2.CountryISOFK = "GB";
            vmAccounts2.CountryName = null;
            vmAccounts2.CreatedBy = null;
            vmAccounts2.CreatedDate = new System.DateTime(2024, 1, 19, 7, 40, 38, 623);
            vmAccounts2.CreditLimit = null;
            vmAccounts2.DefaultImage = null;
            vmAccounts2.District = null;
            vmAccounts2.Editable = ((byte)(1));
            vmAccounts2.EffectsBalanceSheet = ((byte)(1));
            vmAccounts2.Email = null;
            vmAccounts2.Email2 = null;
            vmAccounts2.Fax = null;
            vmAccounts2.GenderIdFK = 2;
            vmAccounts2.GenderName = null;
            vmAccounts2.IBAN = null;
            vmAccounts2.IdentityExpiry = null;
            vmAccounts2.IdentityNumber = null;
            vmAccounts2.IdentityTypeIdFK = 0;
            vmAccounts2.IdentityTypeName = null;
            vmAccounts2.LangauageISO = null;
            vmAccounts2.LangTextList = null;
            vmAccounts2.LinkedAccountIdFK = null;
            vmAccounts2.MainHeadIdFK = 0;
            vmAccounts2.MainHeadName = null;
            vmAccounts2.Mobile = null;
            vmAccounts2.ModifiedBy = null;
            vmAccounts2.ModifiedDate = new System.DateTime(2024, 1, 19, 7, 40, 38, 623);
            vmAccounts2.OfficeIdFK = 1;
            vmAccounts2.OfficeName = null;
            vmAccounts2.OfficeNumber = null;
            vmAccounts2.OpeningCR = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            vmAccounts2.OpeningDR = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            vmAccounts2.Ora_Rowscn = null;
            vmAccounts2.OrderReceivingReferenceTool = null;
            vmAccounts2.PaymentPeriod = null;
            vmAccounts2.PaymentReceivingMethod = null;
            vmAccounts2.PaymentReceivingMethodName = null;
            vmAccounts2.PaymentReceivingPersonName = null;
            vmAccounts2.PaymentReceivingPersonNIC = null;
            vmAccounts2.Phone = null;
            vmAccounts2.Photograph = null;
            vmAccounts2.PostalAddress = null;
            vmAccounts2.ProfileId = null;
            vmAccounts2.Rating = null;
            vmAccounts2.RegistrationNumber = ((long)(109));
            vmAccounts2.RewardedLoyaltyAmount = null;
            vmAccounts2.RewardedLoyaltyPoints = null;
            vmAccounts2.RowCRC = null;
            vmAccounts2.RowVersion = ((byte)(1));
            vmAccounts2.SaleTaxNumber = null;
            vmAccounts2.StateOrProvince = null;
            vmAccounts2.SubHeadIdFK = 102;
            vmAccounts2.SubHeadName = null;
            vmAccounts2.TaxStatus = null;
            vmAccounts2.TaxStatusName = null;
            vmAccounts2.TINNumber = null;
            vmAccounts2.Visible = ((byte)(1));
            vmAccounts2.WithHoldingTax = null;
            vmAccounts2.ZipCode = null;
            this.fldDeliverySelection.Customer = vmAccounts2;
            this.fldDeliverySelection.DeliveryOrderNumber = null;
            this.fldDeliverySelection.Location = new System.Drawing.Point(523, 208);
            this.fldDeliverySelection.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeliverySelection.Name = "fldDeliverySelection";
            this.fldDeliverySelection.OrderDeliveryAddress = null;
            this.fldDeliverySelection.Size = new System.Drawing.Size(338, 48);
            this.fldDeliverySelection.TabIndex = 25;
            this.fldDeliverySelection._TextChanged += new ElteRio.LinkedPOS.BrowseDeliveryClickHandler(this.fldDeliverySelection_TextChanged);
            // 
            // SaleOrderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fldCustomerSelection);
            this.Controls.Add(this.btnDeliver);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.pnlItemBoxGroupsWrapper);
            this.Controls.Add(this.pnlItemBoxesWrapper);
            this.Controls.Add(this.pnlSaleOrderNumberWrapper);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnVoid);
            this.Controls.Add(this.pnlTotalWrapper);
            this.Controls.Add(this.pnlDiscountWrapper);
            this.Controls.Add(this.pnlTaxWrapper);
            this.Controls.Add(this.pnlSubTotalWrapper);
            this.Controls.Add(this.pnlSaleOrderItemsGridWrapper);
            this.Controls.Add(this.pnlItemLookpWrapper);
            this.Name = "SaleOrderControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(879, 460);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            this.pnlItemBoxesWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlReferenceNumber.ResumeLayout(false);
            this.tbSaleOrderItems.ResumeLayout(false);
            this.tbSaleOrderItems.PerformLayout();
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.tblSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.pnlInvoiceNotesWrapper.ResumeLayout(false);
            this.pnlInvoiceNotesWrapper.PerformLayout();
            this.pnlDeliveryChargesWrapper.ResumeLayout(false);
            this.pnlItemLookpWrapper.ResumeLayout(false);
            this.tblItemLookup.ResumeLayout(false);
            this.tblItemLookup.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
