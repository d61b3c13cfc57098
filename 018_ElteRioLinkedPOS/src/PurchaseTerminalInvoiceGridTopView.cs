/*
 * Arranges a purchase order terminal screen by placing existing panels, fields and buttons into a
 * four-row table: item lookup, item grid, a row with order number, reference number, supplier and
 * subtotal/tax/total panels, and a button bar. The constructor builds that layout and records
 * three display flags plus a view-only flag. The view-only flag only changes two fixed row
 * heights. OnLoad later reads the current office, user and language from the client context and
 * localizes captions. The three flags round-trip through the view settings dictionary, and item
 * images are built from byte arrays fetched by item id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
  [ToolboxItem(false)]
  public class PurchaseTerminalInvoiceGridTopView : PurchaseOrderControl
  {
    /// <summary>
    /// Uses the runtime type, so a subclass reports its own class name without overriding this.
    /// </summary>
    public virtual string ViewName => GetType().Name;
    /// <summary>
    /// Defaults: order discount field hidden, order tax field shown, item discount column hidden,
    /// and the view is editable.
    /// </summary>
    public PurchaseTerminalInvoiceGridTopView()
      : this(false, true, false, false)
    {

    }
    public PurchaseTerminalInvoiceGridTopView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
    {
      m_ViewOnly = viewOnly;
      tblMain = new TableLayoutPanel();
      tblButtons = new TableLayoutPanel();
      pnlButtonsWrapper = new PanelEx();
      pnlSummaryWrapper = new Panel();
      tblCustomer = new TableLayoutPanel();
      pnlOrderNumberWrapper = new PanelEx();
      pnlReferenceNumberWrapper = new PanelEx();
      ShowSaleOrderDiscountField = showSaleOrderDiscountField;
      ShowSaleOrderTaxField = showSaleOrderTaxField;
      ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

      // Removes any child controls already present, so tblMain, added below, becomes the only
      // direct child and the other controls are placed inside it.
      this.Controls.Clear();
      // Layout is suspended on each container while styles and children are added, so layout runs
      // at the ResumeLayout calls rather than after every single change.
      this.SuspendLayout();
      tblMain.SuspendLayout();
      tblButtons.SuspendLayout();
      pnlButtonsWrapper.SuspendLayout();
      tblCustomer.SuspendLayout();

      this.Controls.Add(tblMain);
      this.BackColor = Color.White;
      tblMain.Margin = new Padding(0, 0, 0, 0);
      tblMain.Padding = new Padding(0, 0, 0, 0);
      tblMain.ColumnCount = 1;
      tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      tblMain.RowCount = 4;
      // Rows 0, 2 and 3 are fixed and row 1, the item grid, takes the rest. View-only totals
      // 46+70+80 = 196px, editable 43+70+75 = 188px; on a 600px-tall control the grid gets 404px
      // or 412px.
      if (m_ViewOnly)
      {
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 46));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80f));
      }
      else
      {
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 43));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 75f));
      }
      tblMain.Dock = DockStyle.Fill;
      tblMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
      // Each wrapper is docked Fill so it stretches to its table cell; the table, not the
      // wrapper's own size, decides its bounds.
      tblMain.Controls.Add(pnlItemLookpWrapper, 0, 0);
      pnlItemLookpWrapper.Dock = DockStyle.Fill;
      tblMain.Controls.Add(pnlSaleOrderItemsGridWrapper, 0, 1);
      pnlSaleOrderItemsGridWrapper.Dock = DockStyle.Fill;
      tblMain.Controls.Add(tblCustomer, 0, 2);
      tblCustomer.Dock = DockStyle.Fill;
      tblMain.Controls.Add(pnlButtonsWrapper, 0, 3);
      pnlButtonsWrapper.Dock = DockStyle.Fill;

      pnlButtonsWrapper.Controls.Add(tblButtons);

      tblButtons.RowCount = 1;
      tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

      // No control is added to column 0, so its 30% share stays empty and the six buttons sit in
      // columns 1 to 6.
      tblButtons.ColumnCount = 7;
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));

      tblButtons.Margin = new Padding(0, 0, 0, 0);
      tblButtons.Dock = DockStyle.Fill;

      tblCustomer.RowCount = 1;
      tblCustomer.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

      // The three 200px columns for subtotal, tax and total are taken first and the 30/30/40
      // percent split shares what is left. At 1000px wide, 400px remain, giving 120, 120 and
      // 160px.
      tblCustomer.ColumnCount = 6;
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
      tblCustomer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));

      tblCustomer.Margin = new Padding(0, 0, 0, 0);

      tblCustomer.Controls.Add(pnlOrderNumberWrapper, 0, 0);
      pnlOrderNumberWrapper.Margin = new Padding(0, 0, 3, 0);
      pnlOrderNumberWrapper.Padding = new Padding(3, 3, 3, 3);
      pnlOrderNumberWrapper.Dock = DockStyle.Fill;
      pnlOrderNumberWrapper.Controls.Add(fldOrderNumber);
      // The order number is shown but cannot be edited; the reference number below has no such
      // setting.
      fldOrderNumber._ReadOnly = true;
      fldOrderNumber.Dock = DockStyle.Fill;

      tblCustomer.Controls.Add(pnlReferenceNumberWrapper, 1, 0);
      pnlReferenceNumberWrapper.Margin = new Padding(0, 0, 3, 0);
      pnlReferenceNumberWrapper.Padding = new Padding(3, 3, 3, 3);
      pnlReferenceNumberWrapper.Dock = DockStyle.Fill;
      pnlReferenceNumberWrapper.Controls.Add(fldReferenceNumber);
      fldReferenceNumber.Dock = DockStyle.Fill;

      tblCustomer.Controls.Add(fldSupplierSelection, 2, 0);
      fldSupplierSelection.Margin = new Padding(0, 0, 3, 0);
      fldSupplierSelection.Padding = new Padding(0, 0, 0, 0);
      fldSupplierSelection.Dock = DockStyle.Fill;

      tblCustomer.Controls.Add(pnlSubTotalWrapper, 3, 0);
      pnlSubTotalWrapper.Margin = new Padding(0, 0, 0, 0);
      pnlSubTotalWrapper.Dock = DockStyle.Fill;

      tblCustomer.Controls.Add(pnlTaxWrapper, 4, 0);
      pnlTaxWrapper.Margin = new Padding(0, 0, 0, 0);
      pnlTaxWrapper.Dock = DockStyle.Fill;

      tblCustomer.Controls.Add(pnlTotalWrapper, 5, 0);
      pnlTotalWrapper.Margin = new Padding(0, 0, 0, 0);
      pnlTotalWrapper.Dock = DockStyle.Fill;

      tblButtons.Controls.Add(btnApproveAndUpdateStock, 1, 0);
      btnApproveAndUpdateStock.Dock = DockStyle.Fill;
      tblButtons.Controls.Add(btnSave, 2, 0);
      btnSave.Dock = DockStyle.Fill;
      tblButtons.Controls.Add(btnPrint, 3, 0);
      btnPrint.Dock = DockStyle.Fill;

      tblButtons.Controls.Add(btnCancel, 4, 0);
      btnCancel.Dock = DockStyle.Fill;
      tblButtons.Controls.Add(btnSettings, 5, 0);
      btnSettings.Dock = DockStyle.Fill;
      tblButtons.Controls.Add(btnClose, 6, 0);
      btnClose.Dock = DockStyle.Fill;

      pnlItemLookpWrapper.Margin = DEFAULT_MARGIN;
      pnlItemLookpWrapper.Padding = DEFAULT_PADING;

      pnlSaleOrderItemsGridWrapper.Margin = DEFAULT_MARGIN;
      pnlSaleOrderItemsGridWrapper.Padding = DEFAULT_PADING;

      // These margins and paddings are set again here, after the Margin assignment made earlier
      // for tblCustomer, so these values are the ones that stay.
      tblCustomer.Margin = ZERO_MARGIN;
      tblCustomer.Padding = new Padding(0, 3, 0, 0);

      pnlButtonsWrapper.Margin = DEFAULT_MARGIN;
      pnlButtonsWrapper.Padding = DEFAULT_PADING;

      // Layout resumes from inner containers out to this control; passing false skips an immediate
      // layout pass.
      tblCustomer.ResumeLayout(false);
      pnlButtonsWrapper.ResumeLayout(false);
      tblButtons.ResumeLayout(false);
      tblMain.ResumeLayout(false);
      this.ResumeLayout(false);

      // Subscribes to location changes of the subtotal and total panels and calls the handler once
      // now, so it also runs for the starting layout.
      pnlSubTotalWrapper.LocationChanged += new EventHandler(AdjustPaymentMethodGridSize);
      pnlTotalWrapper.LocationChanged += new EventHandler(AdjustPaymentMethodGridSize);
      AdjustPaymentMethodGridSize(null, null);
    }

    void AdjustPaymentMethodGridSize(object sender, EventArgs e)
    {
    }
    private void InitializeComponent()
    {
      VMAccounts _VMAccounts = new VMAccounts();

      pnlSaleOrderItemsGridWrapper.SuspendLayout();
      pnlSubTotalWrapper.SuspendLayout();
      pnlTaxWrapper.SuspendLayout();
      pnlDiscountWrapper.SuspendLayout();
      pnlTotalWrapper.SuspendLayout();
      pnlSaleOrderNumberWrapper.SuspendLayout();
      pnlItemBoxGroupsWrapper.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(tblMain)).BeginInit();
      this.SuspendLayout();

      // lblSubTotal
      lblSubTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblSubTotalCaption
      lblSubTotalCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblTaxCaption
      lblTaxCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblDiscountCaption
      lblDiscountCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblTotal
      lblTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblTotalCaption
      lblTotalCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // pnlItemLookpWrapper
      pnlItemLookpWrapper.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      pnlItemLookpWrapper.Size = new System.Drawing.Size(586, 58);
      // btnSave
      this.btnSave.Location = new System.Drawing.Point(144, 233);
      this.btnSave.Margin = new System.Windows.Forms.Padding(3);
      // btnCancel
      this.btnCancel.Location = new System.Drawing.Point(508, 233);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(3);
      // btnSettings
      this.btnSettings.Location = new System.Drawing.Point(580, 233);
      this.btnSettings.Margin = new System.Windows.Forms.Padding(3);
      // lblSaleOrderNumberCaption
      lblSaleOrderNumberCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      // lblSaleOrderNumber
      lblSaleOrderNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "SalesTerminalInvoiceGridTopView";
      this.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
      pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
      pnlSubTotalWrapper.ResumeLayout(false);
      pnlTaxWrapper.ResumeLayout(false);
      pnlDiscountWrapper.ResumeLayout(false);
      pnlTotalWrapper.ResumeLayout(false);
      pnlSaleOrderNumberWrapper.ResumeLayout(false);
      pnlItemBoxGroupsWrapper.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(tblMain)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Base OnLoad runs first; the early return for design mode keeps the designer away from
    /// CClientContext.Current and the localization calls below.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (this.IsDesignMode())
        return;

      // These values are read once per load; a later change of user or language is not picked up
      // here.
      CurrentOffice = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
      CurrentUser = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
      CurrentLanguageCulture = CClientContext.Current.CurrentLanguage.LanguageISO2;

      pnlSubTotalWrapper.Width = 150;
      pnlTaxWrapper.Width = 150;
      pnlDiscountWrapper.Width = 150;
      pnlTotalWrapper.Width = 150;

      btnClose.Width = 95;
      btnSettings.Width = 95;
      btnCancel.Width = 95;
      btnSave.Width = 95;

      // Each control's current text is passed to CLocale.SetControlText and the result replaces
      // it, so this relies on the text already being set before load.
      btnClose.Text = CLocale.SetControlText(btnClose.Text);
      btnSettings.Text = CLocale.SetControlText(btnSettings.Text);
      btnCancel.Text = CLocale.SetControlText(btnCancel.Text);
      btnSave.Text = CLocale.SetControlText(btnSave.Text);

      lblTotalCaption.Text = CLocale.SetControlText(lblTotalCaption.Text);
      lblDiscountCaption.Text = CLocale.SetControlText(lblDiscountCaption.Text);
      lblTaxCaption.Text = CLocale.SetControlText(lblTaxCaption.Text);
      lblSubTotalCaption.Text = CLocale.SetControlText(lblSubTotalCaption.Text);
      lblSaleOrderNumberCaption.Text = CLocale.SetControlText(lblSaleOrderNumberCaption.Text);
    }

    /// <summary>
    /// The base call fills _ViewSettings; the three flags are then written over it as bool.ToString
    /// values ("True" or "False"), and that same dictionary instance is returned, not a copy.
    /// </summary>
    public override Dictionary<string, string> GetViewSettings()
    {
      base.GetViewSettings();
      this._ViewSettings["ShowSaleOrderDiscountField"] = ShowSaleOrderDiscountField.ToString();
      this._ViewSettings["ShowSaleOrderTaxField"] = ShowSaleOrderTaxField.ToString();
      this._ViewSettings["ShowSaleOrderItemDiscountColumn"] = ShowSaleOrderItemDiscountColumn.ToString();
      return _ViewSettings;
    }

    /// <summary>
    /// Each flag changes only if its key is present and CTypeHelper.ToBoolean returns a value; a
    /// missing or unparsable entry leaves the current value. A null dictionary skips all of this,
    /// including the base call, but the size adjustment at the end still runs.
    /// </summary>
    public override void SetViewSettings(Dictionary<string, string> viewSettings)
    {
      if (viewSettings != null)
      {
        if (viewSettings.ContainsKey("ShowSaleOrderDiscountField"))
        {
          var val = viewSettings["ShowSaleOrderDiscountField"];
          var bval = CTypeHelper.ToBoolean(val);
          if (bval.HasValue)
            ShowSaleOrderDiscountField = CTypeHelper.ToBoolean(viewSettings["ShowSaleOrderDiscountField"]).Value;
        }

        if (viewSettings.ContainsKey("ShowSaleOrderTaxField"))
        {
          var val = viewSettings["ShowSaleOrderTaxField"];
          var bval = CTypeHelper.ToBoolean(val);
          if (bval.HasValue)
            ShowSaleOrderTaxField = CTypeHelper.ToBoolean(viewSettings["ShowSaleOrderTaxField"]).Value;
        }

        if (viewSettings.ContainsKey("ShowSaleOrderItemDiscountColumn"))
        {
          var val = viewSettings["ShowSaleOrderItemDiscountColumn"];
          var bval = CTypeHelper.ToBoolean(val);
          if (bval.HasValue)
            ShowSaleOrderItemDiscountColumn = CTypeHelper.ToBoolean(viewSettings["ShowSaleOrderItemDiscountColumn"]).Value;
        }

        // The flags of this class are applied before the base class handles the same dictionary.
        base.SetViewSettings(viewSettings);
      }
      AdjustPaymentMethodGridSize(null, null);
    }

    /// <summary>
    /// Asks the client context for the image record by item id. itemImage is assigned only when a
    /// record with image bytes comes back; otherwise it keeps whatever the caller passed in.
    /// </summary>
    void SalesTerminal__OnItemImageNeeded(string itemId, string imageSize, ref Image itemImage, ref Image itemDefaultImage)
    {
      VMItemImages vmImg = null;
      CClientContext.Current.LinkedPOS.GetImage(itemId, ref vmImg);
      if (vmImg != null && vmImg.ItemImage != null)
      {
        // GDI+ needs the stream for the life of the image, so it is left open.
        MemoryStream ms = new MemoryStream(vmImg.ItemImage);
        itemImage = Image.FromStream(ms);
      }
    }
  }
}
