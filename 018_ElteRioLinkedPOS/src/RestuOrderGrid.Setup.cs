/*
 * Sets up a restaurant order grid control and routes its shortcut actions. The constructor builds
 * the grid's cell styles and pins Ctrl+D, Ctrl+T, Ctrl+L and Ctrl+C badges onto the discount, tax
 * and customer controls, wiring captions, values and badges to shared handlers. The Load handler
 * translates captions according to OrderSourceType, arms the item lookup autocomplete refresh and
 * hands department maps to CReportManagerEx. ProcessCmdKey sends the same four key chords to those
 * handlers while the owning form is in the foreground. The discount and tax handlers open a modal
 * dialog on RestuOrder and call CalcaulteTotal only when it returns OK.
 */
using ElteRio;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ElteRio.Common;
using System.Linq;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Instance-level lock object, reachable by subclasses through protected access.
        /// </summary>
        protected readonly object SyncLocker = new object();
        public int ROW_HEIGHT = 26;
        /// <summary>
        /// Handle of the form hosting this control; it stays IntPtr.Zero until ProcessCmdKey first
        /// finds a form with a non-zero handle, and is then cached and not looked up again.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");
        /// <summary>
        /// Grid fonts come in Smallest, Small and Medium tiers; in each tier the header font is two
        /// points larger than the primary cell font, which is two points larger than the secondary
        /// one. The constructor applies the Medium tier.
        /// </summary>
        private Font SmallestHeaderFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SmallestPrimaryCellFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SmallestSecondaryCellFont = new Font("Arial", 7, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SmallHeaderFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SmallPrimaryCellFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SmallSecondaryCellFont = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font MediumHeaderFont = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font MediumPrimaryCellFont = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font MediumSecondaryCellFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);

        /// <summary>
        /// Toolbar label and value fonts share one size per tier, from 14 to 22 points in steps of
        /// two; labels are bold and values regular.
        /// </summary>
        private Font SmallestToolbarLabelFont = new Font("Segoe UI", 14, FontStyle.Bold);
        private Font SmallestToolbarValueFont = new Font("Segoe UI", 14);
        private Font SmallToolbarLabelFont = new Font("Segoe UI", 16, FontStyle.Bold);
        private Font SmallToolbarValueFont = new Font("Segoe UI", 16);
        private Font MediumToolbarLabelFont = new Font("Segoe UI", 18, FontStyle.Bold);
        private Font MediumToolbarValueFont = new Font("Segoe UI", 18);
        private Font LargeToolbarLabelFont = new Font("Segoe UI", 20, FontStyle.Bold);
        private Font LargeToolbarValueFont = new Font("Segoe UI", 20);
        private Font LargestToolbarLabelFont = new Font("Segoe UI", 22, FontStyle.Bold);
        private Font LargestToolbarValueFont = new Font("Segoe UI", 22);

        /// <summary>
        /// Text field fonts for the five size tiers, from 7 to 13 points.
        /// </summary>
        private Font SmallestTextFieldFont = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
        private Font SmallTextFieldFont = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular);
        private Font MediumTextFieldFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
        private Font LargeTextFieldFont = new Font("Microsoft Sans Serif", 11.5f, FontStyle.Regular);
        private Font LargestTextFieldFont = new Font("Microsoft Sans Serif", 13, FontStyle.Regular);

        /// <summary>
        /// Shortcut badges, each 60 by 20, that the constructor places inside the discount value,
        /// the tax value and the customer button; clicking one runs the same handler as its key
        /// chord in ProcessCmdKey.
        /// </summary>
        protected CNotification lblShortCutCtrlDInvoiceDiscounts = new CNotification { Text = "Ctrl+D", Size = new System.Drawing.Size(60, 20) };
        protected CNotification lblShortCutCtrlTInvoiceTax = new CNotification { Text = "Ctrl+T", Size = new System.Drawing.Size(60, 20) };
        protected CNotification lblShortCutCtrlLCustLedger = new CNotification { Text = "Ctrl+L", Size = new System.Drawing.Size(60, 20) };
        protected CNotification lblShortCutCtrlCCustProfile = new CNotification { Text = "Ctrl+C", Size = new System.Drawing.Size(60, 20) };
        /// <summary>
        /// Bold Tahoma fonts for the badges, one point apart from 7.5 to 11.5 across the five
        /// tiers.
        /// </summary>
        private Font SmallestShortcutFont = new Font("Tahoma", 7.5f, FontStyle.Bold);
        private Font SmallShortcutFont = new Font("Tahoma", 8.5f, FontStyle.Bold);
        private Font MediumShortcutFont = new Font("Tahoma", 9.5f, FontStyle.Bold);
        private Font LargeShortcutFont = new Font("Tahoma", 10.5f, FontStyle.Bold);
        private Font LargestShortcutFont = new Font("Tahoma", 11.5f, FontStyle.Bold);

        /// <summary>
        /// Current size tier, Medium by default, the same tier whose fonts the constructor applies.
        /// </summary>
        protected enSize m_ViewSize = enSize.Medium;
        /// <summary>
        /// Floor and table or room selection start at -1 with empty names.
        /// </summary>
        private int m_FloorId = -1;
        private string m_FloorName = "";
        private int m_TableOrRoomId = -1;
        private string m_TableOrRoomName = "";
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();

        public RestuOrderGrid()
        {
            // InitializeComponent must run first, because every line below touches
            // designer-created controls such as dgvRestuOrder and the fld fields.
            InitializeComponent();
            // The two charge fields get a numeric pad and the reference field a full keyboard,
            // each only when the on-screen keyboard runtime setting is on.
            this.fldTipOrDeliveryCharges._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
            this.fldServiceChargesPercentOrFixedAmount._ShowOnScreenNumPad = CRuntimeSettings.EnableOnScreenKeyboard;
            this.fldOrderReference._ShowOnScreenKeyboard = CRuntimeSettings.EnableOnScreenKeyboard;
            
            #region "DGV Cell Styles"

            // Four shared styles are built here: header-style text (left aligned) and number
            // (right aligned) styles, plus default and alternate row styles that differ only in
            // back color, Azure for the alternate.
            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = MediumHeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = SystemColors.Control;
            HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = MediumHeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = SystemColors.Control;
            HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = MediumPrimaryCellFont;
            RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = MediumPrimaryCellFont;
            RowAlternativeCellStyle.BackColor = Color.Azure;
            RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            // Columns are addressed by casting RestuOrderDataGridViewColumnsIndex to int, so the
            // enum values must match the designer's column order or the styles land on the wrong
            // columns.
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.QTY].DefaultCellStyle = HdrTextDefaultCellStyle;
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.PRICE].DefaultCellStyle = HdrNumDefaultCellStyle;
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.TOTAL].DefaultCellStyle = HdrNumDefaultCellStyle;

            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.QTY].HeaderCell.Style.Font = MediumHeaderFont;
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.PRICE].HeaderCell.Style.Font = MediumHeaderFont;
            // Header alignment is set apart from cell alignment so the PRICE and TOTAL captions
            // line up on the right like their numbers.
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.TOTAL].HeaderCell.Style.Font = MediumHeaderFont;
            this.dgvRestuOrder.Columns[(int)RestuOrderDataGridViewColumnsIndex.TOTAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Cells without a column style fall back to RowDefaultCellStyle.
            this.dgvRestuOrder.DefaultCellStyle = RowDefaultCellStyle;

            #endregion

            #region " Labels from program text "

            // The badge is a child of the value label, so it moves with it; it is pinned at (1, 1)
            // in the top left corner and brought to the front so the label's own painting does not
            // cover it.
            this.lblDiscountValue.Controls.Add(lblShortCutCtrlDInvoiceDiscounts);
            lblShortCutCtrlDInvoiceDiscounts.Location = new System.Drawing.Point(1, 1);
            lblShortCutCtrlDInvoiceDiscounts.BringToFront();
            // Each size change puts the badge back at (1, 1), whatever layout the label receives.
            this.lblDiscountValue.SizeChanged += (sender, e) =>
            {
                lblShortCutCtrlDInvoiceDiscounts.Location = new System.Drawing.Point(1, 1);
            };

            // MouseHover fires only after the pointer rests on the control, so the hand cursor
            // appears after a short pause and then stays on that control.
            this.lblDiscountCaption.MouseHover += (sender, e) =>
            {
                lblDiscountCaption.Cursor = Cursors.Hand;
            };

            this.lblDiscountValue.MouseHover += (sender, e) =>
            {
                lblDiscountValue.Cursor = Cursors.Hand;
            };

            this.lblShortCutCtrlDInvoiceDiscounts.MouseHover += (sender, e) =>
            {
                lblShortCutCtrlDInvoiceDiscounts.Cursor = Cursors.Hand;
            };

            // Caption, value and badge all open the same discount dialog, as Ctrl+D does.
            this.lblDiscountCaption.Click += RestuOrderDiscountSelection_Click;
            this.lblDiscountValue.Click += RestuOrderDiscountSelection_Click;
            this.lblShortCutCtrlDInvoiceDiscounts.Click += RestuOrderDiscountSelection_Click;

            // Same layout and wiring as the discount badge, here for the tax value label and
            // Ctrl+T.
            this.lblTaxValue.Controls.Add(lblShortCutCtrlTInvoiceTax);
            lblShortCutCtrlTInvoiceTax.Location = new System.Drawing.Point(1, 1);
            lblShortCutCtrlTInvoiceTax.BringToFront();
            this.lblTaxValue.SizeChanged += (sender, e) =>
            {
                lblShortCutCtrlTInvoiceTax.Location = new System.Drawing.Point(1, 1);
            };

            this.lblTaxCaption.MouseHover += (sender, e) =>
            {
                lblTaxCaption.Cursor = Cursors.Hand;
            };

            this.lblTaxValue.MouseHover += (sender, e) =>
            {
                lblTaxValue.Cursor = Cursors.Hand;
            };

            this.lblShortCutCtrlTInvoiceTax.MouseHover += (sender, e) =>
            {
                lblShortCutCtrlTInvoiceTax.Cursor = Cursors.Hand;
            };

            this.lblTaxCaption.Click += RestuOrderTaxSelection_Click;
            this.lblTaxValue.Click += RestuOrderTaxSelection_Click;
            this.lblShortCutCtrlTInvoiceTax.Click += RestuOrderTaxSelection_Click;

            // The caption gets four trailing spaces; the Load handler later passes this whole
            // string, spaces included, to CLocale.GetTextByName as the lookup name.
            this.btnBrowseCustomer.Text = string.Format("{0}    ", CLocale.GetTextByName("CUSTOMER", "Customer"));

            this.btnBrowseCustomer.Controls.Add(lblShortCutCtrlLCustLedger);
            // Ledger badge sits at the top right: on a 200 by 60 button it lands at x = 200 - 60 -
            // 1 = 139, y = 2.
            lblShortCutCtrlLCustLedger.Location = new System.Drawing.Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 1, 2);
            lblShortCutCtrlLCustLedger.BringToFront();
            this.btnBrowseCustomer.Controls.Add(lblShortCutCtrlCCustProfile);
            // Profile badge sits at the bottom right using the ledger badge's width and height;
            // both badges are 60 by 20, so on a 200 by 60 button it lands at (139, 60 - 20 - 2 =
            // 38).
            lblShortCutCtrlCCustProfile.Location = new System.Drawing.Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 1, btnBrowseCustomer.Height - lblShortCutCtrlLCustLedger.Height - 2);
            lblShortCutCtrlCCustProfile.BringToFront();
            // Both badge positions are recomputed from the new button size on every size change,
            // keeping them on the right edge.
            this.btnBrowseCustomer.SizeChanged += (sender, e) =>
            {
                lblShortCutCtrlLCustLedger.Location = new System.Drawing.Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 1, 2);
                lblShortCutCtrlCCustProfile.Location = new System.Drawing.Point(btnBrowseCustomer.Width - lblShortCutCtrlLCustLedger.Width - 1, btnBrowseCustomer.Height - lblShortCutCtrlLCustLedger.Height - 2);
            };

            this.lblShortCutCtrlLCustLedger.MouseHover += (sender, e) =>
            {
                lblShortCutCtrlLCustLedger.Cursor = Cursors.Hand;
            };

            // The customer badges are wired to MouseUp rather than Click, so the handler receives
            // MouseEventArgs and runs when any mouse button is released over the badge.
            this.lblShortCutCtrlLCustLedger.MouseUp += this.lblShortCutCtrlLCustLedger_Click;

            this.lblShortCutCtrlCCustProfile.MouseHover += (sender, e) =>
            {
                lblShortCutCtrlCCustProfile.Cursor = Cursors.Hand;
            };
            this.lblShortCutCtrlCCustProfile.MouseUp += this.lblShortCutCtrlCCustProfile_Click;


            #endregion
        }

        private void RestuOrderGrid_Load(object sender, EventArgs e)
        {
            // Returns before any runtime setup when hosted by the designer, since everything below
            // reads CLocale, CRuntimeSettings and CClientContext.
            if (this.IsDesignMode())
            {
                return;
            }

            #region Translate based on New GUI

            this.lblFloor.Text = CLocale.GetTextByName("FLOOR", "Floor");
            // Room orders label the second location field as a unit; every other source calls it a
            // table.
            if (this.OrderSourceType == enRestuOrderSourceType.POS_ROOM)
            {
                this.lblTable.Text = CLocale.GetTextByName("UNNIT", "Unit");
            }
            else
            {
                this.lblTable.Text = CLocale.GetTextByName("TABLE", "Table");
            }

            this.lblServiceChargesCaption.Text = CLocale.GetTextByName("SERVICE_CHARGES", "Service Charges");
            // Collapses the fourth row of tblInvoiceGrid to zero height.
            this.tblInvoiceGrid.RowStyles[3].Height = 0;

            // Each toolbar button gets the same translated string as both its text and its
            // tooltip.
            this.btnDeleteItemOrModifier.Text = this.btnDeleteItemOrModifier.ToolTipText = CLocale.GetTextByName("DELETE", "Delete");
            this.btnPreparationInstructions.Text = this.btnPreparationInstructions.ToolTipText = CLocale.GetTextByName("NOTES", "Notes");
            this.btnAdjustItemQuantity.Text = this.btnAdjustItemQuantity.ToolTipText = CLocale.GetTextByName("QUANTITY", "Quantity");
            this.btnAdjustPrice.Text = this.btnAdjustPrice.ToolTipText = CLocale.GetTextByName("PRICE", "Price");
            try
            {
                // A currency_32x32.png in the Images folder beside the application overrides the
                // price button icon; if the file is absent or fails to load, the built-in dollar
                // resource is used instead.
                string imgPath = Path.Combine(CUtility.ApplicationDirectory.FullName, @"Images", "currency_32x32.png");
                if (File.Exists(imgPath))
                {
                    this.btnAdjustPrice.Image = Image.FromFile(imgPath);
                }
                else
                {
                    this.btnAdjustPrice.Image = Properties.Resources.dollar_32x32;
                }
            }
            catch
            {
                this.btnAdjustPrice.Image = Properties.Resources.dollar_32x32;
            }

            // These captions use their current text as the lookup name with no fallback argument;
            // for the customer button that is the padded string set in the constructor.
            this.btnBrowseCustomer.Text = CLocale.GetTextByName(this.btnBrowseCustomer.Text);
            this.lblDiscountCaption.Text = CLocale.GetTextByName(this.lblDiscountCaption.Text);
            this.lblTaxCaption.Text = CLocale.GetTextByName(this.lblTaxCaption.Text);

            // When customer balance display is off, the label is hidden and its row in
            // tblCustomerNameWrapper collapses to zero height so no gap remains.
            if (!CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
            {
                this.lblCustomerBalance.Visible = false;
                this.tblCustomerNameWrapper.RowStyles[1].Height = 0;
            }

            // Customer screen and takeout or delivery orders hide floor and table; table-side and
            // room orders keep them. Takeout relabels the charge field Delivery Charges, the other
            // three sources use Tip, and any other source keeps the designer label.
            if (this.OrderSourceType == enRestuOrderSourceType.POS_CUST_SCREEN)
            {
                this.fldTipOrDeliveryCharges._LabelText = CLocale.GetTextByName("TIP", "Tip");
                lblFloor.Visible = false;
                lblFloorName.Visible = false;
                toolStripSeparator2.Visible = false;
                lblTable.Visible = false;
                lblTableOrRoomName.Visible = false;
            }
            else if (OrderSourceType == enRestuOrderSourceType.POS_TABLE_SIDING || this.OrderSourceType == enRestuOrderSourceType.POS_ROOM)
            {
                this.fldTipOrDeliveryCharges._LabelText = CLocale.GetTextByName("TIP", "Tip");
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.POS_TAKEOUT_DELIVERY)
            {
                this.fldTipOrDeliveryCharges._LabelText = CLocale.GetTextByName("DELIVERY_CHARGES", "Delivery Charges");
                lblFloor.Visible = false;
                lblFloorName.Visible = false;
                toolStripSeparator2.Visible = false;
                lblTable.Visible = false;
                lblTableOrRoomName.Visible = false;
            }
            #endregion

            #region Configure Text field

            // Suggestions come from a custom source that is refreshed lazily from the shared cache
            // each time the field gains focus.
            this.txtItemLookup.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtItemLookup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtItemLookup.GotFocus += (sndr, evt) =>
            {
                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    // The cached collection is read and copied under CAppCache.GlobalSyncLocker,
                    // the same lock other users of that cache take.
                    lock (CAppCache.GlobalSyncLocker)
                    {
                        bool changed = false;
                        AutoCompleteStringCollection txtAutoComplete = this.txtItemLookup.AutoCompleteCustomSource;
                        AutoCompleteStringCollection cacheAutoComplete = CClientContext.Current.LinkedPOS.Cache.ItemAndNonStockItemAndProductLookupAutoCompleteDataSource;
                        // A change is detected by count only: either the field has no source while
                        // the cache is non-empty, or both exist with different sizes. Equal counts
                        // with different entries, or a null cache, leave the field as it is.
                        if (txtAutoComplete == null && cacheAutoComplete?.Count > 0)
                        {
                            changed = true;
                        }
                        else if (txtAutoComplete != null && cacheAutoComplete != null && txtAutoComplete.Count != cacheAutoComplete.Count)
                        {
                            changed = true;
                        }

                        // Entries are copied into a new collection rather than sharing the cache
                        // object; for example, a field holding 120 entries and a cache of 125 gets
                        // a fresh 125-entry copy.
                        if (changed)
                        {
                            int len = cacheAutoComplete.Count;
                            AutoCompleteStringCollection updatedAutoComplete = new AutoCompleteStringCollection();
                            for (int i = 0; i < len; i++)
                            {
                                updatedAutoComplete.Add(cacheAutoComplete[i]);
                            }
                            this.txtItemLookup.AutoCompleteCustomSource = updatedAutoComplete;
                        }
                    }
                }
            };
            #endregion

            // Departments are fetched for the current user's offices; a null or empty result skips
            // both maps, and CReportManagerEx is not called.
            SortedList<int, VMRestuDepartments> availableDepartments = null;
            CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref availableDepartments);

            if (availableDepartments?.Count > 0)
            {
                //build department dictionary
                Dictionary<int, VMRestuDepartments> departmentMap = new Dictionary<int, VMRestuDepartments>();
                foreach (KeyValuePair<int, VMRestuDepartments> department in availableDepartments)
                {
                    // Dictionary.Add throws if two departments share a RestuDepartmentIdPK, which
                    // would end the Load handler at this point.
                    departmentMap.Add(department.Value.RestuDepartmentIdPK, department.Value);
                }

                //build itemDepartment dictionary
                List<VMRestuDepartmentMenu> departmentItems = null;
                CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref departmentItems);
                // Item ids map to their department case-insensitively, so ids that differ only in
                // letter case share one entry.
                Dictionary<string, VMRestuDepartments> restuDepartmentMap = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                if (departmentItems?.Count > 0)
                {
                    foreach (VMRestuDepartmentMenu item in departmentItems)
                    {
                        // An item whose department id is missing from departmentMap is skipped.
                        // A repeated ItemIdFK is not an error: the last entry for that item wins.
                        VMRestuDepartments itemDepartment;
                        if (departmentMap.TryGetValue(item.RestuDepartmentIdFK, out itemDepartment))
                            restuDepartmentMap[item.ItemIdFK] = itemDepartment;
                    }
                }

                // Hands over both maps: departments by id and departments by item id.
                CReportManagerEx.SetRestuDepartmentMap(departmentMap, restuDepartmentMap);
            }
        }

        /// <summary>
        /// Handles Ctrl+T, Ctrl+D, Ctrl+L and Ctrl+C only while the application is active and the
        /// owning form is the foreground window; every key still goes on to the base class
        /// afterwards, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CWin32NativeMethods.ApplicationIsActivated())
            {
                // Every key chord is traced while the application is active.
                Trace.WriteLine(this.Name + " : " + keyData.ToString());

                // The owner handle is looked up lazily because FindForm returns null until the
                // control is placed on a form; until a form is found, the comparison below uses
                // IntPtr.Zero.
                if (m_OwnerFormHandle == IntPtr.Zero)
                {
                    Form ownerForm = this.FindForm();
                    if (ownerForm != null)
                    {
                        if (ownerForm.Handle != IntPtr.Zero)
                        {
                            m_OwnerFormHandle = ownerForm.Handle;
                        }
                    }
                }

                // Comparing against the foreground window keeps the shortcuts from firing while
                // another top-level window has focus.
                if (m_OwnerFormHandle == CWin32NativeMethods.GetForegroundWindow())
                {
                    if (keyData == (Keys.T | Keys.Control))
                    {
                        // Each chord calls the same handler as clicking the matching label or
                        // badge, and passes that control as the sender.
                        this.RestuOrderTaxSelection_Click(this.lblTaxValue, new EventArgs());
                    }
                    else if (keyData == (Keys.D | Keys.Control))
                    {
                        RestuOrderDiscountSelection_Click(this.lblDiscountValue, new EventArgs());
                    }
                    else if (keyData == (Keys.L | Keys.Control))
                    {
                        this.lblShortCutCtrlLCustLedger_Click(this.lblShortCutCtrlLCustLedger, new EventArgs());
                    }
                    else if (keyData == (Keys.C | Keys.Control))
                    {
                        this.lblShortCutCtrlCCustProfile_Click(this.lblShortCutCtrlCCustProfile, new EventArgs());
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Raises OnRestuOrderChanged with the current order only when a handler is attached and
        /// RestuOrder is not null; otherwise nothing happens.
        /// </summary>
        private void FireOnRestuOrderChanged()
        {
            if (this.OnRestuOrderChanged != null && this.RestuOrder != null)
            {
                this.OnRestuOrderChanged(this.RestuOrder);
            }
        }

        /// <summary>
        /// Shows one error message. The LinkedPOS last error message takes priority when it is not
        /// blank; otherwise the text is looked up by the return code's name.
        /// </summary>
        private void HandleError(enReturnCode _ReturnCode)
        {
            if (!string.IsNullOrWhiteSpace(((IElteRio)CClientContext.Current.LinkedPOS).LastErrorMessage))
            {
                Msg.Err(((IElteRio)CClientContext.Current.LinkedPOS).LastErrorMessage, null);
                return;
            }

            switch (_ReturnCode)
            {
                case enReturnCode.RESTU_ORDER_ITEM_COUNT_EXCEEDED:
                case enReturnCode.RESTU_ORDER_MODIFIERS_COUNT_EXCEEDED:
                    {
                        // The fallback text for the locale lookup comes from MsgMap, indexed by
                        // the current language's two-letter ISO code and the return code.
                        Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]), null);
                        break;
                    }
                case enReturnCode.RESTU_ITEM_WITH_MODIFIERS_NOT_ALLOWED:
                case enReturnCode.RESTU_ITEM_WITH_MODIFIERS_GROUPS_NOT_ALLOWED:
                    {
                        Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]), null);
                        break;
                    }
                case enReturnCode.SELLING_PRICE_REQUIRED:
                    {
                        // This code has its own fixed English fallback instead of a MsgMap entry.
                        Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), "Selling Price must be greater than 0."), null);
                        break;
                    }
                default:
                    {
                        Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]), null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Does nothing without an order. Otherwise it opens the discount dialog on that order
        /// modally, disposes the dialog on close and calls CalcaulteTotal only on OK, so Cancel
        /// skips the recalculation.
        /// </summary>
        private void RestuOrderDiscountSelection_Click(object sender, EventArgs e)
        {
            if (this.RestuOrder == null)
            {
                return;
            }
            using (RestuOrderDiscountSelectionDialog dlg = new RestuOrderDiscountSelectionDialog { RestuOrder = this.RestuOrder })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CalcaulteTotal();
                }
            }
        }

        /// <summary>
        /// Same flow as the discount handler, using the tax selection dialog.
        /// </summary>
        private void RestuOrderTaxSelection_Click(object sender, EventArgs e)
        {
            if (this.RestuOrder == null)
            {
                return;
            }
            using (RestuOrderTaxSelectionDialog dlg = new RestuOrderTaxSelectionDialog { RestuOrder = this.RestuOrder })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CalcaulteTotal();
                }
            }
        }
    }
}
