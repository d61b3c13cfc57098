using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class SplitPaymentControl : UserControl
    {
        private const int ROW_INDEX_TAX = 1;
        private const int ROW_INDEX_TIP = 2;
        private const int ROW_INDEX_CHG = 3;
        private const int ROW_INDEX_TOT = 4;
        private const int ROW_INDEX_PMT = 5;

        private const int ROW_HEIGHT_TAX = 20;
        private const int ROW_HEIGHT_TIP = 20;
        private const int ROW_HEIGHT_CHG = 20;
        private const int ROW_HEIGHT_TOT = 26;
        private const int ROW_HEIGHT_PMT = 38;

        private int m_GuestCount = 1;
        private int m_GuestNumer = 1;

        private VMRestuOrder m_RestuOrder;
        private VMAccounts m_Customer;
        private decimal m_DueAmount;
        private VMRestuOrderPaymentSplit m_SplitPayment;
        public VMRestuOrder _RestuOrder { get { return m_RestuOrder; } set { m_RestuOrder = value; } }
        public VMAccounts _Customer { get { return m_Customer; } set { m_Customer = value; } }
        public decimal _DueAmount { get { return m_DueAmount; } set { m_DueAmount = value; } }
        public int _GuestCount { get { return m_GuestCount; } set { m_GuestCount = value; } }
        public int _GuestNumer { get { return m_GuestNumer; } set { m_GuestNumer = value; } }

        private decimal m_SplitSubTotal = 0.0M;
        private decimal m_SplitDiscount = 0.0M;
        private decimal m_SplitTaxableSubTotal = 0.0M;
        private decimal m_SplitTax = 0.0M;
        private decimal m_SplitTip = 0.0M;
        private decimal m_SplitCharges = 0.0M;
        private decimal m_SplitTotal = 0.0M;

        public decimal _SplitSubTotal { get { return m_SplitSubTotal; } }
        public decimal _SplitDiscount { get { return m_SplitDiscount; } }
        public decimal _SplitTaxableSubTotal { get { return m_SplitTaxableSubTotal; } }
        public decimal _SplitTax { get { return m_SplitTax; } }
        public decimal _SplitTip { get { return m_SplitTip; } }
        public decimal _SplitCharges { get { return m_SplitCharges; } }
        public decimal _SplitTotal { get { return m_SplitTotal; } set { m_SplitTotal = value; } }

        public VMRestuOrderPaymentSplit SplitPayment
        {
            get
            {
                return m_SplitPayment;
            }
            set
            {
                m_SplitPayment = value;
                ApplyProperties();
            }
        }

        public event SplitPaymentItemDeleted OnSplitPaymentItemDeleted;
        public event ItemSplitPaymentCompleted OnItemSplitPaymentCompleted;

        private Dictionary<string, SplitPaymentItemControl> m_SplitPaymentItems = new Dictionary<string, SplitPaymentItemControl>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, SplitPaymentItemControl> SplitPaymentItems { get { return m_SplitPaymentItems; } }

        private System.Windows.Forms.Label lblGuestName;
        private System.Windows.Forms.Label lblPaymentMode;

        protected SplitPaymentControl()
        {
            InitializeComponent();

            lblGuestName = new Label
            {
                Text = "Guest",
                Font = new System.Drawing.Font(txtGuestName.Font, txtGuestName.Font.Style),
                Margin = txtGuestName.Margin,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                BorderStyle = BorderStyle.FixedSingle,
            };

            lblPaymentMode = new Label
            {
                Text = CLocale.GetTextByName(enPaymentMode.Cash.ToString(), "Cash"),
                Font = new System.Drawing.Font(txtGuestName.Font, txtGuestName.Font.Style),
                Margin = txtGuestName.Margin,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                BorderStyle = BorderStyle.FixedSingle,
            };

            btnPrint = new ButtonFlat()
            {
                _BorderRadius = 10,
                _ButtonType = enButtonType.Default,
                _DisplayText = "",
                _WrapText = false,
                Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                Location = new System.Drawing.Point(518, 0),
                Margin = new System.Windows.Forms.Padding(1),
                Name = "btnPrint",
                Size = new System.Drawing.Size(80, 34),
                TabIndex = 3,
                Text = "PRINT",
                UseVisualStyleBackColor = true
            };
            btnPrint.Click += new System.EventHandler(btnPrint_Click);
        }

        public SplitPaymentControl(VMRestuOrderPaymentSplit _SplitPayment) : this()
        {
            m_SplitPayment = _SplitPayment;
            m_SplitSubTotal = m_SplitPayment.SplitSubTotal;
            m_SplitDiscount = m_SplitPayment.SplitDiscount;
            m_SplitTaxableSubTotal = m_SplitPayment.SplitTaxableSubTotal;
            m_SplitTax = m_SplitPayment.SplitTax;
            m_SplitTip = m_SplitPayment.SplitTip;
            m_SplitCharges = m_SplitPayment.SplitCharges;
            m_SplitTotal = m_SplitPayment.SplitTotal;
        }

        private SortedList<int, VMAccountingPaymentTypes> m_PaymentTypes = new SortedList<int, VMAccountingPaymentTypes>();
        private void SplittedOrderControl_Load(object sender, EventArgs e)
        {
            SortedList<int, VMAccountingPaymentTypes> paymentTypes = new SortedList<int, VMAccountingPaymentTypes>();
            CClientContext.Current.LinkedPOS.GetPaymentTypes(ref paymentTypes);
            if (paymentTypes?.Count > 0)
            {
                foreach (KeyValuePair<int, VMAccountingPaymentTypes> kv in paymentTypes)
                {
                    if (kv.Value.Disabled == 0)
                    {
                        int displayOrder = kv.Value.DisplayOrder;
                        while (m_PaymentTypes.ContainsKey(displayOrder)) { displayOrder++; }
                        m_PaymentTypes.Add(displayOrder, kv.Value);
                    }
                }
            }

            foreach (KeyValuePair<int, VMAccountingPaymentTypes> kv in m_PaymentTypes)
            {
                VMAccountingPaymentTypes paymentType = kv.Value;
                cboPaymentMode.Items.Add(new CListBoxInt32Item { Text = paymentType.PaymentTypeDisplayName, Value = paymentType.PaymentTypeIdPK });
            }

            int defCashIdx = -1;
            CListBoxInt32Item tCmbInt;

            for (int i = 0; i < cboPaymentMode.Items.Count; i++)
            {
                tCmbInt = cboPaymentMode.Items[i] as CListBoxInt32Item;
                if (tCmbInt != null)
                {
                    if (tCmbInt.Value == (int)enPaymentMode.Cash)
                    {
                        defCashIdx = i;
                    }

                    if (tCmbInt.Value == SplitPayment.PaymentModeIdFK)
                    {
                        cboPaymentMode.SelectedIndex = i;
                    }
                }
            }

            if (cboPaymentMode.SelectedIndex < 0)
            {
                cboPaymentMode.SelectedIndex = defCashIdx;
            }

            if (m_SplitPayment == null)
            {
                m_SplitPayment = new VMRestuOrderPaymentSplit
                {
                    RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                    RestuOrderIdFK = _RestuOrder.RestuOrderIdPK,
                    PaymentSplitType = (int)enSplitPaymentType.ItemSplit,
                    GuestCount = _GuestCount,
                    GuestNumber = _GuestNumer,
                    TotalAmount = _DueAmount
                };
            }

            lblTax.Text = CLocale.GetTextByName(lblTax.Text);
            lblTip.Text = CLocale.GetTextByName(lblTip.Text);
            lblCharges.Text = CLocale.GetTextByName(lblCharges.Text);
            lblOrderTotal.Text = CLocale.GetTextByName(lblOrderTotal.Text);
            ApplyProperties();
        }

        private void SplittedOrderControl_FontChanged(object sender, EventArgs e)
        {
            SplittedOrderControl_SizeChanged(sender, e);
        }

        private void SplittedOrderControl_SizeChanged(object sender, EventArgs e)
        {
            if (_SplitTax > 0)
            {
                tblMain.RowStyles[ROW_INDEX_TAX].Height = ROW_HEIGHT_TAX;
            }
            else
            {
                tblMain.RowStyles[ROW_INDEX_TAX].Height = 0;
            }

            if (_SplitTip > 0)
            {
                tblMain.RowStyles[ROW_INDEX_TIP].Height = ROW_HEIGHT_TIP;
            }
            else
            {
                tblMain.RowStyles[ROW_INDEX_TIP].Height = 0;
            }

            if (_SplitCharges > 0)
            {
                tblMain.RowStyles[ROW_INDEX_CHG].Height = ROW_HEIGHT_CHG;
            }
            else
            {
                tblMain.RowStyles[ROW_INDEX_CHG].Height = 0;
            }

            tblMain.RowStyles[ROW_INDEX_TOT].Height = ROW_HEIGHT_TOT;
            tblMain.RowStyles[ROW_INDEX_PMT].Height = ROW_HEIGHT_PMT;
        }

        public void AddSoldItem(RestuSaleOrderItemsGroup menuItemGroup, VMRestuOrderPaymentSplitItems _SplittedItem)
        {
            if (!m_SplitPaymentItems.ContainsKey(_SplittedItem.RestuOrderItemIdFK))
            {
                SplitPaymentItemControl control = new SplitPaymentItemControl
                {
                    SplittedItem = _SplittedItem,
                    SoldItemGroup = menuItemGroup,
                };
                pnlWrapper.Controls.Add(control);
                control.Dock = DockStyle.Top;
                pnlWrapper.Controls.SetChildIndex(control, 0);
                control.OnSplitPaymentItemDeleted += ItemDeleted_Handler;

                m_SplitPaymentItems[_SplittedItem.RestuOrderItemIdFK] = control;
                Spacer spacer;
                pnlWrapper.Controls.Add(spacer = control.SpacerLinked = new Spacer() { Height = 2, FixedHeight = 2 });
                spacer.Dock = DockStyle.Top;
                pnlWrapper.Controls.SetChildIndex(spacer, 0);
            }
            else
            {
                m_SplitPaymentItems[_SplittedItem.RestuOrderItemIdFK].UpdateSplitPaymentItem(_SplittedItem);
            }

            if (SplitPayment.PaymentModeIdFK <= 0)
            {
                CalculateOrderTotal();
            }

            ApplyProperties();
        }

        private void ItemDeleted_Handler(SplitPaymentItemControl _SplittedOrderItem)
        {
            if (_SplittedOrderItem.SoldItemGroup == null) { return; }
            if (_SplittedOrderItem.SoldItemGroup.MainItemRow == null) { return; }
            VMRestuOrderPaymentSplitItems splitItem = _SplittedOrderItem.SplittedItem;

            if (m_SplitPaymentItems.ContainsKey(splitItem.RestuOrderItemIdFK))
            {
                m_SplitPaymentItems.Remove(splitItem.RestuOrderItemIdFK);
                _SplitTotal -= splitItem.SplitQuantityTotal;
                if (splitItem.ItemModifiers?.Count > 0)
                {
                    foreach (VMRestuOrderPaymentSplitItems im in splitItem.ItemModifiers)
                    {
                        if (im.SplitQuantityTotal > 0)
                        {
                            _SplitTotal -= im.SplitQuantityTotal;
                        }
                    }
                }
            }

            CalculateOrderTotal();
            ApplyProperties();

            if (OnSplitPaymentItemDeleted != null)
            {
                OnSplitPaymentItemDeleted.Invoke(_SplittedOrderItem);
            }
        }

        private void CalculateOrderTotal()
        {
            m_SplitTotal = 0.0M;
            VMRestuOrderPaymentSplitItems splitItem = null;

            foreach (string key in m_SplitPaymentItems.Keys)
            {
                splitItem = m_SplitPaymentItems[key].SplittedItem;
                m_SplitTotal += splitItem.SplitQuantityTotal;

                if (splitItem.ItemModifiers?.Count > 0)
                {
                    foreach (VMRestuOrderPaymentSplitItems im in splitItem.ItemModifiers)
                    {
                        if (im.SplitQuantityTotal > 0)
                        {
                            m_SplitTotal += im.SplitQuantityTotal;
                        }
                    }
                }
            }

            if (m_RestuOrder.ItemsTotal > 0)
            {
                decimal proportion = m_SplitTotal / m_RestuOrder.ItemsTotal;
                m_SplitSubTotal = m_RestuOrder.GrandSubTotal * proportion;
                m_SplitDiscount = m_RestuOrder.GrandDiscountAmount * proportion;
                m_SplitTaxableSubTotal = m_RestuOrder.GrandTaxableSubTotal * proportion;
                m_SplitTax = m_RestuOrder.GrandTaxAmount * proportion;
                m_SplitTip = m_RestuOrder.Tip * proportion;
                m_SplitCharges = m_RestuOrder.DeliveryCharges * proportion;
                m_SplitTotal = m_RestuOrder.GrandTotal * proportion;
            }

            m_SplitPayment.SplitSubTotal = m_SplitSubTotal;
            m_SplitPayment.SplitDiscount = m_SplitDiscount;
            m_SplitPayment.SplitTaxableSubTotal = m_SplitTaxableSubTotal;
            m_SplitPayment.SplitTax = m_SplitTax;
            m_SplitPayment.SplitTip = m_SplitTip;
            m_SplitPayment.SplitCharges = m_SplitCharges;
            m_SplitPayment.SplitTotal = m_SplitTotal;

            ApplyProperties();
        }

        #region Splitted Order Payment

        public void ApplyProperties()
        {
            if (SplitPayment == null) { return; }

            if (tblMain != null)
            {
                if (tblMain.RowStyles.Count > ROW_INDEX_TAX)
                {
                    if (_SplitTax > 0)
                    {
                        tblMain.RowStyles[ROW_INDEX_TAX].Height = ROW_HEIGHT_TAX;
                    }
                    else
                    {
                        tblMain.RowStyles[ROW_INDEX_TAX].Height = 0;
                    }
                }

                if (tblMain.RowStyles.Count > ROW_INDEX_TIP)
                {
                    if (_SplitTip > 0)
                    {
                        tblMain.RowStyles[ROW_INDEX_TIP].Height = ROW_HEIGHT_TIP;
                    }
                    else
                    {
                        tblMain.RowStyles[ROW_INDEX_TIP].Height = 0;
                    }
                }

                if (tblMain.RowStyles.Count > ROW_INDEX_CHG)
                {
                    if (_SplitCharges > 0)
                    {
                        tblMain.RowStyles[ROW_INDEX_CHG].Height = ROW_HEIGHT_CHG;
                    }
                    else
                    {
                        tblMain.RowStyles[ROW_INDEX_CHG].Height = 0;
                    }
                }

                if (tblMain.RowStyles.Count > ROW_INDEX_TOT)
                {
                    tblMain.RowStyles[ROW_INDEX_TOT].Height = ROW_HEIGHT_TOT;
                }

                if (tblMain.RowStyles.Count > ROW_INDEX_PMT)
                {
                    tblMain.RowStyles[ROW_INDEX_PMT].Height = ROW_HEIGHT_PMT;
                }
            }

            if (txtGuestName != null)
            {
                txtGuestName.Text = SplitPayment.GuestName;
            }

            if (lblGuestName != null)
            {
                lblGuestName.Text = SplitPayment.GuestName;
            }

            if (SplitPayment.PaymentModeIdFK == (int)enPaymentMode.Card)
            {
                cboPaymentMode.SelectedIndex = cboPaymentMode.FindStringExact(CLocale.GetTextByName(enPaymentMode.Card.ToString()));
                lblPaymentMode.Text = CLocale.GetTextByName(enPaymentMode.Card.ToString());
            }
            else if (SplitPayment.PaymentModeIdFK == (int)enPaymentMode.Bank)
            {
                cboPaymentMode.SelectedIndex = cboPaymentMode.FindStringExact(CLocale.GetTextByName(enPaymentMode.Bank.ToString()));
                lblPaymentMode.Text = CLocale.GetTextByName(enPaymentMode.Bank.ToString());
            }
            else if (SplitPayment.PaymentModeIdFK == (int)enPaymentMode.Voucher)
            {
                cboPaymentMode.SelectedIndex = cboPaymentMode.FindStringExact(CLocale.GetTextByName(enPaymentMode.Voucher.ToString()));
                lblPaymentMode.Text = CLocale.GetTextByName(enPaymentMode.Voucher.ToString());
            }
            else
            {
                cboPaymentMode.SelectedIndex = cboPaymentMode.FindStringExact(CLocale.GetTextByName(enPaymentMode.Cash.ToString()));
                lblPaymentMode.Text = CLocale.GetTextByName(enPaymentMode.Cash.ToString());
            }

            if (lblTaxAmount != null)
            {
                lblTaxAmount.Text = CFormatHelper.FormatNumber(_SplitTax, CLocale.DigitsAfterDecimalInAmount);
            }

            if (lblTipAmount != null)
            {
                lblTipAmount.Text = CFormatHelper.FormatNumber(_SplitTip, CLocale.DigitsAfterDecimalInAmount);
            }

            if (lblChargesAmount != null)
            {
                lblChargesAmount.Text = CFormatHelper.FormatNumber(_SplitCharges, CLocale.DigitsAfterDecimalInAmount);
            }

            if (valOrderTotal != null)
            {
                valOrderTotal.Text = CFormatHelper.FormatNumber(_SplitTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            if (IsPaid)
            {
                SetAsPaid();
            }
            else
            {
                btnPay.Enabled = _SplitTotal > 0;
            }
        }

        public void ResetPayment()
        {
            if (DeleteSplittedOrderInternal())
            {
                if (SplitPayment.PaymentModeIdFK == (int)enPaymentMode.None)
                {
                    tblSplittedOrderPayment.Controls.Remove(lblGuestName);
                    txtGuestName.Text = lblGuestName.Text;
                    tblSplittedOrderPayment.Controls.Add(txtGuestName, 0, 0);
                    txtGuestName.Dock = DockStyle.Fill;

                    tblSplittedOrderPayment.Controls.Remove(lblPaymentMode);
                    cboPaymentMode.SelectedIndex = cboPaymentMode.FindStringExact(CLocale.GetTextByName(enPaymentMode.Cash.ToString()));
                    tblSplittedOrderPayment.Controls.Add(cboPaymentMode, 1, 0);
                    lblPaymentMode.Dock = DockStyle.Fill;

                    tblSplittedOrderPayment.Controls.Remove(btnPrint);
                    tblSplittedOrderPayment.Controls.Add(btnPay, 2, 0);
                    btnPay.Dock = DockStyle.Fill;
                }

                foreach (string key in m_SplitPaymentItems.Keys)
                {
                    m_SplitPaymentItems[key].DeleteButton.Enabled = true;
                }
            }
        }

        public bool IsPaid
        {
            get
            {
                return m_SplitPayment?.PaymentModeIdFK > 0;
            }
        }

        private void SetAsPaid()
        {
            tblSplittedOrderPayment.Controls.Remove(txtGuestName);
            lblGuestName.Text = txtGuestName.Text;
            tblSplittedOrderPayment.Controls.Add(lblGuestName, 0, 0);
            lblGuestName.Dock = DockStyle.Fill;

            tblSplittedOrderPayment.Controls.Remove(cboPaymentMode);
            lblPaymentMode.Text = CLocale.GetTextByName(((enPaymentMode)SplitPayment.PaymentModeIdFK).ToString());
            tblSplittedOrderPayment.Controls.Add(lblPaymentMode, 1, 0);
            lblPaymentMode.Dock = DockStyle.Fill;

            tblSplittedOrderPayment.Controls.Remove(btnPay);
            tblSplittedOrderPayment.Controls.Add(btnPrint, 2, 0);
            btnPrint.Dock = DockStyle.Fill;

            foreach (string key in m_SplitPaymentItems.Keys)
            {
                m_SplitPaymentItems[key].DeleteButton.Enabled = false;
            }
        }

        public void ClearSplittedOrder()
        {
            if (DeleteSplittedOrderInternal())
            {
                pnlWrapper.Controls.Clear();
                m_SplitPaymentItems.Clear();
                CalculateOrderTotal();
                ResetPayment();
            }
        }

        public void DeleteSplittedOrder()
        {
            if (DeleteSplittedOrderInternal())
            {
                if (OnSplitPaymentItemDeleted != null)
                {
                    foreach (string key in m_SplitPaymentItems.Keys)
                    {
                        OnSplitPaymentItemDeleted.Invoke(m_SplitPaymentItems[key]);
                    }
                }

                m_SplitPaymentItems.Clear();
            }
        }

        private bool DeleteSplittedOrderInternal()
        {
            SplitPayment.Action = enAction.Delete;
            enReturnCode retVal = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrderPaymentSplit(SplitPayment.RestuOrderIdFK, SplitPayment);
            SplitPayment.Action = enAction.None;
            SplitPayment.PaymentModeIdFK = (int)enPaymentMode.None;
            SplitPayment.CompletedBy = 0;
            SplitPayment.CompletedByName = null;
            SplitPayment.CompletedDateTime = null;
            return retVal == enReturnCode.Success;
        }

        private ButtonFlat btnPrint;
        private void btnPrint_Click(object sender, EventArgs e)
        {
            VMRestuOrder printOrder = new VMRestuOrder().InjectFrom<VMRestuOrder>(_RestuOrder);
            printOrder.PaymentInfoList = new List<VMPaymentInfo>();
            printOrder.SoldItems = new List<VMRestuOrderItemSold>();
            printOrder.PaymentInfoList.Add(new VMPaymentInfo
            {
                PaidToOrReceiptFromId = _Customer != null ? _Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                PaidToOrReceiptFromName = _Customer != null ? _Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                DueAmount = m_SplitPayment.SplitTotal,
                PaymentMode = m_SplitPayment.PaymentModeIdFK,
                SettledAmount = m_SplitPayment.SplitTotal,
                ReceivedAmount = m_SplitPayment.SplitTotal,
                CardOrBankOrVoucherName = "",
                InstrumentNumber = "",
                InstrumentIssueDate = CDT.GetCurrentDateTime(),
                InstrumentAmount = 0.0M,
                ApprovalNumber = "",
                ApprovalDateTime = CDT.GetCurrentDateTime(),
                UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
            });

            printOrder.PaymentModeName = CLocale.GetTextByName(((enPaymentMode)m_SplitPayment.PaymentModeIdFK).ToString());

            printOrder.AccountName = _Customer != null ? _Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
            printOrder.GrandSubTotal = m_SplitPayment.SplitSubTotal;
            printOrder.GrandDiscountAmount = m_SplitPayment.SplitDiscount;
            printOrder.GrandTaxableSubTotal = m_SplitPayment.SplitTaxableSubTotal;
            printOrder.GrandTaxAmount = m_SplitPayment.SplitTax;
            printOrder.Tip = m_SplitPayment.SplitTip;
            printOrder.DeliveryCharges = m_SplitPayment.SplitCharges;
            printOrder.GrandTotal = m_SplitPayment.SplitTotal;

            VMRestuOrderItemSold itmSold = null;
            VMRestuOrderItemSold itmSoldClone = null;
            VMRestuOrderItemModifierSold itmModSoldClone = null;
            VMRestuOrderPaymentSplitItems splitItem = null;
            VMRestuOrderPaymentSplitItems splitModItem = null;

            foreach (string key in m_SplitPaymentItems.Keys)
            {
                splitItem = m_SplitPaymentItems[key].SplittedItem;
                itmSold = m_RestuOrder.SoldItems.FirstOrDefault(soldItm => string.Compare(soldItm.RestuOrderItemIdPK, splitItem.RestuOrderItemIdFK, true) == 0);

                if (itmSold != null)
                {
                    itmSoldClone = new VMRestuOrderItemSold().InjectFrom<VMRestuOrderItemSold>(itmSold);
                    itmSoldClone.Item = new VMItem().InjectFrom<VMItem>(itmSold.Item);
                    itmSoldClone.ItemModifiers = new List<VMRestuOrderItemModifierSold>();

                    itmSoldClone.QuantitySold = splitItem.QuantitySplit;
                    itmSoldClone.ItemSubTotal = splitItem.SplitQuantitySubTotal;
                    itmSoldClone.ItemTotalDiscount = splitItem.SplitQuantityDiscount;
                    itmSoldClone.ItemTaxableSubTotal = splitItem.SplitQuantityTaxableSubTot;
                    itmSoldClone.ItemTotalTax = splitItem.SplitQuantityTax;
                    itmSoldClone.ItemTotal = splitItem.SplitQuantityTotal;

                    printOrder.SoldItems.Add(itmSoldClone);

                    if (itmSold.ItemModifiers?.Count > 0)
                    {
                        foreach (VMRestuOrderItemModifierSold itmMod in itmSold.ItemModifiers)
                        {
                            splitModItem = splitItem.ItemModifiers?.FirstOrDefault(im => string.Compare(im.RestuOrderItemModifierIdFK, itmMod.RestuOrderItemModifierIdPK, true) == 0);
                            if (splitModItem != null)
                            {
                                itmModSoldClone = new VMRestuOrderItemModifierSold().InjectFrom<VMRestuOrderItemModifierSold>(itmMod);
                                itmModSoldClone.Item = new VMItem().InjectFrom<VMItem>(itmMod.Item);

                                itmModSoldClone.QuantitySold = splitModItem.QuantitySplit;
                                itmModSoldClone.ItemSubTotal = splitModItem.SplitQuantitySubTotal;
                                itmModSoldClone.ItemTotalDiscount = splitModItem.SplitQuantityDiscount;
                                itmModSoldClone.ItemTaxableSubTotal = splitModItem.SplitQuantityTaxableSubTot;
                                itmModSoldClone.ItemTotalTax = splitModItem.SplitQuantityTax;
                                itmModSoldClone.ItemTotal = splitModItem.SplitQuantityTotal;

                                itmSoldClone.ItemModifiers.Add(itmModSoldClone);
                            }
                        }
                    }
                }
            }

            CReportManagerEx.PrintRestuOrderReceipt(printOrder, "", this.FindForm(), false, printOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.E_Commerce);
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (_SplitTotal <= 0) { return; }
            int paymentMode = ((CListBoxInt32Item)cboPaymentMode.SelectedItem).Value;
            SplitPayment.SplitTotal = _SplitTotal;
            decimal settledAmount = SplitPayment.SplitTotal;
            decimal receivedAmount = SplitPayment.SplitTotal;

            if (paymentMode == (int)enPaymentMode.Cash)
            {
                using (PaymentReceiptNumPadDialog dlgPaymentReceiptNumPad = new PaymentReceiptNumPadDialog())
                {
                    dlgPaymentReceiptNumPad.PaymentInfo.DueAmount = Math.Round(SplitPayment.SplitTotal, CLocale.DigitsAfterDecimalInAmount);
                    dlgPaymentReceiptNumPad._DueAmountMandatory = true;
                    if (dlgPaymentReceiptNumPad.ShowDialog(this.FindForm()) != DialogResult.OK)
                    {
                        return;
                    }

                    settledAmount = dlgPaymentReceiptNumPad.PaymentInfo.SettledAmount;
                    receivedAmount = dlgPaymentReceiptNumPad.PaymentInfo.ReceivedAmount;
                }
            }

            SplitPayment.GuestCount = _GuestCount;
            SplitPayment.GuestNumber = _GuestNumer;
            SplitPayment.GuestName = txtGuestName.Text;
            SplitPayment.PaymentModeIdFK = paymentMode;
            SplitPayment.PaymentSplitType = (int)enSplitPaymentType.ItemSplit;
            SplitPayment.SplitTotal = settledAmount;
            SplitPayment.TotalAmount = _DueAmount;
            SplitPayment.ChangeReturnedAsCash = receivedAmount - SplitPayment.SplitTotal;
            SplitPayment.CompletedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            SplitPayment.CompletedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            SplitPayment.CompletedDateTime = CUtility.GetCurrentDateTime();
            SplitPayment.OrderPaymentSplitItems.Clear();

            VMRestuOrderPaymentSplitItems paymentSplitItem = null;
            foreach (string key in m_SplitPaymentItems.Keys)
            {
                paymentSplitItem = m_SplitPaymentItems[key].SplittedItem;
                paymentSplitItem.RestuOrderPaymentSplitIdFK = SplitPayment.RestuOrderPaymentSplitIdPK;
                paymentSplitItem.RestuOrderIdFK = SplitPayment.RestuOrderIdFK;
                SplitPayment.OrderPaymentSplitItems.Add(paymentSplitItem);
                if (paymentSplitItem.ItemModifiers?.Count > 0)
                {
                    foreach (VMRestuOrderPaymentSplitItems imsi in paymentSplitItem.ItemModifiers)
                    {
                        imsi.RestuOrderPaymentSplitIdFK = SplitPayment.RestuOrderPaymentSplitIdPK;
                        imsi.RestuOrderIdFK = SplitPayment.RestuOrderIdFK;
                        SplitPayment.OrderPaymentSplitItems.Add(imsi);
                    }
                }
            }

            enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrderPaymentSplit(SplitPayment.RestuOrderIdFK, SplitPayment);
            if (retCode == enReturnCode.Success)
            {
                SetAsPaid();

                if (OnItemSplitPaymentCompleted != null)
                {
                    OnItemSplitPaymentCompleted.Invoke(this);
                }
            }
            else
            {
                Msg.Err(CLocale.GetTextByName(retCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode]));
                SplitPayment.PaymentModeIdFK = (int)enPaymentMode.None;
                SplitPayment.CompletedBy = 0;
                SplitPayment.CompletedByName = null;
                SplitPayment.CompletedDateTime = null;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlWrapper = new ElteRio.Windows.PanelEx();
            this.tblOrderTotal = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrderTotal = new System.Windows.Forms.Label();
            this.valOrderTotal = new System.Windows.Forms.Label();
            this.tblSplittedOrderPayment = new System.Windows.Forms.TableLayoutPanel();
            this.txtGuestName = new ElteRio.Windows.TextBoxEx();
            this.cboPaymentMode = new ElteRio.Windows.ComboBoxEx();
            this.btnPay = new ElteRio.Windows.ButtonFlat();
            this.pnlTaxWrapper = new System.Windows.Forms.Panel();
            this.tblTaxWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.pnlTipWrapper = new System.Windows.Forms.Panel();
            this.tbleTipWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblTipAmount = new System.Windows.Forms.Label();
            this.pnlChargesWrapper = new System.Windows.Forms.Panel();
            this.tbleChargesWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.lblCharges = new System.Windows.Forms.Label();
            this.lblChargesAmount = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.tblOrderTotal.SuspendLayout();
            this.tblSplittedOrderPayment.SuspendLayout();
            this.pnlTaxWrapper.SuspendLayout();
            this.tblTaxWrapper.SuspendLayout();
            this.pnlTipWrapper.SuspendLayout();
            this.tbleTipWrapper.SuspendLayout();
            this.pnlChargesWrapper.SuspendLayout();
            this.tbleChargesWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlWrapper, 0, 0);
            this.tblMain.Controls.Add(this.tblOrderTotal, 0, 4);
            this.tblMain.Controls.Add(this.tblSplittedOrderPayment, 0, 5);
            this.tblMain.Controls.Add(this.pnlTaxWrapper, 0, 1);
            this.tblMain.Controls.Add(this.pnlTipWrapper, 0, 2);
            this.tblMain.Controls.Add(this.pnlChargesWrapper, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 6;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblMain.Size = new System.Drawing.Size(316, 262);
            this.tblMain.TabIndex = 0;
            // 
            // pnlWrapper
            // 
            this.pnlWrapper.AutoScroll = true;
            this.pnlWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapper.Location = new System.Drawing.Point(1, 1);
            this.pnlWrapper.Margin = new System.Windows.Forms.Padding(1);
            this.pnlWrapper.Name = "pnlWrapper";
            this.pnlWrapper.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWrapper.Size = new System.Drawing.Size(314, 136);
            this.pnlWrapper.TabIndex = 3;
            // 
            // tblOrderTotal
            // 
            this.tblOrderTotal.ColumnCount = 2;
            this.tblOrderTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOrderTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblOrderTotal.Controls.Add(this.lblOrderTotal, 0, 0);
            this.tblOrderTotal.Controls.Add(this.valOrderTotal, 1, 0);
            this.tblOrderTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOrderTotal.Location = new System.Drawing.Point(0, 198);
            this.tblOrderTotal.Margin = new System.Windows.Forms.Padding(0);
            this.tblOrderTotal.Name = "tblOrderTotal";
            this.tblOrderTotal.RowCount = 1;
            this.tblOrderTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOrderTotal.Size = new System.Drawing.Size(316, 26);
            this.tblOrderTotal.TabIndex = 4;
            // 
            // lblOrderTotal
            // 
            this.lblOrderTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOrderTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderTotal.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderTotal.Location = new System.Drawing.Point(1, 0);
            this.lblOrderTotal.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblOrderTotal.Name = "lblOrderTotal";
            this.lblOrderTotal.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblOrderTotal.Size = new System.Drawing.Size(190, 26);
            this.lblOrderTotal.TabIndex = 1;
            this.lblOrderTotal.Text = "TOTAL";
            this.lblOrderTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // valOrderTotal
            // 
            this.valOrderTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.valOrderTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valOrderTotal.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valOrderTotal.Location = new System.Drawing.Point(191, 0);
            this.valOrderTotal.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.valOrderTotal.Name = "valOrderTotal";
            this.valOrderTotal.Size = new System.Drawing.Size(124, 26);
            this.valOrderTotal.TabIndex = 0;
            this.valOrderTotal.Text = "0.00";
            this.valOrderTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblSplittedOrderPayment
            // 
            this.tblSplittedOrderPayment.ColumnCount = 3;
            this.tblSplittedOrderPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSplittedOrderPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblSplittedOrderPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblSplittedOrderPayment.Controls.Add(this.txtGuestName, 0, 0);
            this.tblSplittedOrderPayment.Controls.Add(this.cboPaymentMode, 1, 0);
            this.tblSplittedOrderPayment.Controls.Add(this.btnPay, 2, 0);
            this.tblSplittedOrderPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSplittedOrderPayment.Location = new System.Drawing.Point(0, 224);
            this.tblSplittedOrderPayment.Margin = new System.Windows.Forms.Padding(0);
            this.tblSplittedOrderPayment.Name = "tblSplittedOrderPayment";
            this.tblSplittedOrderPayment.RowCount = 1;
            this.tblSplittedOrderPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSplittedOrderPayment.Size = new System.Drawing.Size(316, 38);
            this.tblSplittedOrderPayment.TabIndex = 5;
            // 
            // txtGuestName
            // 
            this.txtGuestName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGuestName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGuestName.Location = new System.Drawing.Point(3, 3);
            this.txtGuestName.Name = "txtGuestName";
            this.txtGuestName.Size = new System.Drawing.Size(130, 31);
            this.txtGuestName.TabIndex = 6;
            // 
            // cboPaymentMode
            // 
            this.cboPaymentMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPaymentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaymentMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPaymentMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPaymentMode.FormattingEnabled = true;
            this.cboPaymentMode.Location = new System.Drawing.Point(139, 3);
            this.cboPaymentMode.Name = "cboPaymentMode";
            this.cboPaymentMode.Size = new System.Drawing.Size(104, 32);
            this.cboPaymentMode.TabIndex = 5;
            // 
            // btnPay
            // 
            this.btnPay._BorderRadius = 10;
            this.btnPay._ButtonType = ElteRio.Windows.enButtonType.Default;
            this.btnPay._DisplayText = "";
            this.btnPay._WrapText = false;
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPay.Location = new System.Drawing.Point(248, 2);
            this.btnPay.Margin = new System.Windows.Forms.Padding(2);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(66, 34);
            this.btnPay.TabIndex = 4;
            this.btnPay.Text = "PAY";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // pnlTaxWrapper
            // 
            this.pnlTaxWrapper.Controls.Add(this.tblTaxWrapper);
            this.pnlTaxWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTaxWrapper.Location = new System.Drawing.Point(0, 138);
            this.pnlTaxWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTaxWrapper.Name = "pnlTaxWrapper";
            this.pnlTaxWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTaxWrapper.Size = new System.Drawing.Size(316, 20);
            this.pnlTaxWrapper.TabIndex = 6;
            // 
            // tblTaxWrapper
            // 
            this.tblTaxWrapper.ColumnCount = 2;
            this.tblTaxWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblTaxWrapper.Controls.Add(this.lblTax, 0, 0);
            this.tblTaxWrapper.Controls.Add(this.lblTaxAmount, 1, 0);
            this.tblTaxWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTaxWrapper.Location = new System.Drawing.Point(1, 1);
            this.tblTaxWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblTaxWrapper.Name = "tblTaxWrapper";
            this.tblTaxWrapper.RowCount = 1;
            this.tblTaxWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTaxWrapper.Size = new System.Drawing.Size(314, 18);
            this.tblTaxWrapper.TabIndex = 5;
            // 
            // lblTax
            // 
            this.lblTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(1, 0);
            this.lblTax.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblTax.Name = "lblTax";
            this.lblTax.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblTax.Size = new System.Drawing.Size(188, 18);
            this.lblTax.TabIndex = 1;
            this.lblTax.Text = "TAX";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTaxAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(189, 0);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(124, 18);
            this.lblTaxAmount.TabIndex = 0;
            this.lblTaxAmount.Text = "0.00";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTipWrapper
            // 
            this.pnlTipWrapper.Controls.Add(this.tbleTipWrapper);
            this.pnlTipWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTipWrapper.Location = new System.Drawing.Point(0, 158);
            this.pnlTipWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTipWrapper.Name = "pnlTipWrapper";
            this.pnlTipWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTipWrapper.Size = new System.Drawing.Size(316, 20);
            this.pnlTipWrapper.TabIndex = 7;
            // 
            // tbleTipWrapper
            // 
            this.tbleTipWrapper.ColumnCount = 2;
            this.tbleTipWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbleTipWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbleTipWrapper.Controls.Add(this.lblTip, 0, 0);
            this.tbleTipWrapper.Controls.Add(this.lblTipAmount, 1, 0);
            this.tbleTipWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbleTipWrapper.Location = new System.Drawing.Point(1, 1);
            this.tbleTipWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tbleTipWrapper.Name = "tbleTipWrapper";
            this.tbleTipWrapper.RowCount = 1;
            this.tbleTipWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbleTipWrapper.Size = new System.Drawing.Size(314, 18);
            this.tbleTipWrapper.TabIndex = 6;
            // 
            // lblTip
            // 
            this.lblTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.Location = new System.Drawing.Point(1, 0);
            this.lblTip.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblTip.Size = new System.Drawing.Size(188, 18);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "TIP";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTipAmount
            // 
            this.lblTipAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTipAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipAmount.Location = new System.Drawing.Point(189, 0);
            this.lblTipAmount.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lblTipAmount.Name = "lblTipAmount";
            this.lblTipAmount.Size = new System.Drawing.Size(124, 18);
            this.lblTipAmount.TabIndex = 0;
            this.lblTipAmount.Text = "0.00";
            this.lblTipAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlChargesWrapper
            // 
            this.pnlChargesWrapper.Controls.Add(this.tbleChargesWrapper);
            this.pnlChargesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargesWrapper.Location = new System.Drawing.Point(0, 178);
            this.pnlChargesWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChargesWrapper.Name = "pnlChargesWrapper";
            this.pnlChargesWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlChargesWrapper.Size = new System.Drawing.Size(316, 20);
            this.pnlChargesWrapper.TabIndex = 8;
            // 
            // tbleChargesWrapper
            // 
            this.tbleChargesWrapper.ColumnCount = 2;
            this.tbleChargesWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbleChargesWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbleChargesWrapper.Controls.Add(this.lblCharges, 0, 0);
            this.tbleChargesWrapper.Controls.Add(this.lblChargesAmount, 1, 0);
            this.tbleChargesWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbleChargesWrapper.Location = new System.Drawing.Point(1, 1);
            this.tbleChargesWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tbleChargesWrapper.Name = "tbleChargesWrapper";
            this.tbleChargesWrapper.RowCount = 1;
            this.tbleChargesWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbleChargesWrapper.Size = new System.Drawing.Size(314, 18);
            this.tbleChargesWrapper.TabIndex = 7;
            // 
            // lblCharges
            // 
            this.lblCharges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharges.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharges.Location = new System.Drawing.Point(1, 0);
            this.lblCharges.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblCharges.Size = new System.Drawing.Size(188, 18);
            this.lblCharges.TabIndex = 1;
            this.lblCharges.Text = "DELIVERY_CHARGES";
            this.lblCharges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChargesAmount
            // 
            this.lblChargesAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChargesAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChargesAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChargesAmount.Location = new System.Drawing.Point(189, 0);
            this.lblChargesAmount.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lblChargesAmount.Name = "lblChargesAmount";
            this.lblChargesAmount.Size = new System.Drawing.Size(124, 18);
            this.lblChargesAmount.TabIndex = 0;
            this.lblChargesAmount.Text = "0.00";
            this.lblChargesAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SplitPaymentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SplitPaymentControl";
            this.Size = new System.Drawing.Size(316, 262);
            this.Load += new System.EventHandler(this.SplittedOrderControl_Load);
            this.FontChanged += new System.EventHandler(this.SplittedOrderControl_FontChanged);
            this.SizeChanged += new System.EventHandler(this.SplittedOrderControl_SizeChanged);
            this.tblMain.ResumeLayout(false);
            this.tblOrderTotal.ResumeLayout(false);
            this.tblSplittedOrderPayment.ResumeLayout(false);
            this.tblSplittedOrderPayment.PerformLayout();
            this.pnlTaxWrapper.ResumeLayout(false);
            this.tblTaxWrapper.ResumeLayout(false);
            this.pnlTipWrapper.ResumeLayout(false);
            this.tbleTipWrapper.ResumeLayout(false);
            this.pnlChargesWrapper.ResumeLayout(false);
            this.tbleChargesWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblOrderTotal;
        private System.Windows.Forms.Label valOrderTotal;
        private PanelEx pnlWrapper;
        private System.Windows.Forms.TableLayoutPanel tblOrderTotal;
        private System.Windows.Forms.TableLayoutPanel tblSplittedOrderPayment;
        private ButtonFlat btnPay;
        private ComboBoxEx cboPaymentMode;
        private TextBoxEx txtGuestName;
        private System.Windows.Forms.Panel pnlTaxWrapper;
        private System.Windows.Forms.TableLayoutPanel tblTaxWrapper;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Panel pnlTipWrapper;
        private System.Windows.Forms.TableLayoutPanel tbleTipWrapper;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblTipAmount;
        private System.Windows.Forms.Panel pnlChargesWrapper;
        private System.Windows.Forms.TableLayoutPanel tbleChargesWrapper;
        private System.Windows.Forms.Label lblCharges;
        private System.Windows.Forms.Label lblChargesAmount;
    }
}
