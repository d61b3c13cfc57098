/*
 * Shows a modal form that records how one payment or receipt is settled: the amount, the payment
 * mode and, for non-cash modes, the instrument details. The caller sets the receipt mode, the
 * allowed payment types, the flags and a VMPaymentInfo before showing the form, and the Load
 * handler turns these into titles, the payment-mode list and the starting field values. Each
 * change of payment mode runs one handler that enables, hides, relabels and refills the detail
 * fields, while the amount handler keeps OK enabled or disabled. OK validates the entries for the
 * chosen mode and writes them back into the same VMPaymentInfo; Cancel only sets the dialog
 * result.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
  public partial class PaymentReceiptDialogSmall : ThemedForm
  {

    public PaymentReceiptDialogSmall()
    {
      // The locale layout is applied to the form before InitializeComponent creates its child
      // controls.
      CLocale.SetLayout( this );
      InitializeComponent( );
    }

    #region Variables & Properties

    #region Misc Properties

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private string m_DialogTitle = "";
    /// <summary>
    /// Optional caption. When it is non-blank it wins over the caption that would come from
    /// PaymentReceiptMode, and in that case the name field keeps its initial label.
    /// </summary>
    public string DialogTitle
    {
      get
      {
        return this.m_DialogTitle;
      }
      set
      {
        this.m_DialogTitle = value;
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private string m_HeadingText = "";
    /// <summary>
    /// Optional heading text. When it is blank, the heading falls back to the voucher name for
    /// Received or Paid mode.
    /// </summary>
    public string HeadingText
    {
      get
      {
        return this.m_HeadingText;
      }
      set
      {
        this.m_HeadingText = value;
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private enPaymentReceiptMode m_PaymentReceiptMode = enPaymentReceiptMode.Paid;
    /// <summary>
    /// Chooses the receipt or payment wording for the caption, the heading and the name field
    /// label. The value is read only in Load, so changing it after the form has loaded has no
    /// effect.
    /// </summary>
    public enPaymentReceiptMode PaymentReceiptMode
    {
      get
      {
        return this.m_PaymentReceiptMode;
      }
      set
      {
        this.m_PaymentReceiptMode = value;
      }
    }

    #endregion Misc Properties

    #region Payment Properties

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private enAllowedPaymentMode m_AllowedPaymentTypes = enAllowedPaymentMode.All;
    /// <summary>
    /// Bit flags, one per payment mode. Load tests each flag to decide whether that mode is added
    /// to the payment-mode list.
    /// </summary>
    public enAllowedPaymentMode AllowedPaymentTypes
    {
      get
      {
        return this.m_AllowedPaymentTypes;
      }
      set
      {
        this.m_AllowedPaymentTypes = value;
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private enPaymentMode m_SelectedPaymentMode = enPaymentMode.Cash;
    /// <summary>
    /// Sets the preselected mode on input. btnOK_Click overwrites it with the combo's value, even
    /// when validation then fails.
    /// </summary>
    public enPaymentMode SelectedPaymentMode
    {
      get
      {
        return this.m_SelectedPaymentMode;
      }
      set
      {
        this.m_SelectedPaymentMode = value;
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private bool m_AllowChangingPaymentMode = true;
    /// <summary>
    /// The setter updates the combo straight away when the control exists, and Load applies the
    /// flag again, so it may be set before or after construction.
    /// </summary>
    public bool AllowChangingPaymentMode
    {
      get
      {
        return this.m_AllowChangingPaymentMode;
      }
      set
      {
        this.m_AllowChangingPaymentMode = value;

        if( this.fldPaymentMode != null )
        {
          this.fldPaymentMode.Enabled = this.m_AllowChangingPaymentMode;
        }
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private bool m_AllowChangingPaidAmount = true;
    /// <summary>
    /// Applied to the amount field here, and again in Load and on each mode change. The None branch
    /// of the mode handler disables the amount field whatever this flag says.
    /// </summary>
    public bool AllowChangingPaidAmount
    {
      get
      {
        return this.m_AllowChangingPaidAmount;
      }
      set
      {
        this.m_AllowChangingPaidAmount = value;

        if( this.fldPaidOrReceivedAmount != null )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.m_AllowChangingPaidAmount;
        }
      }
    }

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private bool m_AllowZeroPaidAmount = true;
    /// <summary>
    /// When false, OK stays disabled until the amount is above 0, and the None entry is not
    /// offered. When true, OK is always enabled by the amount handler.
    /// </summary>
    public bool AllowZeroPaidAmount
    {
      get
      {
        return this.m_AllowZeroPaidAmount;
      }
      set
      {
        this.m_AllowZeroPaidAmount = value;
      }
    }

    /// <summary>
    /// The amount loaded from PaymentInfo, captured once in Load. Every non-None mode restores the
    /// amount field to this value, so switching modes replaces any amount typed since loading.
    /// Example: load 120.50, pick None (amount becomes 0), pick Cash again and 120.50 comes back.
    /// </summary>
    private decimal m_AmountBackup = 0.0m;

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
    /// <summary>
    /// An in/out object. Load reads the party name and SettledAmount from it, and OK writes the
    /// entered values back into this same instance. Cancel leaves it unchanged.
    /// </summary>
    public VMPaymentInfo PaymentInfo
    {
      get
      {
        return this.m_PaymentInfo;
      }
      set
      {
        this.m_PaymentInfo = value;
      }
    }

    #endregion Payment Properties

    #endregion Variables & Properties

    #region Events

    private void PaymentReceiptDialogSmall_Load( object sender, EventArgs e )
    {
      // Skips all setup in the designer, because it reads CClientContext.Current and the cache.
      if( this.DesignMode )
      {
        return;
      }

      // Caption priority: an explicit DialogTitle first, then the text for Received or Paid mode.
      // Only the mode-based branches relabel the party field as Received From or Paid To.
      if( !string.IsNullOrWhiteSpace( this.m_DialogTitle ) )
      {
        this.Text = this.m_DialogTitle;
      }
      else if( this.m_PaymentReceiptMode == enPaymentReceiptMode.Received )
      {
        this.Text = CLocale.GetTextByName( "RECEIPT_VOUCHER", "Receipt Voucher" );
        this.fldPaidToOrReceivedFrom._LabelText = CLocale.GetTextByName( "RECEIVED_FROM", "Received From" );
      }
      else if( this.m_PaymentReceiptMode == enPaymentReceiptMode.Paid )
      {
        this.Text = CLocale.GetTextByName( "PAYMENT_VOUCHER", "Payment Voucher" );
        this.fldPaidToOrReceivedFrom._LabelText = CLocale.GetTextByName( "PAID_TO", "Paid To" );
      }


      if( !string.IsNullOrWhiteSpace( this.m_HeadingText ) )
      {
        // Translation is switched off in both branches before the text is assigned. If no heading
        // was given and the mode is neither Received nor Paid, the label keeps its initial text.
        this.lblHeading._TranslationEnabled = false;
        this.lblHeading.Text = this.m_HeadingText;
      }
      else
      {
        this.lblHeading._TranslationEnabled = false;
        if( this.m_PaymentReceiptMode == enPaymentReceiptMode.Received )
        {
          this.lblHeading.Text = CLocale.GetTextByName( "RECEIPT_VOUCHER", "Receipt Voucher" );
        }
        else if( this.m_PaymentReceiptMode == enPaymentReceiptMode.Paid )
        {
          this.lblHeading.Text = CLocale.GetTextByName( "PAYMENT_VOUCHER", "Payment Voucher" );
        }
      }


      // A mode is added only when its bit is present in AllowedPaymentTypes. Items go in this
      // order: Voucher, Coupon, Cheque, CreditCard, DebitCard, Cash, None, and the combo is not
      // sorted, so the list shows them in that order.
      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.Voucher ) == enAllowedPaymentMode.Voucher )
      {
        // Voucher and Coupon are left out of the list in the Inventory edition, even when their
        // flags are set.
        if( CClientContext.Current.LinkedPOS.Edition != enEdition.Inventory )
        {
          this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.Voucher.ToString( ) ), Value = (int)enPaymentMode.Voucher } );
        }
      }

      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.Coupon ) == enAllowedPaymentMode.Coupon )
      {
        if( CClientContext.Current.LinkedPOS.Edition != enEdition.Inventory )
        {
          this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.Coupon.ToString( ) ), Value = (int)enPaymentMode.Coupon } );
        }
      }

      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.Cheque ) == enAllowedPaymentMode.Cheque )
      {
        this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.Cheque.ToString( ) ), Value = (int)enPaymentMode.Cheque } );
      }

      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.CreditCard ) == enAllowedPaymentMode.CreditCard )
      {
        this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.CreditCard.ToString( ) ), Value = (int)enPaymentMode.CreditCard } );
      }

      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.DebitCard ) == enAllowedPaymentMode.DebitCard )
      {
        this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.DebitCard.ToString( ) ), Value = (int)enPaymentMode.DebitCard } );
      }

      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.Cash ) == enAllowedPaymentMode.Cash )
      {
        this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.Cash.ToString( ) ), Value = (int)enPaymentMode.Cash } );
      }

      // The None entry also depends on AllowZeroPaidAmount, because choosing None forces the
      // amount to 0.
      if( ( this.m_AllowedPaymentTypes & enAllowedPaymentMode.None ) == enAllowedPaymentMode.None )
      {
        if( this.m_AllowZeroPaidAmount )
        {
          this.fldPaymentMode.AddItem( new CListBoxInt32Item { Text = CLocale.GetTextByName( enPaymentMode.None.ToString( ) ), Value = (int)enPaymentMode.None } );
        }
      }

      // The items must be added before the preselection, so that the selected value can match one
      // of them.
      this.fldPaidToOrReceivedFrom._Value = this.m_PaymentInfo.PaidToOrReceiptFromName;
      this.fldPaymentMode._SelectedValue = (int)this.m_SelectedPaymentMode;
      this.fldPaymentMode.Enabled = this.m_AllowChangingPaymentMode;

      // Negative settled amounts are clamped to 0. For example, -5 shows as 0.00 and 75 shows as
      // 75.00. The shown value then becomes the backup.
      this.fldPaidOrReceivedAmount._Value = this.m_PaymentInfo.SettledAmount >= 0.0m ? this.m_PaymentInfo.SettledAmount : 0.0m;
      this.m_AmountBackup = this.fldPaidOrReceivedAmount._Value;
      this.fldPaidOrReceivedAmount.Enabled = this.m_AllowChangingPaidAmount;

      // The date field starts at the current date from CDT. In cheque, coupon and voucher modes it
      // serves as the instrument date.
      this.fldApprovalDateTime._Value = CDT.GetCurrentDateTime( );
      // Both handlers are called directly so that the field states, the labels and the OK button
      // match the initial mode and amount before the form is shown.
      this.fldPaymentMode__OnSelectedItemChanged( this.fldPaymentMode, null );
      this.fldPaidAmount__OnValueChanged( this.fldPaidOrReceivedAmount, this.fldPaidOrReceivedAmount._Value );
    }

    /// <summary>
    /// Sets up the detail fields for the selected mode. Cash disables all details, card modes need
    /// a name and a number plus approval details, cheque, coupon and voucher hide the approval
    /// number, and any other value, such as None, zeroes and locks the amount.
    /// </summary>
    private void fldPaymentMode__OnSelectedItemChanged( ComboBoxField _Field, object _Item )
    {
      if( _Field is ComboBoxInt32ValueField cbx )
      {
        if( cbx._SelectedValue == (int)enPaymentMode.Cash )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          // Cash needs no instrument details, but the approval row stays visible, disabled, so the
          // layout keeps its height.
          this.fldCardOrBankOrVoucherName.Enabled = false;
          this.fldCardOrChequeOrVoucherNo.Enabled = false;
          this.fldApprovalNumber.Enabled = false;
          this.fldApprovalNumber.Visible = true;
          this.separator5.Visible = true;
          this.fldApprovalDateTime.Enabled = false;
        }
        else if( cbx._SelectedValue == (int)enPaymentMode.DebitCard )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          this.fldCardOrBankOrVoucherName.Enabled = true;
          this.fldCardOrChequeOrVoucherNo.Enabled = true;
          this.fldApprovalNumber.Enabled = true;
          this.fldApprovalNumber.Visible = true;
          this.separator5.Visible = true;
          this.fldApprovalDateTime.Enabled = true;

          // Card modes relabel only the name field. The number and date labels keep whatever the
          // last mode set, starting from their initial texts.
          this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName( "CARD_NAME", "Card Name" );
          // The list is rebuilt from the session cache on each selection, and the first entry is
          // preselected.
          this.fldCardOrBankOrVoucherName.ClearItems( );
          foreach( VMCacheStrItem dbCard in CClientContext.Current.LinkedPOS.Cache.DebitCardsStr )
          {
            this.fldCardOrBankOrVoucherName.AddItem( new CListBoxStringItem { Text = dbCard.Txt, Value = dbCard.Val, Tag = dbCard } );
          }
          this.fldCardOrBankOrVoucherName._SelectedIndex = 0;
        }
        else if( cbx._SelectedValue == (int)enPaymentMode.CreditCard )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          this.fldCardOrBankOrVoucherName.Enabled = true;
          this.fldCardOrChequeOrVoucherNo.Enabled = true;
          this.fldApprovalNumber.Enabled = true;
          this.fldApprovalNumber.Visible = true;
          this.separator5.Visible = true;
          this.fldApprovalDateTime.Enabled = true;

          this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName( "CARD_NAME", "Card Name" );
          this.fldCardOrBankOrVoucherName.ClearItems( );
          foreach( VMCacheStrItem ccCard in CClientContext.Current.LinkedPOS.Cache.CreditCardsStr )
          {
            this.fldCardOrBankOrVoucherName.AddItem( new CListBoxStringItem { Text = ccCard.Txt, Value = ccCard.Val, Tag = ccCard } );
          }
          this.fldCardOrBankOrVoucherName._SelectedIndex = 0;
        }
        else if( cbx._SelectedValue == (int)enPaymentMode.Cheque )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          this.fldCardOrBankOrVoucherName.Enabled = true;
          this.fldCardOrChequeOrVoucherNo.Enabled = true;
          this.fldApprovalNumber.Enabled = false;
          // The approval number and the separator above it are hidden for cheque, coupon and
          // voucher, and shown again by the other modes.
          this.fldApprovalNumber.Visible = false;
          this.separator5.Visible = false;
          this.fldApprovalDateTime.Enabled = true;
          this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName( "BANK_NAME", "Bank Name" );
          this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName( "CHEQUE_NUMBER", "Cheque Number" );
          this.fldApprovalDateTime._LabelText = CLocale.GetTextByName( "CHEQUE_DATE", "Cheque Date" );
          // Banks are cached as int items, and each entry is added with its cache item as Tag.
          this.fldCardOrBankOrVoucherName.ClearItems( );
          foreach( VMCacheIntItem bank in CClientContext.Current.LinkedPOS.Cache.Banks )
          {
            this.fldCardOrBankOrVoucherName.AddItem( new CListBoxInt32Item { Text = bank.Txt, Value = bank.Val, Tag = bank } );
          }
          this.fldCardOrBankOrVoucherName._SelectedIndex = 0;
        }
        else if( cbx._SelectedValue == (int)enPaymentMode.Coupon )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          this.fldCardOrBankOrVoucherName.Enabled = true;
          this.fldCardOrChequeOrVoucherNo.Enabled = true;
          this.fldApprovalNumber.Enabled = false;
          this.fldApprovalNumber.Visible = false;
          this.separator5.Visible = false;
          this.fldApprovalDateTime.Enabled = true;
          this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName( "COUPON_NAME", "Coupon Name" );
          this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName( "COUPON_NUMBER", "Coupon Number" );
          this.fldApprovalDateTime._LabelText = CLocale.GetTextByName( "COUPON_EXPIRY_DATE", "Coupon Expiry Date" );
          // Coupon and voucher names have no cached list; the field accepts new values, so the
          // user types the name, which OK then requires.
          this.fldCardOrBankOrVoucherName.ClearItems( );
        }
        else if( cbx._SelectedValue == (int)enPaymentMode.Voucher )
        {
          this.fldPaidOrReceivedAmount.Enabled = this.AllowChangingPaidAmount;
          this.fldPaidOrReceivedAmount._Value = this.m_AmountBackup;
          this.fldCardOrBankOrVoucherName.Enabled = true;
          this.fldCardOrChequeOrVoucherNo.Enabled = true;
          this.fldApprovalNumber.Enabled = false;
          this.fldApprovalNumber.Visible = false;
          this.separator5.Visible = false;
          this.fldApprovalDateTime.Enabled = true;
          this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName( "VOUCHER_NAME", "Voucher Name" );
          this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName( "VOUCHER_NUMBER", "Voucher Number" );
          this.fldApprovalDateTime._LabelText = CLocale.GetTextByName( "VOUCHER_EXPIRY_DATE", "Voucher Expiry Date" );
          this.fldCardOrBankOrVoucherName.ClearItems( );
        }
        else
        {
          // None and any other value disable the amount and set it to 0. m_AmountBackup is left
          // untouched, so picking a paid mode later restores the loaded amount.
          this.fldPaidOrReceivedAmount.Enabled = false;
          this.fldPaidOrReceivedAmount._Value = 0.0m;
          this.fldCardOrBankOrVoucherName.Enabled = false;
          this.fldCardOrChequeOrVoucherNo.Enabled = false;
          this.fldApprovalNumber.Enabled = false;
          this.fldApprovalNumber.Visible = true;
          this.separator5.Visible = true;
          this.fldApprovalDateTime.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Runs when the amount changes, and once from Load. It reads the field rather than _NewValue.
    /// </summary>
    private void fldPaidAmount__OnValueChanged( object _NumericBox, decimal _NewValue )
    {
      if( this.m_AllowZeroPaidAmount )
      {
        this.btnOK.Enabled = true;
      }
      else
      {
        // Example: with zero amounts not allowed, 0.00 disables OK and 0.01 enables it.
        this.btnOK.Enabled = this.fldPaidOrReceivedAmount._Value > 0.0m;
      }
    }

    private void btnOK_Click( object sender, EventArgs e )
    {
      this.m_SelectedPaymentMode = (enPaymentMode)this.fldPaymentMode._SelectedValue;
      // An amount above 0 is required for every mode except None, even when AllowZeroPaidAmount is
      // true.
      if( this.m_SelectedPaymentMode != enPaymentMode.None && this.fldPaidOrReceivedAmount._Value <= 0.0m )
      {
        Msg.Err( CLocale.GetTextByName( enReturnCode.PaidReceivedAmountMustGreaterThan0.ToString( ), "Amount must be greater than 0." ) );
        return;
      }

      // Cash needs only the amount. Card modes also need a name, while cheque, coupon and voucher
      // need a name and a number. The first failure shows a message, focuses the field at fault
      // and leaves the dialog open.
      if( this.m_SelectedPaymentMode != enPaymentMode.None && this.m_SelectedPaymentMode != enPaymentMode.Cash )
      {
        if( this.m_SelectedPaymentMode == enPaymentMode.DebitCard )
        {
          if( string.IsNullOrWhiteSpace( this.fldCardOrBankOrVoucherName._SelectedValue ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.DebitCardNameCannotBeEmpty.ToString( ), "Debit Card Name cannot be empty." ) );
            this.fldCardOrBankOrVoucherName.Focus( );
            return;
          }
        }
        else if( this.m_SelectedPaymentMode == enPaymentMode.CreditCard )
        {
          if( string.IsNullOrWhiteSpace( this.fldCardOrBankOrVoucherName._SelectedValue ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.CreditCardNameCannotBeEmpty.ToString( ), "Credit Card Name cannot be empty." ) );
            this.fldCardOrBankOrVoucherName.Focus( );
            return;
          }
        }
        else if( this.m_SelectedPaymentMode == enPaymentMode.Cheque )
        {
          if( string.IsNullOrWhiteSpace( this.fldCardOrBankOrVoucherName._SelectedValue ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.BankNameCannotBeEmpty.ToString( ), "Bank Name cannot be empty." ) );
            this.fldCardOrBankOrVoucherName.Focus( );
            return;
          }
          if( string.IsNullOrWhiteSpace( this.fldCardOrChequeOrVoucherNo._Value ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.ChequeNumberCannotBeEmpty.ToString( ), "Cheque Number cannot be empty." ) );
            this.fldCardOrChequeOrVoucherNo.Focus( );
            return;
          }
        }
        else if( this.m_SelectedPaymentMode == enPaymentMode.Coupon )
        {
          if( string.IsNullOrWhiteSpace( this.fldCardOrBankOrVoucherName._SelectedValue ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.CouponNameCannotBeEmpty.ToString( ), "Coupon name cannot be empty." ) );
            this.fldCardOrBankOrVoucherName.Focus( );
            return;
          }
          if( string.IsNullOrWhiteSpace( this.fldCardOrChequeOrVoucherNo._Value ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.CouponNumberCannotBeEmpty.ToString( ), "Coupon number cannot be empty." ) );
            this.fldCardOrChequeOrVoucherNo.Focus( );
            return;
          }
        }
        else if( this.m_SelectedPaymentMode == enPaymentMode.Voucher )
        {
          if( string.IsNullOrWhiteSpace( this.fldCardOrBankOrVoucherName._SelectedValue ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.VoucherNameCannotBeEmpty.ToString( ), "Voucher name cannot be empty." ) );
            this.fldCardOrBankOrVoucherName.Focus( );
            return;
          }
          if( string.IsNullOrWhiteSpace( this.fldCardOrChequeOrVoucherNo._Value ) )
          {
            Msg.Err( CLocale.GetTextByName( enReturnCode.VoucherNumberCannotBeEmpty.ToString( ), "Voucher number cannot be empty." ) );
            this.fldCardOrChequeOrVoucherNo.Focus( );
            return;
          }
        }
      }

      // The entered amount is stored both as SettledAmount and as InstrumentAmount. The single
      // date field fills both the instrument issue date and the approval date.
      this.m_PaymentInfo.SettledAmount = this.fldPaidOrReceivedAmount._Value;
      this.m_PaymentInfo.PaymentMode = this.fldPaymentMode._SelectedValue;
      this.m_PaymentInfo.CardOrBankOrVoucherName = this.fldCardOrBankOrVoucherName._SelectedValue;
      this.m_PaymentInfo.InstrumentNumber = this.fldCardOrChequeOrVoucherNo._Value;
      this.m_PaymentInfo.InstrumentAmount = this.fldPaidOrReceivedAmount._Value;
      this.m_PaymentInfo.InstrumentIssueDate = this.fldApprovalDateTime._Value;
      this.m_PaymentInfo.ApprovalNumber = this.fldApprovalNumber._Value;
      this.m_PaymentInfo.ApprovalDateTime = this.fldApprovalDateTime._Value;
      // User, office and sale desk come from the current session, not from the form.
      this.m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
      this.m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
      this.m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

      // Setting DialogResult closes a form shown with ShowDialog, and the caller then reads
      // PaymentInfo. Validation failures return early, so this line is not reached and the form
      // stays open.
      this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click( object sender, EventArgs e )
    {
      // Only the result is set, and PaymentInfo is not touched.
      this.DialogResult = DialogResult.Cancel;
    }

    #endregion Events

    #region Windows Forms Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only when called with disposing true; the base class
      // disposes the controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private TableLayoutPanel tblMain;
    private Heading2 lblHeading;
    private TableLayoutPanel tblButtons;
    private ButtonEx btnCancel;
    private ButtonEx btnOK;
    private PanelEx pnlMain;
    private TextBoxField fldPaidToOrReceivedFrom;
    private Separator separator1;
    /// <summary>
    /// Its minimum is 0 and it shows two decimal places; both the mode handler and Load write its
    /// value.
    /// </summary>
    private NumericField fldPaidOrReceivedAmount;
    private Separator separator2;
    /// <summary>
    /// Item values are enPaymentMode values cast to int; btnOK_Click casts the selected value back.
    /// </summary>
    private ComboBoxInt32ValueField fldPaymentMode;
    private Separator separator3;
    /// <summary>
    /// Holds the card, bank, coupon or voucher name, depending on the mode; it is cleared and
    /// relabeled on each mode change.
    /// </summary>
    private ComboBoxStringValueField fldCardOrBankOrVoucherName;
    private Separator separator4;
    /// <summary>
    /// Holds the card, cheque, coupon or voucher number; it is required only for cheque, coupon and
    /// voucher.
    /// </summary>
    private TextBoxField fldCardOrChequeOrVoucherNo;
    /// <summary>
    /// Hidden together with the approval number, so no empty gap is left.
    /// </summary>
    private Separator separator5;
    private TextBoxField fldApprovalNumber;
    private Separator separator6;
    /// <summary>
    /// Acts as the approval date, the cheque date or the expiry date, depending on the mode.
    /// </summary>
    private DateTimeField fldApprovalDateTime;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
      this.lblHeading = new ElteRio.Windows.Heading2();
      this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx();
      this.btnOK = new ElteRio.Windows.ButtonEx();
      this.btnCancel = new ElteRio.Windows.ButtonEx();
      this.pnlMain = new ElteRio.Windows.PanelEx();
      this.fldApprovalDateTime = new ElteRio.Windows.DateTimeField();
      this.separator6 = new ElteRio.Windows.Separator();
      this.fldApprovalNumber = new ElteRio.Windows.TextBoxField();
      this.separator5 = new ElteRio.Windows.Separator();
      this.fldCardOrChequeOrVoucherNo = new ElteRio.Windows.TextBoxField();
      this.separator4 = new ElteRio.Windows.Separator();
      this.fldCardOrBankOrVoucherName = new ElteRio.Windows.ComboBoxStringValueField();
      this.separator3 = new ElteRio.Windows.Separator();
      this.fldPaymentMode = new ElteRio.Windows.ComboBoxInt32ValueField();
      this.separator2 = new ElteRio.Windows.Separator();
      this.fldPaidOrReceivedAmount = new ElteRio.Windows.NumericField();
      this.separator1 = new ElteRio.Windows.Separator();
      this.fldPaidToOrReceivedFrom = new ElteRio.Windows.TextBoxField();
      this.tblMain.SuspendLayout();
      this.tblButtons.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.BackColor = System.Drawing.Color.White;
      this.tblMain.ColumnCount = 1;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.lblHeading, 0, 0);
      this.tblMain.Controls.Add(this.tblButtons, 0, 2);
      this.tblMain.Controls.Add(this.pnlMain, 0, 1);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Location = new System.Drawing.Point(1, 24);
      this.tblMain.Margin = new System.Windows.Forms.Padding(0);
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 3;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblMain.Size = new System.Drawing.Size(398, 400);
      this.tblMain.TabIndex = 0;
      // 
      // lblHeading
      // 
      this.lblHeading._ThemeEnabled = true;
      this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
      this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
      this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.lblHeading.Location = new System.Drawing.Point(0, 0);
      this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
      this.lblHeading.Name = "lblHeading";
      this.lblHeading.Size = new System.Drawing.Size(398, 30);
      this.lblHeading.TabIndex = 0;
      this.lblHeading.Text = "PAYMENT_VOUCHER";
      this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tblButtons
      // 
      this.tblButtons.ColumnCount = 4;
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tblButtons.Controls.Add(this.btnOK, 1, 0);
      this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
      this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblButtons.Location = new System.Drawing.Point(0, 360);
      this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
      this.tblButtons.Name = "tblButtons";
      this.tblButtons.RowCount = 1;
      this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblButtons.Size = new System.Drawing.Size(398, 40);
      this.tblButtons.TabIndex = 1;
      // 
      // btnOK
      // 
      this.btnOK.BackColor = System.Drawing.Color.Transparent;
      this.btnOK.DisplayText = "";
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnOK.Location = new System.Drawing.Point(77, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(119, 34);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.DisplayText = "";
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
      this.btnCancel.Location = new System.Drawing.Point(202, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(119, 34);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "CANCEL";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // pnlMain
      // 
      this.pnlMain.Controls.Add(this.fldApprovalDateTime);
      this.pnlMain.Controls.Add(this.separator6);
      this.pnlMain.Controls.Add(this.fldApprovalNumber);
      this.pnlMain.Controls.Add(this.separator5);
      this.pnlMain.Controls.Add(this.fldCardOrChequeOrVoucherNo);
      this.pnlMain.Controls.Add(this.separator4);
      this.pnlMain.Controls.Add(this.fldCardOrBankOrVoucherName);
      this.pnlMain.Controls.Add(this.separator3);
      this.pnlMain.Controls.Add(this.fldPaymentMode);
      this.pnlMain.Controls.Add(this.separator2);
      this.pnlMain.Controls.Add(this.fldPaidOrReceivedAmount);
      this.pnlMain.Controls.Add(this.separator1);
      this.pnlMain.Controls.Add(this.fldPaidToOrReceivedFrom);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(3, 33);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(392, 324);
      this.pnlMain.TabIndex = 0;
      // 
      // fldApprovalDateTime
      // 
      this.fldApprovalDateTime._AutoSetToday = true;
      this.fldApprovalDateTime._CustomFormat = "dd/MM/yyyy";
      this.fldApprovalDateTime._DisplayFormat = ElteRio.Windows.enDateTimeDisplayFormat.System;
      this.fldApprovalDateTime._LabelText = "APPROVAL_DATE";
      this.fldApprovalDateTime._ReadOnly = false;
      this.fldApprovalDateTime._Value = new System.DateTime?(new System.DateTime(2020, 9, 19, 0, 0, 0, 0));
      this.fldApprovalDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldApprovalDateTime.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldApprovalDateTime.Location = new System.Drawing.Point(6, 272);
      this.fldApprovalDateTime.Margin = new System.Windows.Forms.Padding(0);
      this.fldApprovalDateTime.Name = "fldApprovalDateTime";
      this.fldApprovalDateTime.Size = new System.Drawing.Size(380, 40);
      this.fldApprovalDateTime.TabIndex = 5;
      this.fldApprovalDateTime.TextAfterChange = "";
      // 
      // separator6
      // 
      this.separator6._BorderStyle3D = true;
      this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator6._SeparatorHeight = 5;
      this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator6.Enabled = false;
      this.separator6.Location = new System.Drawing.Point(6, 268);
      this.separator6.Margin = new System.Windows.Forms.Padding(0);
      this.separator6.Name = "separator6";
      this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator6.Size = new System.Drawing.Size(380, 4);
      this.separator6.TabIndex = 13;
      this.separator6.TabStop = false;
      // 
      // fldApprovalNumber
      // 
      this.fldApprovalNumber._AllowedCahracters = "";
      this.fldApprovalNumber._BorderBottom = false;
      this.fldApprovalNumber._LabelText = "APPROVAL_NUMBER";
      this.fldApprovalNumber._Mandatory = false;
      this.fldApprovalNumber._NotAllowedCahracters = "";
      this.fldApprovalNumber._ReadOnly = false;
      this.fldApprovalNumber._Value = "";
      this.fldApprovalNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldApprovalNumber._ValueMaxLength = 100;
      this.fldApprovalNumber._ValueMinLength = 0;
      this.fldApprovalNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldApprovalNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldApprovalNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldApprovalNumber.IsInputTranslateable = true;
      this.fldApprovalNumber.Location = new System.Drawing.Point(6, 228);
      this.fldApprovalNumber.Margin = new System.Windows.Forms.Padding(0);
      this.fldApprovalNumber.Name = "fldApprovalNumber";
      this.fldApprovalNumber.Size = new System.Drawing.Size(380, 40);
      this.fldApprovalNumber.TabIndex = 4;
      // 
      // separator5
      // 
      this.separator5._BorderStyle3D = true;
      this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator5._SeparatorHeight = 5;
      this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator5.Enabled = false;
      this.separator5.Location = new System.Drawing.Point(6, 224);
      this.separator5.Margin = new System.Windows.Forms.Padding(0);
      this.separator5.Name = "separator5";
      this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator5.Size = new System.Drawing.Size(380, 4);
      this.separator5.TabIndex = 11;
      this.separator5.TabStop = false;
      // 
      // fldCardOrChequeOrVoucherNo
      // 
      this.fldCardOrChequeOrVoucherNo._AllowedCahracters = "";
      this.fldCardOrChequeOrVoucherNo._BorderBottom = false;
      this.fldCardOrChequeOrVoucherNo._LabelText = "CARD_NUMBER";
      this.fldCardOrChequeOrVoucherNo._Mandatory = false;
      this.fldCardOrChequeOrVoucherNo._NotAllowedCahracters = "";
      this.fldCardOrChequeOrVoucherNo._ReadOnly = false;
      this.fldCardOrChequeOrVoucherNo._Value = "";
      this.fldCardOrChequeOrVoucherNo._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldCardOrChequeOrVoucherNo._ValueMaxLength = 100;
      this.fldCardOrChequeOrVoucherNo._ValueMinLength = 0;
      this.fldCardOrChequeOrVoucherNo._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldCardOrChequeOrVoucherNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldCardOrChequeOrVoucherNo.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldCardOrChequeOrVoucherNo.IsInputTranslateable = true;
      this.fldCardOrChequeOrVoucherNo.Location = new System.Drawing.Point(6, 184);
      this.fldCardOrChequeOrVoucherNo.Margin = new System.Windows.Forms.Padding(0);
      this.fldCardOrChequeOrVoucherNo.Name = "fldCardOrChequeOrVoucherNo";
      this.fldCardOrChequeOrVoucherNo.Size = new System.Drawing.Size(380, 40);
      this.fldCardOrChequeOrVoucherNo.TabIndex = 3;
      // 
      // separator4
      // 
      this.separator4._BorderStyle3D = true;
      this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator4._SeparatorHeight = 5;
      this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator4.Enabled = false;
      this.separator4.Location = new System.Drawing.Point(6, 180);
      this.separator4.Margin = new System.Windows.Forms.Padding(0);
      this.separator4.Name = "separator4";
      this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator4.Size = new System.Drawing.Size(380, 4);
      this.separator4.TabIndex = 9;
      this.separator4.TabStop = false;
      // 
      // fldCardOrBankOrVoucherName
      // 
      this.fldCardOrBankOrVoucherName._AllowNewValues = true;
      this.fldCardOrBankOrVoucherName._LabelText = "CARD_NAME";
      this.fldCardOrBankOrVoucherName._Mandatory = false;
      this.fldCardOrBankOrVoucherName._ReadOnly = false;
      this.fldCardOrBankOrVoucherName._SelectedIndex = -1;
      this.fldCardOrBankOrVoucherName._SelectedText = "";
      this.fldCardOrBankOrVoucherName._SelectedValue = "";
      this.fldCardOrBankOrVoucherName._Sorted = true;
      this.fldCardOrBankOrVoucherName._ValueMaxLength = 100;
      this.fldCardOrBankOrVoucherName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldCardOrBankOrVoucherName.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldCardOrBankOrVoucherName.Location = new System.Drawing.Point(6, 139);
      this.fldCardOrBankOrVoucherName.Margin = new System.Windows.Forms.Padding(0);
      this.fldCardOrBankOrVoucherName.Name = "fldCardOrBankOrVoucherName";
      this.fldCardOrBankOrVoucherName.Size = new System.Drawing.Size(380, 41);
      this.fldCardOrBankOrVoucherName.TabIndex = 2;
      // 
      // separator3
      // 
      this.separator3._BorderStyle3D = true;
      this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator3._SeparatorHeight = 5;
      this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator3.Enabled = false;
      this.separator3.Location = new System.Drawing.Point(6, 135);
      this.separator3.Margin = new System.Windows.Forms.Padding(0);
      this.separator3.Name = "separator3";
      this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator3.Size = new System.Drawing.Size(380, 4);
      this.separator3.TabIndex = 7;
      this.separator3.TabStop = false;
      // 
      // fldPaymentMode
      // 
      this.fldPaymentMode._AllowNewValues = false;
      this.fldPaymentMode._LabelText = "PAYMENT_MODE";
      this.fldPaymentMode._Mandatory = true;
      this.fldPaymentMode._ReadOnly = false;
      this.fldPaymentMode._SelectedIndex = -1;
      this.fldPaymentMode._SelectedText = "";
      this.fldPaymentMode._SelectedValue = -2147483648;
      this.fldPaymentMode._Sorted = false;
      this.fldPaymentMode._ValueMaxLength = 100;
      this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldPaymentMode.Location = new System.Drawing.Point(6, 94);
      this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
      this.fldPaymentMode.Name = "fldPaymentMode";
      this.fldPaymentMode.Size = new System.Drawing.Size(380, 41);
      this.fldPaymentMode.TabIndex = 1;
      this.fldPaymentMode._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldPaymentMode__OnSelectedItemChanged);
      // 
      // separator2
      // 
      this.separator2._BorderStyle3D = true;
      this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator2._SeparatorHeight = 5;
      this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator2.Enabled = false;
      this.separator2.Location = new System.Drawing.Point(6, 90);
      this.separator2.Margin = new System.Windows.Forms.Padding(0);
      this.separator2.Name = "separator2";
      this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator2.Size = new System.Drawing.Size(380, 4);
      this.separator2.TabIndex = 5;
      this.separator2.TabStop = false;
      // 
      // fldPaidOrReceivedAmount
      // 
      this.fldPaidOrReceivedAmount._DecimalPlaces = 2;
      this.fldPaidOrReceivedAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      this.fldPaidOrReceivedAmount._LabelText = "AMOUNT";
      this.fldPaidOrReceivedAmount._Mandatory = false;
      this.fldPaidOrReceivedAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.fldPaidOrReceivedAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.fldPaidOrReceivedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
      this.fldPaidOrReceivedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.fldPaidOrReceivedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldPaidOrReceivedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldPaidOrReceivedAmount.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldPaidOrReceivedAmount.Location = new System.Drawing.Point(6, 50);
      this.fldPaidOrReceivedAmount.Margin = new System.Windows.Forms.Padding(0);
      this.fldPaidOrReceivedAmount.Name = "fldPaidOrReceivedAmount";
      this.fldPaidOrReceivedAmount.Size = new System.Drawing.Size(380, 40);
      this.fldPaidOrReceivedAmount.TabIndex = 0;
      this.fldPaidOrReceivedAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaidAmount__OnValueChanged);
      // 
      // separator1
      // 
      this.separator1._BorderStyle3D = true;
      this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
      this.separator1._SeparatorHeight = 5;
      this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
      this.separator1.Enabled = false;
      this.separator1.Location = new System.Drawing.Point(6, 46);
      this.separator1.Margin = new System.Windows.Forms.Padding(0);
      this.separator1.Name = "separator1";
      this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.separator1.Size = new System.Drawing.Size(380, 4);
      this.separator1.TabIndex = 1;
      this.separator1.TabStop = false;
      // 
      // fldPaidToOrReceivedFrom
      // 
      this.fldPaidToOrReceivedFrom._AllowedCahracters = "";
      this.fldPaidToOrReceivedFrom._BorderBottom = false;
      this.fldPaidToOrReceivedFrom._LabelText = "PAID_TO";
      this.fldPaidToOrReceivedFrom._Mandatory = false;
      this.fldPaidToOrReceivedFrom._NotAllowedCahracters = "";
      this.fldPaidToOrReceivedFrom._ReadOnly = true;
      this.fldPaidToOrReceivedFrom._Value = "";
      this.fldPaidToOrReceivedFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
      this.fldPaidToOrReceivedFrom._ValueMaxLength = 100;
      this.fldPaidToOrReceivedFrom._ValueMinLength = 0;
      this.fldPaidToOrReceivedFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
      this.fldPaidToOrReceivedFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.fldPaidToOrReceivedFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.fldPaidToOrReceivedFrom.IsInputTranslateable = true;
      this.fldPaidToOrReceivedFrom.Location = new System.Drawing.Point(6, 6);
      this.fldPaidToOrReceivedFrom.Margin = new System.Windows.Forms.Padding(0);
      this.fldPaidToOrReceivedFrom.Name = "fldPaidToOrReceivedFrom";
      this.fldPaidToOrReceivedFrom.Size = new System.Drawing.Size(380, 40);
      this.fldPaidToOrReceivedFrom.TabIndex = 0;
      this.fldPaidToOrReceivedFrom.TabStop = false;
      // 
      // PaymentReceiptDialogSmall
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Highlight;
      this.ClientSize = new System.Drawing.Size(400, 425);
      this.Controls.Add(this.tblMain);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
      this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PaymentReceiptDialogSmall";
      this.Sizable = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PAYMENT_VOUCHER";
      this.Load += new System.EventHandler(this.PaymentReceiptDialogSmall_Load);
      this.tblMain.ResumeLayout(false);
      this.tblButtons.ResumeLayout(false);
      this.pnlMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
