/*
 * Shows one guest's share of an equally split order as a single row: the guest number, an editable
 * guest name, the share amount, a payment-mode picker and a PAY button. When the control loads, it
 * fills the picker with the enabled payment types, selects a default mode and fills in the row
 * from SplitPayment. Paying saves the split through the LinkedPOS context. On success, SetAsPaid
 * swaps the name box, picker and PAY button for two read-only labels and a PRINT button. PRINT
 * builds a receipt order holding only this guest's share. ResetPayment deletes the saved split and
 * puts the editable controls back.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
#endregion

namespace ElteRio.LinkedPOS {
  public partial class EqualSplitPaymentControl : UserControl {

    #region Data Members
    private VMRestuOrder m_RestuOrder;
    private VMAccounts m_Customer;
    private VMRestuOrderPaymentSplit m_SplitPayment;
    /// <summary>
    /// Payment types that are enabled, keyed by a unique display order; Load fills it and then
    /// copies it into the combo in key order.
    /// </summary>
    private SortedList<int, VMAccountingPaymentTypes> m_PaymentTypes = new SortedList<int, VMAccountingPaymentTypes>();

    /// <summary>
    /// The row height in pixels; the SizeChanged handler forces the control back to this height,
    /// while the width is left to the parent.
    /// </summary>
    private readonly int HEIGHT = 36;

    #endregion

    #region Properties
    public VMRestuOrder _RestuOrder { get => m_RestuOrder; set => m_RestuOrder = value; }
    public VMAccounts _Customer { get => m_Customer; set => m_Customer = value; }
    /// <summary>
    /// Setting this refreshes the labels at once through ApplyProperties; the constructor that
    /// takes a split writes the field directly, so in that case the labels are first filled during
    /// Load.
    /// </summary>
    public VMRestuOrderPaymentSplit SplitPayment {
      get => m_SplitPayment;
      set {
        m_SplitPayment = value;
        ApplyProperties();
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Builds three controls that the designer layout does not place in the table: a guest-name
    /// label, a payment-mode label and a PRINT button. SetAsPaid swaps them into cells 1, 3 and 4
    /// in place of the editors. They copy the name box's font and margin, and btnPay's size, so the
    /// swapped row keeps its look.
    /// </summary>
    protected EqualSplitPaymentControl() {
      InitializeComponent();
      this.lblGuestName = new System.Windows.Forms.Label() {
        Text = "Guest",
        Font = new System.Drawing.Font(this.txtGuestName.Font, this.txtGuestName.Font.Style),
        Margin = this.txtGuestName.Margin,
        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
      };

      this.lblPaymentMode = new System.Windows.Forms.Label() {
        Text = CLocale.GetTextByName((enPaymentMode.Cash).ToString(), "Cash"),
        Font = new System.Drawing.Font(this.txtGuestName.Font, this.txtGuestName.Font.Style),
        Margin = this.txtGuestName.Margin,
        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
      };

      this.btnPrint = new ButtonFlat();
      this.btnPrint._BorderRadius = 10;
      this.btnPrint._ButtonType = enButtonType.Info;
      this.btnPrint._DisplayText = string.Empty;
      this.btnPrint._WrapText = false;
      this.btnPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPrint.Location = new System.Drawing.Point(518, 0);
      this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(80, 34);
      this.btnPrint.TabIndex = 3;
      this.btnPrint.Text = "PRINT";
      this.btnPrint.UseVisualStyleBackColor = true;
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
    }

    public EqualSplitPaymentControl(VMRestuOrderPaymentSplit _SplitPayment) : this() {
      this.m_SplitPayment = _SplitPayment;
    }
    #endregion

    #region Events

    public event EqualSplitPaymentCompleted OnEqualSplitPaymentCompleted;

    /// <summary>
    /// Load reads SplitPayment without a null check, so the split must be assigned before the
    /// control is first shown.
    /// </summary>
    private void EqualSplitPaymentControl_Load(object sender, EventArgs e) {
      if (DesignMode) {
        return;
      }

      SortedList<int, VMAccountingPaymentTypes> _PaymentTypes = new SortedList<int, VMAccountingPaymentTypes>();
      CClientContext.Current.LinkedPOS.GetPaymentTypes(ref _PaymentTypes);

      if (_PaymentTypes?.Count > 0) {
        foreach (KeyValuePair<int, VMAccountingPaymentTypes> pt in _PaymentTypes) {
          if (pt.Value.Disabled == 0) {
            // Keyed by DisplayOrder, so the combo lists types in that order. A type sharing a
            // DisplayOrder with an earlier one gets the next free key.
            int _DisplayOrder = pt.Value.DisplayOrder;
            while (m_PaymentTypes.ContainsKey(_DisplayOrder)) { _DisplayOrder++; }
            m_PaymentTypes.Add(_DisplayOrder, pt.Value);
          }
        }
      }

      foreach (KeyValuePair<int, VMAccountingPaymentTypes> pt in m_PaymentTypes) {
        cboPaymentMode.Items.Add(new CListBoxInt32Item() { Text = pt.Value.PaymentTypeDisplayName, Value = pt.Value.PaymentTypeIdPK });
      }

      // Picks the starting mode in two passes over the combo items. It notes the index of the Cash
      // item, and it selects any item whose value equals the split's saved mode. For example, if
      // the split has mode 0 and no item has value 0, nothing is selected and the Cash index is
      // used. If there is no Cash item either, the index stays -1 and the combo shows no
      // selection.
      int _DefaultPaymentTypeIndex = -1;
      CListBoxInt32Item _ListBoxItemInt32 = null;
      for (int i = 0; i < cboPaymentMode.Items.Count; i++) {
        _ListBoxItemInt32 = (cboPaymentMode.Items[i] as CListBoxInt32Item);

        if (_ListBoxItemInt32 == null) {
          continue;
        }

        if (_ListBoxItemInt32.Value == (Int32)enPaymentMode.Cash) {
          _DefaultPaymentTypeIndex = i;
        }

        if (_ListBoxItemInt32.Value == SplitPayment.PaymentModeIdFK) {
          cboPaymentMode.SelectedIndex = i;
        }
      }

      if (cboPaymentMode.SelectedIndex < 0) {
        cboPaymentMode.SelectedIndex = _DefaultPaymentTypeIndex;
      }

      ApplyProperties();

      // A split that already has a completion time was paid earlier, so the row opens in its
      // read-only form.
      if (SplitPayment.CompletedDateTime.HasValue) {
        SetAsPaid();
      }
    }

    private void EqualSplitPaymentControl_SizeChanged(object sender, EventArgs e) {
      if (Height != HEIGHT) {
        Height = HEIGHT;
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Copies the guest number, the name and the share total, formatted to the locale's amount
    /// decimals, into the row. It returns silently while no split is assigned.
    /// </summary>
    public void ApplyProperties() {
      if (SplitPayment == null) {
        return;
      }

      if (lblSerial != null) {
        lblSerial.Text = SplitPayment.GuestNumber.ToString();
      }

      if (txtGuestName != null) {
        txtGuestName.Text = SplitPayment.GuestName;
      }

      if (lblEqualPaymentAmount != null) {
        lblEqualPaymentAmount.Text = CFormatHelper.FormatNumber(SplitPayment.SplitTotal, CLocale.DigitsAfterDecimalInAmount);
      }
    }

    /// <summary>
    /// Sends the split with a Delete action. Only when the save succeeds is the row changed: the
    /// editors come back, and the split is set to Add with its payment fields cleared, so the next
    /// PAY saves it again as new.
    /// </summary>
    public void ResetPayment() {
      SplitPayment.Action = enAction.Delete;

      if (CClientContext.Current.LinkedPOS.SaveUpdateRestuOrderPaymentSplit(SplitPayment.RestuOrderIdFK, SplitPayment) == enReturnCode.Success) {

        // A mode above zero means the split had been paid and the read-only controls are on
        // screen, so they are swapped back for the editors.
        if (SplitPayment.PaymentModeIdFK > 0) {
          this.tblEqSplitPayment.Controls.Remove(lblGuestName);
          this.txtGuestName.Text = lblGuestName.Text;
          this.tblEqSplitPayment.Controls.Add(this.txtGuestName, 1, 0);
          this.txtGuestName.Dock = System.Windows.Forms.DockStyle.Fill;

          this.tblEqSplitPayment.Controls.Remove(lblPaymentMode);
          // Resets to the first item, which is the type with the lowest display order and is not
          // necessarily Cash.
          this.cboPaymentMode.SelectedIndex = 0;
          this.tblEqSplitPayment.Controls.Add(this.cboPaymentMode, 3, 0);
          this.lblPaymentMode.Dock = System.Windows.Forms.DockStyle.Fill;

          this.tblEqSplitPayment.Controls.Remove(btnPrint);
          this.tblEqSplitPayment.Controls.Add(this.btnPay, 4, 0);
          this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        SplitPayment.Action = enAction.Add;
        SplitPayment.PaymentModeIdFK = 0;
        SplitPayment.CompletedBy = 0;
        SplitPayment.CompletedByName = null;
        SplitPayment.CompletedDateTime = null;
      }
    }

    /// <summary>
    /// Text is copied into each label before it takes its cell, so the read-only row shows what was
    /// entered. A combo item must be selected here, because the cast reads SelectedItem directly.
    /// </summary>
    private void SetAsPaid() {
      this.tblEqSplitPayment.Controls.Remove(txtGuestName);
      this.lblGuestName.Text = this.txtGuestName.Text;
      this.tblEqSplitPayment.Controls.Add(this.lblGuestName, 1, 0);
      this.lblGuestName.Dock = System.Windows.Forms.DockStyle.Fill;

      this.tblEqSplitPayment.Controls.Remove(cboPaymentMode);
      lblPaymentMode.Text = ((CListBoxInt32Item)cboPaymentMode.SelectedItem).Text;
      this.tblEqSplitPayment.Controls.Add(this.lblPaymentMode, 3, 0);
      this.lblPaymentMode.Dock = System.Windows.Forms.DockStyle.Fill;

      this.tblEqSplitPayment.Controls.Remove(btnPay);
      this.tblEqSplitPayment.Controls.Add(this.btnPrint, 4, 0);
      this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Builds a receipt for this guest alone. It makes a copy of the order with fresh payment and
    /// item lists, so that adding to them leaves the source order's lists alone. The order totals
    /// are then taken from the split, and each item and modifier amount is divided by GuestCount.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e) {
      VMRestuOrder _ReceiptOrder = new VMRestuOrder().InjectFrom<VMRestuOrder>(this._RestuOrder);
      _ReceiptOrder.PaymentInfoList = new List<VMPaymentInfo>();
      _ReceiptOrder.SoldItems = new List<VMRestuOrderItemSold>();
      _ReceiptOrder.PaymentInfoList.Add(new VMPaymentInfo() {
        PaidToOrReceiptFromId = this._Customer != null ? this._Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
        PaidToOrReceiptFromName = this._Customer != null ? this._Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
        DueAmount = m_SplitPayment.SplitTotal,
        PaymentMode = m_SplitPayment.PaymentModeIdFK,
        SettledAmount = m_SplitPayment.SplitTotal,
        ReceivedAmount = m_SplitPayment.SplitTotal,

        CardOrBankOrVoucherName = "",
        InstrumentNumber = "",
        InstrumentIssueDate = CDT.GetCurrentDateTime(),
        InstrumentAmount = 0,
        ApprovalNumber = "",
        ApprovalDateTime = CDT.GetCurrentDateTime(),

        UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
        SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
      });

      // The stored mode id is cast to enPaymentMode and its name is looked up as localized text.
      _ReceiptOrder.PaymentModeName = CLocale.GetTextByName(((enPaymentMode)m_SplitPayment.PaymentModeIdFK).ToString());

      _ReceiptOrder.AccountName = this._Customer != null ? this._Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName;

      _ReceiptOrder.GrandSubTotal = m_SplitPayment.SplitSubTotal;
      _ReceiptOrder.GrandDiscountAmount = m_SplitPayment.SplitDiscount;
      _ReceiptOrder.GrandTaxableSubTotal = m_SplitPayment.SplitTaxableSubTotal;
      _ReceiptOrder.GrandTaxAmount = m_SplitPayment.SplitTax;
      _ReceiptOrder.Tip = m_SplitPayment.SplitTip;
      _ReceiptOrder.DeliveryCharges = m_SplitPayment.SplitCharges;
      _ReceiptOrder.GrandTotal = m_SplitPayment.SplitTotal;

      Int32 _GuestCount = SplitPayment.GuestCount;
      VMItem _Item = null;

      VMRestuOrderItemSold _SoldItem = null;
      VMRestuOrderItemModifierSold _SoldModifier = null;
      foreach (VMRestuOrderItemSold restuOrderItemSold in this._RestuOrder.SoldItems) {
        _SoldItem = new VMRestuOrderItemSold().InjectFrom<VMRestuOrderItemSold>(restuOrderItemSold);
        _SoldItem.ItemModifiers = new List<VMRestuOrderItemModifierSold>();

        // Each line is divided and rounded separately. For example, a quantity of 3 for 2 guests
        // gives 1.5, and an ItemTotal of 10.00 for 3 guests gives 3.33 with two amount decimals.
        _SoldItem.QuantitySold = Math.Round(restuOrderItemSold.QuantitySold / _GuestCount, CLocale.DigitsAfterDecimalInQuantity);
        _SoldItem.ItemSubTotal = Math.Round(restuOrderItemSold.ItemSubTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
        _SoldItem.ItemTotalDiscount = Math.Round(restuOrderItemSold.ItemTotalDiscount / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
        _SoldItem.ItemTaxableSubTotal = Math.Round(restuOrderItemSold.ItemTaxableSubTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
        _SoldItem.ItemTotalTax = Math.Round(restuOrderItemSold.ItemTotalTax / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
        _SoldItem.ItemTotal = Math.Round(restuOrderItemSold.ItemTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);

        _ReceiptOrder.SoldItems.Add(_SoldItem);

        // When the item is found in the cache, it refreshes the item object, code and name on the
        // copy; when it is not found, the values copied from the source line stay.
        _Item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(restuOrderItemSold.ItemIdFK);

        if (_Item != null) {
          _SoldItem.Item = _Item;
          _SoldItem.ItemCode = _Item.ItemCode;
          _SoldItem.ItemName = _Item.ItemName;
        }

        foreach (VMRestuOrderItemModifierSold modifierSold in restuOrderItemSold.ItemModifiers) {
          _SoldModifier = new VMRestuOrderItemModifierSold().InjectFrom<VMRestuOrderItemModifierSold>(modifierSold);

          _SoldModifier.QuantitySold = Math.Round(modifierSold.QuantitySold / _GuestCount, CLocale.DigitsAfterDecimalInQuantity);
          _SoldModifier.ItemSubTotal = Math.Round(modifierSold.ItemSubTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
          _SoldModifier.ItemTotalDiscount = Math.Round(modifierSold.ItemTotalDiscount / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
          _SoldModifier.ItemTaxableSubTotal = Math.Round(modifierSold.ItemTaxableSubTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
          _SoldModifier.ItemTotalTax = Math.Round(modifierSold.ItemTotalTax / _GuestCount, CLocale.DigitsAfterDecimalInAmount);
          _SoldModifier.ItemTotal = Math.Round(modifierSold.ItemTotal / _GuestCount, CLocale.DigitsAfterDecimalInAmount);

          _SoldItem.ItemModifiers.Add(_SoldModifier);

          _Item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(modifierSold.ItemIdFK);

          if (_Item != null) {
            _SoldModifier.Item = _Item;
            _SoldModifier.ItemCode = _Item.ItemCode;
            _SoldModifier.ItemName = _Item.ItemName;
          }
        }
      }

      // The last argument tells the receipt printer whether the order came from e-commerce.
      CReportManagerEx.PrintRestuOrderReceipt(_ReceiptOrder, "", this.FindForm(), false, _ReceiptOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.E_Commerce);
    }

    /// <summary>
    /// Only Cash opens the numpad dialog, which starts with the share rounded to the amount
    /// decimals and requires that amount to be covered. Cancelling returns before anything on the
    /// split changes. For other modes, the settled and received amounts both equal the share, so
    /// the change is zero.
    /// </summary>
    private void btnPay_Click(object sender, EventArgs e) {
      Int32 _PaymentType = ((CListBoxInt32Item)cboPaymentMode.SelectedItem).Value;
      Decimal _SettledAmount = SplitPayment.SplitTotal;
      Decimal _ReceivedAmount = SplitPayment.SplitTotal;

      if (_PaymentType == (Int32)enPaymentMode.Cash) {
        using (PaymentReceiptNumPadDialog _Dlg = new PaymentReceiptNumPadDialog()) {
          _Dlg.PaymentInfo.DueAmount = Math.Round(SplitPayment.SplitTotal, CLocale.DigitsAfterDecimalInAmount);
          _Dlg._DueAmountMandatory = true;

          if (_Dlg.ShowDialog(this.FindForm()) != DialogResult.OK) {
            return;
          }

          _SettledAmount = _Dlg.PaymentInfo.SettledAmount;
          _ReceivedAmount = _Dlg.PaymentInfo.ReceivedAmount;
        }
      }

      SplitPayment.GuestName = txtGuestName.Text;
      SplitPayment.PaymentModeIdFK = _PaymentType;
      SplitPayment.PaymentSplitType = (int)enSplitPaymentType.EqualSplit;
      // The settled amount replaces SplitTotal before the change is worked out. For example, with
      // a share of 23.40 settled and 30.00 received, ChangeReturnedAsCash is 6.60.
      SplitPayment.SplitTotal = _SettledAmount;
      SplitPayment.ChangeReturnedAsCash = _ReceivedAmount - SplitPayment.SplitTotal;
      SplitPayment.CompletedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
      SplitPayment.CompletedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
      SplitPayment.CompletedDateTime = CUtility.GetCurrentDateTime();

      // If the save fails, the error is shown, the payment fields above are cleared again and the
      // row stays editable.
      enReturnCode _RetCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrderPaymentSplit(SplitPayment.RestuOrderIdFK, SplitPayment);
      if (_RetCode == enReturnCode.Success) {
        SetAsPaid();

        // Listeners are told only after the row has switched to its paid form, and they get this
        // control as the argument.
        if (OnEqualSplitPaymentCompleted != null) {
          OnEqualSplitPaymentCompleted(this);
        }
      } else {
        Msg.Err(CLocale.GetTextByName(_RetCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _RetCode]));
        SplitPayment.PaymentModeIdFK = 0;
        SplitPayment.CompletedBy = 0;
        SplitPayment.CompletedByName = null;
        SplitPayment.CompletedDateTime = null;
      }
    }
    #endregion
  }
}
