/*
 * Holds the state of a restaurant order panel on a sales terminal: grid column and layout-row
 * index constants, cell styles, shared filter lists, order context properties such as floor, table
 * or room, customer, reservation, delivery data and the order itself, plus the child controls.
 * Most setters only store into a backing field. The floor, table, customer, reservation and order
 * setters also write display text into toolbar labels. The Customer setter can query the account
 * balance through the client context. The customer, reservation and order setters use their labels
 * without null checks, so they must run only after those controls exist.
 */
#region Using Directives
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

#endregion

namespace ElteRio.LinkedPOS
{
   #region namespace declarations
   #region Using Directives

   #endregion

   /// <devdoc>
   /// <para>Represents Sales Terminal Grid containing the items.</para>
   /// </devdoc>
   #endregion

   public partial class RestuOrderGrid
   : System.Windows.Forms.UserControl
   {
      #region Constants

      /// <summary>
      /// Column positions in the order grid, left to right: note icon, item name, quantity, price.
      /// </summary>
      public const int COL_INDEX_NOTE_ICON = 0;
      public const int COL_INDEX_NAME      = 1;
      public const int COL_INDEX_QUANTITY  = 2;
      public const int COL_INDEX_PRICE     = 3;

      /// <summary>
      /// Fixed pixel widths for the note icon, quantity and price columns; the name column has no
      /// width constant here.
      /// </summary>
      public const int COL_WIDTH_NOTE_ICON = 32;
      public const int COL_WIDTH_QUANTITY  = 80;
      public const int COL_WIDTH_PRICE     = 110;

      /// <summary>
      /// Row positions of the stacked sections, running from the two toolbars at index 0 and 1,
      /// through the item grid, notes, charges, discount and tax, and customer and total, down to
      /// the reference number at index 9.
      /// </summary>
      public const int ROW_INDEX_TOOLBAR          = 0;
      public const int ROW_INDEX_TOOLBAR2         = 1;
      public const int ROW_INDEX_INV_GRID         = 2;
      public const int ROW_INDEX_TXT_NOTES        = 3;
      public const int ROW_INDEX_BTN_NOTES        = 4;
      public const int ROW_INDEX_TIP_DLVRY_CHG    = 5;
      public const int ROW_INDEX_SVC_CHG          = 6;
      public const int ROW_INDEX_DISC_TAX         = 7;
      public const int ROW_INDEX_CUST_INV_TOTAL   = 8;
      public const int ROW_INDEX_REF_NUMBER       = 9;

      #endregion

      #region Visual grid settings

      private int m_CaretLastPosition = 0;
      private bool m_KeyStrokeHandled;

      #region Blue colors
      /// <summary>
      /// The text and numeric header styles are built from identical arguments. The alternating row
      /// style differs from the default row style only in its second color.
      /// </summary>
      private DataGridViewCellStyle HdrTextDefaultCellStyle = AppConfigurationManager.GetCellStyle(Color.White, Colors.Dark_Blue_Gray, FontStyle.Bold);
      private DataGridViewCellStyle HdrNumDefaultCellStyle = AppConfigurationManager.GetCellStyle(Color.White, Colors.Dark_Blue_Gray, FontStyle.Bold);
      private DataGridViewCellStyle RowDefaultCellStyle = AppConfigurationManager.GetCellStyle(Color.White, Color.White, FontStyle.Regular);
      private DataGridViewCellStyle RowAlternativeCellStyle = AppConfigurationManager.GetCellStyle(Color.White, Colors.Light_Blue_Gray, FontStyle.Regular);
      #endregion
      #endregion

      #region Invoice context menu Commands
      /// <summary>
      /// These are static, so the filter lists and the selected filter are shared by every instance
      /// of this control, not kept per grid.
      /// </summary>
      private static System.Collections.Generic.List<CFilter> m_ItemsFilters;
      private static CSelectedFilter m_ItemsSelectedFilter;

      private static System.Collections.Generic.List<CFilter> m_CustomersFilters;
      private static CSelectedFilter m_CustomersSelectedFilter;
      #endregion

      /// <summary>
      /// Public fields, so code outside the control can reach these action buttons directly.
      /// </summary>
      public Button btnPay;
      public Button btnSave;
      public Button btnPrepare;
      public Button btnPickOrDeliverOrServe;
      public Button btnPrintOrder;
      public Button btnClear;
      public Button btnVoid;

      protected bool m_ViewOnly;
      protected enView m_ViewMode;

      /// <summary>
      /// Stores the flag only; unlike _ViewSize, setting it does not refresh anything by itself.
      /// </summary>
      public virtual bool _ViewOnly
      {
         get { return m_ViewOnly; }
         set { m_ViewOnly = value; }
      }

      /// <summary>
      /// Gets the view properties of the SalesTerminal; the view can be POS or ESM.
      /// </summary>
      public virtual enView _ViewMode
      {
         get { return m_ViewMode; }
         set { m_ViewMode = value; }
      }

      /// <summary>
      /// Gets the view size properties of the SalesTerminal; the view can be small, medium or large.
      /// </summary>
      public virtual enSize _ViewSize
      {
         get { return m_ViewSize; }
         // The field is assigned before SetViewSize runs, so SetViewSize sees the new size.
         set { m_ViewSize = value; SetViewSize(); }
      }

      private enRestuOrderSourceType m_OrderSourceType;
      /// <summary>
      /// DefaultValue only informs the designer and serialization; it does not assign the field,
      /// which starts at the enum's zero value.
      /// </summary>
      [DefaultValue(typeof(enRestuOrderSourceType),"TakeAway")] 
      public enRestuOrderSourceType OrderSourceType 
      { 
         get
         {
            return m_OrderSourceType;
         }
         set
         {
            m_OrderSourceType = value;
         }
      }

      /// <summary>
      /// As with OrderSourceType, the -1 here is designer metadata only and is not written into
      /// m_FloorId.
      /// </summary>
      [DefaultValue(-1)]
      public int FloorId
      {
         get
         {
            return m_FloorId;
         }
         set
         {
            m_FloorId = value;
         }
      }

      [DefaultValue("")]
      public string FloorName
      {
         get
         {
            return m_FloorName;
         }
         set
         {
            m_FloorName = value;

            // The null check lets the value be stored before the label exists. A blank or
            // whitespace-only name is shown as "N/A", while the field keeps the value as given.
            if (lblFloorName != null)
            {
               if (!string.IsNullOrWhiteSpace(value))
               {
                  lblFloorName.Text = value;
               }
               else
               {
                  lblFloorName.Text = "N/A";
               }
            }
         }
      }

      [DefaultValue(-1)]
      public int TableOrRoomId
      {
         get
         {
            return m_TableOrRoomId;
         }
         set
         {
            m_TableOrRoomId = value;
         }
      }

      [DefaultValue("")]
      public string TableOrRoomName
      {
         get
         {
            return m_TableOrRoomName;
         }
         set
         {
            m_TableOrRoomName = value;

            // Same display rule as FloorName: whitespace-only or null shows "N/A" on the label,
            // but m_TableOrRoomName holds the raw value.
            if (lblTableOrRoomName != null)
            {
               if (!string.IsNullOrWhiteSpace(value))
               {
                  lblTableOrRoomName.Text = value;
               }
               else
               {
                  lblTableOrRoomName.Text = "N/A";
               }
            }
         }
      }


      /// <summary>
      /// Private and read-only; nothing in this property changes m_RestuOrderFor.
      /// </summary>
      private enRestuOrderFor RestuOrderFor
      {
         get
         {
            return m_RestuOrderFor;
         }
      }

      public event OrderCustomerChanged OnCustomerChanged;

      [DefaultValue(null)]
      public VMAccounts Customer 
      { 
         get
         {
            return m_Customer;
         }
         set
         {
            // The value is stored before the labels are updated. A non-null customer pushes its
            // badge id onto the current order if one is set, shows its name, and optionally shows
            // its balance.
            m_Customer = value;

            if (m_Customer != null)
            {
               // The badge is copied only if an order is already assigned. The RestuOrder setter
               // does not copy it back, so assigning the customer after the order keeps the two in
               // step.
               if (m_RestuOrder != null)
               {
                  m_RestuOrder.BadgeIdFK = m_Customer.BadgeIdFK;
               }

               lblCustomerName.Text = m_Customer.AccountName;

               // The balance is shown only when the runtime setting is on. Otherwise the balance
               // label keeps whatever it showed before.
               if (CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
               {
                  // The walk-in account is recognized by its primary key. It gets a zero balance
                  // in the name label's color, with no statement lookup.
                  if (m_Customer.AccountIdPK == POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK)
                  {
                     lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                     lblCustomerBalance.Text = string.Format(" {0} : {1}",
                              CLocale.GetTextByName("BALANCE", "Balance"),
                              CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount));
                  }
                  else
                  {
                     VMAccountStatement txAmount = null;
                     // The statement is returned through the ref argument. If it comes back null,
                     // the balance label keeps its previous text and color.
                     CClientContext.Current.LinkedPOS.GetAccountStatement(
                        new string[] { m_Customer.AccountIdPK }, ref txAmount);

                     if (txAmount != null)
                     {
                        // For example, credits 150 and debits 200 give -50, shown in red. Credits
                        // 200 and debits 150 give 50, shown in green. Exactly zero uses the name
                        // label's color.
                        decimal balance = txAmount.Credits - txAmount.Debits;

                        if (balance == 0)
                        {
                           lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                        }
                        else if (balance > 0)
                        {
                           lblCustomerBalance.ForeColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                           lblCustomerBalance.ForeColor = System.Drawing.Color.Red;
                        }

                        lblCustomerBalance.Text = string.Format(" {0} : {1}",
                              CLocale.GetTextByName("BALANCE", "Balance"),
                              CFormatHelper.FormatNumber(balance, CLocale.DigitsAfterDecimalInAmount));
                     }
                  }
               }
            }
            else
            {
               // A null assignment is replaced by the walk-in account, so once this setter has run
               // the field never holds null. The order's badge id is reset to 0.
               m_Customer = POSConstants.ACCOUNT_Walk_In_Customer;
               lblCustomerName.Text = POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
               if (m_RestuOrder != null)
               {
                  m_RestuOrder.BadgeIdFK = 0;
               }

               // This path checks the labels for null, but the line above already writes to
               // lblCustomerName without a check. If the name label is missing, the color falls
               // back to the system window text color.
               if (lblCustomerBalance != null && CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
               {
                  if (lblCustomerName != null)
                  {
                     lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;

                  }
                  else
                  {
                     lblCustomerBalance.ForeColor = System.Drawing.SystemColors.WindowText;
                  }

                  lblCustomerBalance.Text = string.Format(" {0} : {1}",
                              CLocale.GetTextByName("BALANCE", "Balance"),
                              CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount));
               }
            }
         }
      }


      public event RestuOrderReset OnRestuOrderReset;

      public event RestuOrderChanged OnRestuOrderChanged;


      public event RestuOrderCancelled OnRestuOrderCancelled;

      public event OrderDeliveryRiderSelected OnOrderDeliveryRiderSelected;

      [DefaultValue(null)]
      public VMPropertyReservations PropertyReservation
      {
         get
         {
            return m_PropertyReservation;
         }
         set
         {
            // The reservation writes into the same name label as Customer, so whichever setter
            // runs last decides the text. For example, floor "Ground" and unit "12" show
            // "Ground/12".
            m_PropertyReservation = value;

            if (m_PropertyReservation != null)
            {
               lblCustomerName.Text = m_PropertyReservation.PropertyFloorName + "/" + m_PropertyReservation.PropertyUnitName;
            }
            else
            {
               // Clearing the reservation shows "N/A"; it does not restore the current customer's
               // name.
               lblCustomerName.Text = "N/A";
            }
         }
      }

      [DefaultValue(null)]
      public VMOrderDeliveryDetails OrderDeliveryDetails
      {
         get
         {
            return m_OrderDeliveryDetails;
         }
         set
         {
            // Plain holder with no display side effect, like OrderDeliveryAddress below.
            m_OrderDeliveryDetails = value;
         }
      }

      [DefaultValue(null)]
      public VMOrderDeliveryAddress OrderDeliveryAddress
      {
         get
         {
            return m_OrderDeliveryAddress;
         }
         set
         {
            m_OrderDeliveryAddress = value;
         }
      }


      [DefaultValue(null)]
      public VMRestuOrder RestuOrder 
      {
         get 
         {
            return m_RestuOrder;
         }
         set
         {
            // A null order is stored, but the order number label keeps its previous text.
            m_RestuOrder = value;

            if (value != null)
            {
               // Order numbers of zero or below, such as an order not yet numbered, display as
               // "0".
               if (value.OrderNumber > 0)
               {
                  lblOrderNo.Text = value.OrderNumber.ToString();
               }
               else
               {
                  lblOrderNo.Text = "0";
               }
            }
         }
      }

      /// <summary>
      /// Backing fields start empty. Reading Customer before it is first set returns null rather
      /// than the walk-in account. The menu modifier starts in the Clear state.
      /// </summary>
      private VMAccounts m_Customer = null;
      private VMPropertyReservations m_PropertyReservation = null;
      private VMOrderDeliveryDetails m_OrderDeliveryDetails = null;
      private VMOrderDeliveryAddress m_OrderDeliveryAddress = null;
      private VMRestuOrder m_RestuOrder = null;
      private enRestuMenuModifiers m_MenuModifier = enRestuMenuModifiers.Clear;
      private enRestuOrderFor m_RestuOrderFor;


      #region Designer generated code

      #region Component Designer generated code
      /// <summary>
      /// Container the designer uses for components that need disposal along with the control.
      /// </summary>
      private System.ComponentModel.IContainer components;
      #endregion
      /// <summary>
      /// Child controls created by the designer. Setters above that touch labels without null
      /// checks rely on these having been created first.
      /// </summary>
      private TableLayoutPanel tblInvoiceGrid;
      private ToolStrip tbOrderInfo;
      private ToolStripLabel lblOrderNo;
      private ToolStripLabel lblTableOrRoomName;
      private ToolStripLabel lblTable;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripLabel lblFloorName;
      private ToolStripLabel lblFloor;
      private ToolStrip tbRestuOrderItems;
      private ToolStripButton btnDeleteItemOrModifier;
      private ToolStripButton btnPreparationInstructions;
      private ToolStripButton btnAdjustItemQuantity;
      private ToolStripButton btnAdjustPrice;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripTextBox txtItemLookup;
      private ToolStripButton btnFind;
      private DataGridView dgvRestuOrder;
      private PanelEx txtInvoiceNotesWrapper;
      private TextBox txtInvoiceNotes;
      private Label lblShowInvoiceNotes;
      private PanelEx pnlTipOrDeliveryCharges;
      private NumericFieldOSK fldTipOrDeliveryCharges;
      private TableLayoutPanel tblDiscountTax;
      private PanelEx pnlDiscount;
      private TableLayoutPanel tblDiscount;
      private Label lblDiscountValue;
      private Label lblDiscountCaption;
      private PanelEx pnlTax;
      private TableLayoutPanel tblTax;
      private Label lblTaxValue;
      private Label lblTaxCaption;
      private LabelBordered lblTotal;
      private PanelEx pnlCustomerWrapper;
      private TableLayoutPanel tblCustomerWrapper;
      private Button btnBrowseCustomer;
      private TableLayoutPanel tblCustomerNameWrapper;
      private Label lblCustomerName;
      private Label lblCustomerBalance;
      /// <summary>
      /// The four grid columns, whose order matches the COL_INDEX constants: icon, name, quantity,
      /// price.
      /// </summary>
      private DataGridViewImageColumn PREP_INSTR;
      private DataGridViewTextBoxColumn colItemName;
      private DataGridViewTextBoxColumn colQuantity;
      private DataGridViewTextBoxColumn colPrice;
      private PanelEx pnlServiceCharges;
      private Label lblServiceChargesCaption;
      private Spacer spacer4;
      /// <summary>
      /// Service charge entry offers a percent or fixed amount choice plus a numeric field with
      /// on-screen keyboard; the computed charge shows in lblServiceChargesValue.
      /// </summary>
      private RadioButtonEx rbServiceChargesPercent;
      private Spacer spacer3;
      private RadioButtonEx rbServiceChargesFixed;
      private Spacer spacer2;
      private NumericFieldOSK fldServiceChargesPercentOrFixedAmount;
      private Spacer spacer1;
      private Label lblServiceChargesValue;
      private TableLayoutPanel tblCustomerAndTotal;
      private TableLayoutPanel tblWaiterNameAndReference;
      private PanelEx pnlWaiterNameWrapper;
      private Label lblWaiterAndPOS;
      private PanelEx pnlReferenceWrapper;
      private TextBoxFieldOSK fldOrderReference;
      #endregion
   }
}
