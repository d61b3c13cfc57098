/*
 * Shows a modal, tabbed accounting-options form. On Load it reads runtime settings, the currency
 * list, note/coin denominations, payment types and foreign currencies through
 * CClientContext.Current.LinkedPOS, and on Save it writes them back. The General tab's checkboxes
 * and base currency are saved whenever a base currency is selected, both as VMSettings records and
 * into CRuntimeSettings. The other three tabs are saved only if the user opened them, as recorded
 * by the visited flags that ctrlTab_SelectedIndexChanged sets. Denominations and foreign
 * currencies live as DataGridView rows whose Tag carries the data, while payment types are
 * controls built at run time in tblPaymentTypeButtons, each tagged with its
 * VMAccountingPaymentTypes. The foreign-currency tab is detached at load and reattached only while
 * its checkbox is checked; enabling that option or lay-by sales when the runtime setting is off
 * first requires accepting a disclaimer dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
	/// <summary>
	/// Dialog form built on ThemedForm. Callers show it modally and read DialogResult, which
	/// btnSave_Click sets to OK only after every save step has passed and btnCancel_Click sets to
	/// Cancel.
	/// </summary>
	public class AccountingOptionsDialog
	: ThemedForm
	{
		/// <summary>
		/// DebuggerBrowsable(Never) hides these backing fields from the debugger's variable
		/// windows, so the public properties are what appear there instead.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
    	private string m_Title = "";
		
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
		private decimal m_Amount = 0.0M;
		
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
		private string m_Comments = "";
		
		/// <summary>
		/// The list instance is created once here and never replaced. Because SelectedOffices
		/// exposes only a getter, callers change its contents rather than swapping the list.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
		private List<int> m_SelectedOffices = new List<int>();

		/// <summary>
		/// Plain pass-through properties over the backing fields above, with no validation or
		/// change notification.
		/// </summary>
		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}

		public decimal Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}
		
		/// <summary>
		/// Getter only: callers receive the same List&lt;int&gt; instance every time and can add or
		/// remove entries in it.
		/// </summary>
		public List<int> SelectedOffices
		{
			get { return m_SelectedOffices; }
		}
		
		/// <summary>
		/// Column positions in the grids. SERIAL (0) is shared by dgvNotesCoins and
		/// dgvMultiCurrency. NOTE_COIN and CURRENCY are both 1 because they index different grids:
		/// NOTE_COIN is used with dgvNotesCoins, and CURRENCY with dgvMultiCurrency.
		/// </summary>
		public static readonly int CELL_INDEX_SERIAL = 0;
		public static readonly int CELL_INDEX_NOTE_COIN = 1;
		
		/// <summary>
		/// CODE, SYMBOL and RATE (2 to 4) apply only to dgvMultiCurrency and match the order in
		/// which cells are added to its rows on load and in btnAddCurrency_Click.
		/// </summary>
		public static readonly int CELL_INDEX_CURRENCY = 1;
		public static readonly int CELL_INDEX_CODE = 2;
		public static readonly int CELL_INDEX_SYMBOL = 3;
		public static readonly int CELL_INDEX_RATE = 4;
		
		/// <summary>
		/// Set to true the first time the matching tab is selected and never reset. btnSave_Click
		/// persists a tab's data only when its flag is true, so data on a tab the user never opened
		/// is not sent back.
		/// </summary>
		bool m_NoteCoinsTabVisited = false;
		bool m_PaymentTypesTabVisited = false;
		bool m_MultiCurrencyTabVisited = false;
		
		/// <summary>
		/// Filled by GetPaymentTypes in Load and kept for btnSave_Click, which uses its Count as
		/// the number of rows to read back from tblPaymentTypeButtons.
		/// </summary>
		SortedList<int, VMAccountingPaymentTypes> m_PaymentTypes;

		/// <summary>
		/// Builds the designer controls first, because CLocale.SetLayout and the tab-control
		/// settings below act on controls that must already exist.
		/// </summary>
		public AccountingOptionsDialog()
		{
			InitializeComponent();
			
			CLocale.SetLayout(this);
			// The tab control is given the form's RightToLeft value, and RightToLeftLayout is
			// turned on only when that value is Yes, so the tab strip mirrors for right-to-left
			// locales.
			ctrlTab.RightToLeft = this.RightToLeft;
			ctrlTab.RightToLeftLayout = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
		}

        /// <summary>
        /// Fills every tab from runtime settings and the LinkedPOS service. Each data source is
        /// loaded independently, and a failed or empty result simply leaves that tab's grid or
        /// table empty.
        /// </summary>
        private void AccountingOptionsDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context, so loading stops here.
            if (this.DesignMode)
                return;

            // The foreign-currency tab is detached before the checkboxes are set. Setting
            // cbEnableForeignCurrency.Checked to true below fires
            // cbEnableMultiCurrency_CheckedChanged, which re-adds the tab without a disclaimer
            // because CRuntimeSettings.EnableForeignCurrencies is already true.
            ctrlTab.TabPages.Remove(tabFOREIGN_CURRENCIES);

            btnAddNoteCoin.Text = btnAddNoteCoin.ToolTipText = CLocale.GetTextByName("NEW", "New");
            btnDeleteCoinNote.Text = btnDeleteCoinNote.ToolTipText = CLocale.GetTextByName("DELETE", "Delete");

            // Assigning Checked can raise CheckedChanged. For the lay-by and foreign-currency
            // boxes, the handlers skip their disclaimers here because the matching runtime setting
            // is the value being assigned.
            cbEnableStartEndOfDay.Checked = CRuntimeSettings.EnableRegisterStartEndOfDay;
            cbForceStartEndOfDay.Checked = CRuntimeSettings.ForceRegisterStartEndOfDay;
            cbDoNotAllowSalesAfterUserCompletedEndOfDay.Checked = CRuntimeSettings.DoNotAllowSalesAfterUserCompletedEndOfDay;
            cbOnCreditSaleSupervisorOverrideRequired.Checked = CRuntimeSettings.OnCreditSaleSupervisorOverrideRequired;
            cbEnableForeignCurrency.Checked = CRuntimeSettings.EnableForeignCurrencies;
            cbEnableCustomerCreditLimitValidation.Checked = CRuntimeSettings.EnableCustomerCreditLimitValidation;
            cbEnableSupplierCreditLimitValidation.Checked = CRuntimeSettings.EnableSupplierCreditLimitValidation;
            cbEnableLaybySales.Checked = CRuntimeSettings.EnableLaybySales;
            cbEnableDepositItems.Checked = CRuntimeSettings.EnableDepopsitItems;

            // Header text and tooltip come from CLocale by key, with the English text as the
            // fallback argument.
            dgvNotesCoins.Columns[CELL_INDEX_SERIAL].HeaderText = dgvNotesCoins.Columns[CELL_INDEX_SERIAL].ToolTipText = CLocale.GetTextByName("SERIAL", "Serial");
            dgvNotesCoins.Columns[CELL_INDEX_NOTE_COIN].HeaderText = dgvNotesCoins.Columns[CELL_INDEX_NOTE_COIN].ToolTipText = CLocale.GetTextByName("NOTE_COIN", "Note/Coin");

            dgvNotesCoins.Columns[CELL_INDEX_SERIAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvNotesCoins.Columns[CELL_INDEX_NOTE_COIN].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            btnAddCurrency.Text = btnAddCurrency.ToolTipText = CLocale.GetTextByName("NEW", "New");

            dgvMultiCurrency.Columns[CELL_INDEX_SERIAL].HeaderText = dgvMultiCurrency.Columns[CELL_INDEX_SERIAL].ToolTipText = CLocale.GetTextByName("SERIAL", "Serial");
            dgvMultiCurrency.Columns[CELL_INDEX_CURRENCY].HeaderText = dgvMultiCurrency.Columns[CELL_INDEX_CURRENCY].ToolTipText = CLocale.GetTextByName("CURRENCY", "Currency");
            dgvMultiCurrency.Columns[CELL_INDEX_CODE].HeaderText = dgvMultiCurrency.Columns[CELL_INDEX_CODE].ToolTipText = CLocale.GetTextByName("CODE", "Code");
            dgvMultiCurrency.Columns[CELL_INDEX_SYMBOL].HeaderText = dgvMultiCurrency.Columns[CELL_INDEX_SYMBOL].ToolTipText = CLocale.GetTextByName("SYMBOL", "Symbol");
            dgvMultiCurrency.Columns[CELL_INDEX_RATE].HeaderText = dgvMultiCurrency.Columns[CELL_INDEX_RATE].ToolTipText = CLocale.GetTextByName("RATE", "Rate");

            dgvMultiCurrency.Columns[CELL_INDEX_SERIAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMultiCurrency.Columns[CELL_INDEX_CURRENCY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvMultiCurrency.Columns[CELL_INDEX_CODE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvMultiCurrency.Columns[CELL_INDEX_SYMBOL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvMultiCurrency.Columns[CELL_INDEX_RATE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // POPULATE ALL AVAILABLE CURRENCIES TO COMBOBOX
            var currencies = new List<VMLSTCurrency>();
            // Base-currency list for cboCurrency. A null or empty result leaves the combo box
            // without items, and btnSave_Click will then refuse to save.
            CClientContext.Current.LinkedPOS.GetCurrencyList(ref currencies, null);

            if (null != currencies && currencies.Count > 0)
            {
                // Entries are sorted by DisplayOrder before being added. Each item shows
                // "Name(Symbol)", uses the ISO key as its Value and carries the VMLSTCurrency in
                // Tag, which btnSave_Click reads back.
                currencies = currencies.OrderBy(cur => cur.DisplayOrder).ToList();

                for (int x = 0; x < currencies.Count; x++)
                {
                    cboCurrency.AddItem(new CListBoxStringItem
                    {
                        Text = currencies[x].CurrencyName + "(" + currencies[x].CurrencySymbol + ")",
                        Value = currencies[x].CurrencyISOPK,
                        Tag = currencies[x]
                    });
                }

                // Preselects the currency whose ISO key equals the saved
                // CRuntimeSettings.CurrencyISOCode.
                cboCurrency._SelectedValue = CRuntimeSettings.CurrencyISOCode;
            }

            // POPULATE ALL AVAILABLE NOTES AND COINS
            SortedList<int, VMAccountingCurrencyDenomination> currencyDenominations = null;

            // A return code of 0 is treated as success. Rows are only built when the call succeeds
            // and yields a non-empty list.
            enReturnCode rc = CClientContext.Current.LinkedPOS.GetCurrencyDenominations(ref currencyDenominations);
            if (rc == 0 && null != currencyDenominations && currencyDenominations.Count > 0)
            {
                // Keys are walked in SortedList order, so the grid lists denominations by
                // ascending ID.
                foreach (var denominationID in currencyDenominations.Keys)
                {
                    var dataGridViewRow = new DataGridViewRow();

                    var dataGridViewTextBoxCellNoteCoinID = new DataGridViewTextBoxCell();
                    // The serial column shows the ID plus one (ID 0 is shown as 1), while the cell
                    // Tag keeps the raw ID.
                    dataGridViewTextBoxCellNoteCoinID.Value = (denominationID + 1);
                    dataGridViewTextBoxCellNoteCoinID.Tag = denominationID;
                    dataGridViewRow.Cells.Add(dataGridViewTextBoxCellNoteCoinID);

                    var dataGridViewTextBoxCellNoteCoin = new DataGridViewTextBoxCell();
                    // The visible value is the formatted text; the cell Tag keeps the unformatted
                    // decimal AccountingValue.
                    dataGridViewTextBoxCellNoteCoin.Value = CFormatHelper.FormatNumber(currencyDenominations[denominationID].AccountingValue, CLocale.DigitsAfterDecimalInAmount);
                    dataGridViewTextBoxCellNoteCoin.Tag = currencyDenominations[denominationID].AccountingValue;
                    dataGridViewRow.Cells.Add(dataGridViewTextBoxCellNoteCoin);
                    
                    dataGridViewRow.Tag = denominationID;

                    dgvNotesCoins.Rows.Add(dataGridViewRow);
                }
            }

            // POPULATE PAYMENT TYPES
            rc = CClientContext.Current.LinkedPOS.GetPaymentTypes(ref m_PaymentTypes);
            // Payment types are kept in m_PaymentTypes. Each one gets a row in
            // tblPaymentTypeButtons: an enable/disable picture in column 0, a themed button in
            // column 1 and a move up/down panel in column 2.
            if (rc == 0)
            {
                if (null != m_PaymentTypes && m_PaymentTypes.Count > 0)
                {
					// nRowIndex is the table row for the current payment type. It follows the
					// SortedList key order and counts from 0.
					int nRowIndex = 0;
					Button btnMoveUp = null, btnMoveDn = null;
					Button btbPaymentType = null;
					Panel pnlUpDown = null;
					PictureBox picDisablePaymentType = null;
					VMAccountingPaymentTypes paymentType = null;

                    foreach (var pt in m_PaymentTypes)
                    {
                        paymentType = pt.Value;
                        
						// The icon is picked by a case-insensitive name match, and cash is the
						// fallback. For example, "eft" matches EFT and gets the EFT icon, while an
						// unknown name keeps the cash icon.
						Image img = Resources.cash_32x32;
						if (String.Compare(paymentType.PaymentTypeName, "DebitCard", true) == 0)
							img = Resources.debit_card_32x32;
						else if (String.Compare(paymentType.PaymentTypeName, "CreditCard", true) == 0)
							img = Resources.credit_cards_32x32;
                        
						if (String.Compare(paymentType.PaymentTypeName, "MobileMoney", true) == 0)
							img = Resources.mobile_32x32;
                        
						if (String.Compare(paymentType.PaymentTypeName, "Cheque", true) == 0)
							img = Resources.cheque_32x32;
						else if (String.Compare(paymentType.PaymentTypeName, "EFT", true) == 0)
							img = Resources.eft_32x32;

                        // ADD DISABLE BUTTON
						tblPaymentTypeButtons.Controls.Add((picDisablePaymentType = new PictureBox{
                            Dock = DockStyle.Fill, 
                            BorderStyle = BorderStyle.None, 
                            SizeMode = PictureBoxSizeMode.CenterImage,
                            Image = paymentType.Disabled == 0 ? Resources.ok_24x24 : null,
                            Tag = paymentType
						}), 0, nRowIndex);

                        // The click toggles the tick image: a shown image means enabled and a null
                        // image means disabled, which is how btnSave_Click reads it. Cash can be
                        // switched on but not off, so a warning is shown instead.
                        picDisablePaymentType.Click += new EventHandler((object sndr, EventArgs evt) => {
                            var picBox = sndr as PictureBox;
                            if (null != picBox)
                            {
                                // The handler reads the payment type from the PictureBox Tag
                                // rather than the loop variable, so each picture acts on its own
                                // entry.
                                VMAccountingPaymentTypes pt_ = picBox.Tag as VMAccountingPaymentTypes;
                                if (null != pt_)
                                {
                                    if (0 == String.Compare(pt_.PaymentTypeName, "Cash", true))
                                    {
                                        if (null != picBox.Image)
                                        {
                                            Msg.Warn(CLocale.GetTextByName("WARN_PAYMENT_TYPE_CASH_CANNOT_DISABLE", "Payment Type Cash cannot be disabled."));
                                            return;
                                        }
                                        else
                                            picBox.Image = Resources.ok_24x24;
                                    }
                                    else if (null == picBox.Image)
                                        picBox.Image = Resources.ok_24x24;
                                    else
                                        picBox.Image = null;
                                }
                            }
                        });

                        // ADD PAYMENT TYPE ITEM
						tblPaymentTypeButtons.Controls.Add((btbPaymentType = new Button{
							FlatStyle = FlatStyle.Flat,
							BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2,
							ForeColor = Color.White,
							Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, System.Byte.Parse("0")),
							Image = img,
							ImageAlign = ContentAlignment.MiddleLeft,
							TextImageRelation = TextImageRelation.ImageBeforeText,
							Location = new Point(0, 0),
							Margin = new System.Windows.Forms.Padding(2),
							Padding = new System.Windows.Forms.Padding(0),
							Name = paymentType.PaymentTypeName,
							Size = new Size(146, 66),
							TabIndex = 7,
							Text = paymentType.PaymentTypeDisplayName,
							TextAlign = ContentAlignment.MiddleLeft,
							UseVisualStyleBackColor = false,
							Dock = DockStyle.Fill,
							Tag = paymentType
						}), 1, nRowIndex);
							
						// The column-2 panel holds the arrow buttons. It is always added, even for
						// a single payment type, so the table keeps three filled columns per row.
						tblPaymentTypeButtons.Controls.Add((pnlUpDown = new Panel{
							Dock = DockStyle.Fill
						}), 2, nRowIndex);
						
						// The first row has no "up" button and the last row has no "down" button.
						// With three types, row 0 gets only down, row 1 gets both and row 2 gets
						// only up.
						if (nRowIndex > 0)
						{
							pnlUpDown.Controls.Add((btnMoveUp = new Button{
								Dock = DockStyle.Top,
								FlatStyle = FlatStyle.Flat,
								Size = new Size(50, 32),
								Image = Resources.move_up_32x32
							}));
							
							btnMoveUp.Click += new EventHandler((object sndr, EventArgs evt) => {
                                var btn = sndr as Button;
                                if (null != btn)
                                {
                                    // The row comes from the arrow button's parent panel. Only the
                                    // column-1 payment-type buttons swap places; the column-0
                                    // pictures and column-2 panels stay in their rows.
                                    var cellPos = tblPaymentTypeButtons.GetPositionFromControl(btn.Parent as Panel);
                                    var ptButton1 = tblPaymentTypeButtons.GetControlFromPosition(1, cellPos.Row) as Button;
                                    var ptButton2 = tblPaymentTypeButtons.GetControlFromPosition(1, cellPos.Row - 1) as Button;

                                    // Both buttons are removed before being re-added, so neither
                                    // cell is occupied when the swapped button is placed into it.
                                    tblPaymentTypeButtons.Controls.Remove(ptButton1);
                                    tblPaymentTypeButtons.Controls.Remove(ptButton2);

                                    tblPaymentTypeButtons.Controls.Add(ptButton1, 1, cellPos.Row - 1);
                                    tblPaymentTypeButtons.Controls.Add(ptButton2, 1, cellPos.Row);
                                }
                            });
						}
						
						// The bound is Count - 1, so the last payment type has nothing below it to
						// swap with.
						if (nRowIndex < (m_PaymentTypes.Count - 1))
						{
							pnlUpDown.Controls.Add((btnMoveDn = new Button{
								Dock = DockStyle.Bottom,
								FlatStyle = FlatStyle.Flat,
								Size = new Size(50, 32),
								Image = Resources.move_down_32x32
							}));
							
							btnMoveDn.Click += new EventHandler((object sndr, EventArgs evt) => {
                                var btn = sndr as Button;
                                if (null != btn)
                                {
                                    // Mirror of the "up" handler: the button in this row trades
                                    // places with the one in the row below.
                                    var cellPos = tblPaymentTypeButtons.GetPositionFromControl(btn.Parent as Panel);
                                    var ptButton1 = tblPaymentTypeButtons.GetControlFromPosition(1, cellPos.Row) as Button;
                                    var ptButton2 = tblPaymentTypeButtons.GetControlFromPosition(1, cellPos.Row + 1) as Button;

                                    tblPaymentTypeButtons.Controls.Remove(ptButton1);
                                    tblPaymentTypeButtons.Controls.Remove(ptButton2);

                                    tblPaymentTypeButtons.Controls.Add(ptButton2, 1, cellPos.Row);
                                    tblPaymentTypeButtons.Controls.Add(ptButton1, 1, cellPos.Row + 1);
                                }
                            });
						}

						++nRowIndex;
                    }
                }
            }
            
            // POPULATE FOREIGN CURRENCIES 
            SortedList<int, VMAccountingFX> foreignCurrencies = null;

            // Foreign currencies are loaded into dgvMultiCurrency in key order. The serial cell
            // shows the stored DisplayOrder, and the row Tag keeps the VMAccountingFX object that
            // btnSave_Click updates and saves.
            rc = CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref foreignCurrencies);
            if (rc == 0 && null != foreignCurrencies && foreignCurrencies.Count > 0)
            {
                foreach (var dispOrder in foreignCurrencies.Keys)
                {
                    var dataGridViewRow = new DataGridViewRow();

                    var cellCurrencyDispOrder = new DataGridViewTextBoxCell();
                    cellCurrencyDispOrder.Value = foreignCurrencies[dispOrder].DisplayOrder;
                    cellCurrencyDispOrder.Tag = foreignCurrencies[dispOrder].DisplayOrder;
                    dataGridViewRow.Cells.Add(cellCurrencyDispOrder);

                    var cellCurrencyName = new DataGridViewTextBoxCell();
                    cellCurrencyName.Value = foreignCurrencies[dispOrder].CurrencyName;
                    dataGridViewRow.Cells.Add(cellCurrencyName);

                    var cellCurrencyISO = new DataGridViewTextBoxCell();
                    cellCurrencyISO.Value = foreignCurrencies[dispOrder].CurrencyISOFK;
                    dataGridViewRow.Cells.Add(cellCurrencyISO);

                    var cellCurrencySymbol = new DataGridViewTextBoxCell();
                    cellCurrencySymbol.Value = foreignCurrencies[dispOrder].CurrencySymbol;
                    dataGridViewRow.Cells.Add(cellCurrencySymbol);

                    var cellCurrencyRate = new DataGridViewTextBoxCell();
                    cellCurrencyRate.Value = foreignCurrencies[dispOrder].CurrencyExchangeRate;
                    dataGridViewRow.Cells.Add(cellCurrencyRate);
                    
                    dataGridViewRow.Tag = foreignCurrencies[dispOrder];

                    dgvMultiCurrency.Rows.Add(dataGridViewRow);

                    // Cell alignment is set after Rows.Add, once the row belongs to the grid, and
                    // matches the header alignment set earlier.
                    dataGridViewRow.Cells[CELL_INDEX_SERIAL].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewRow.Cells[CELL_INDEX_CURRENCY].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dataGridViewRow.Cells[CELL_INDEX_CODE].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewRow.Cells[CELL_INDEX_SYMBOL].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewRow.Cells[CELL_INDEX_RATE].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Only records that a tab has been opened. These flags decide which collections
        /// btnSave_Click writes.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTab.SelectedTab == tabPAYMENT_TYPES)
            {
                if (!m_PaymentTypesTabVisited)
                {
                    m_PaymentTypesTabVisited = true;
                }
            }

            if (ctrlTab.SelectedTab == tabNOTES_COINS)
            {
                if (!m_NoteCoinsTabVisited)
                {
                    m_NoteCoinsTabVisited = true;
                }
            }
            
            if (ctrlTab.SelectedTab == tabFOREIGN_CURRENCIES)
            {
                if (!m_MultiCurrencyTabVisited)
                {
                    m_MultiCurrencyTabVisited = true;
                }
            }
        }

        /// <summary>
        /// Adds a blank denomination row. If the current row is not the last one, the new row goes
        /// directly below it; otherwise it is appended. For example, with 3 rows and row 0 current
        /// it goes to index 1, and with row 2 current it goes to index 3. The rows are then
        /// renumbered and editing starts with the text selected.
        /// </summary>
        private void btnAddNoteCoin_Click(object sender, EventArgs e)
        {
            var dataGridViewRow = new DataGridViewRow();
            
            var dataGridViewTextBoxCellNoteCoinID = new DataGridViewTextBoxCell();
            // ID, Tag and value start at 0. A row left at 0 fails the "> 0" check in
            // btnSave_Click.
            dataGridViewTextBoxCellNoteCoinID.Value = 0;
            dataGridViewTextBoxCellNoteCoinID.Tag = 0;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCellNoteCoinID);
            
			var dataGridViewTextBoxCellNoteCoin = new DataGridViewTextBoxCell();
			dataGridViewTextBoxCellNoteCoin.Value = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
			dataGridViewTextBoxCellNoteCoin.Tag = 0;
			dataGridViewRow.Cells.Add(dataGridViewTextBoxCellNoteCoin);
            
            dataGridViewRow.Tag = 0;
            
            // CurrentRow is null when the grid is empty, so the first row is appended.
            if (null != dgvNotesCoins.CurrentRow && dgvNotesCoins.CurrentRow.Index < (dgvNotesCoins.Rows.Count - 1))
            {
                int nCurrentIndex = dgvNotesCoins.CurrentRow.Index;
                nCurrentIndex += 1;

                dgvNotesCoins.Rows.Insert(nCurrentIndex, dataGridViewRow);
                dgvNotesCoins.CurrentCell = dgvNotesCoins.Rows[nCurrentIndex].Cells[CELL_INDEX_NOTE_COIN];
            }
            else
            {
                // The row count is captured before Add so that it equals the new row's index.
                int nCurrentIndex = dgvNotesCoins.Rows.Count;

                dgvNotesCoins.Rows.Add(dataGridViewRow);
                dgvNotesCoins.CurrentCell = dgvNotesCoins.Rows[nCurrentIndex].Cells[CELL_INDEX_NOTE_COIN];
            }
            
            ResetNoteCoinsSerialNumber();
            // BeginEdit(true) selects all of the editing text, so typing replaces the initial
            // formatted zero.
            dgvNotesCoins.BeginEdit(true);
        }

        /// <summary>
        /// Removes the current row, if any, and renumbers the rest so the serials stay 1..n without
        /// gaps.
        /// </summary>
        private void btnDeleteCoinNote_Click(object sender, EventArgs e)
        {
            if (null != dgvNotesCoins.CurrentRow)
            {
                dgvNotesCoins.Rows.Remove(dgvNotesCoins.CurrentRow);
                ResetNoteCoinsSerialNumber();
            }
        }

        /// <summary>
        /// Rewrites serial value, cell Tag and row Tag as position + 1. btnSave_Click assigns IDs
        /// from row order anyway, so these numbers are display only.
        /// </summary>
        private void ResetNoteCoinsSerialNumber()
        {
            for (int nRow = 0; nRow < dgvNotesCoins.Rows.Count; nRow++)
            {
                dgvNotesCoins.Rows[nRow].Cells[CELL_INDEX_SERIAL].Value = nRow + 1;
                dgvNotesCoins.Rows[nRow].Cells[CELL_INDEX_SERIAL].Tag = nRow + 1;
                dgvNotesCoins.Rows[nRow].Tag = nRow + 1;
            }
        }

        /// <summary>
        /// The grid reuses its editing control between cells. Each handler is detached before being
        /// attached again so that repeated edits do not stack duplicate subscriptions; detaching a
        /// handler that is not attached has no effect.
        /// </summary>
        private void dgvNotesCoins_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var textBoxEC = e.Control as DataGridViewTextBoxEditingControl;
            if (null != textBoxEC)
            {
				try
				{
					textBoxEC.PreviewKeyDown -= new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
				}
				catch{}
				try
				{
					textBoxEC.KeyPress -= new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
				}
				catch{}

				try
				{
					textBoxEC.PreviewKeyDown += new PreviewKeyDownEventHandler(DataGridViewTextBoxEditingControl_PreviewKeyDown);
					textBoxEC.KeyPress += new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
				}
				catch{}
			}
        }

        /// <summary>
        /// Reacts only to Return while the note/coin column is being edited.
        /// </summary>
        void DataGridViewTextBoxEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((sender is DataGridViewTextBoxEditingControl) && null != dgvNotesCoins.CurrentCell)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvNotesCoins.CurrentCell.ColumnIndex == CELL_INDEX_NOTE_COIN)
                         dgvNotesCoins.CurrentCell = dgvNotesCoins.Rows[dgvNotesCoins.CurrentCell.RowIndex].Cells[CELL_INDEX_NOTE_COIN];
                }
            }
        }

        /// <summary>
        /// Filters keys typed into the note/coin editor so the text stays a decimal with at most
        /// CLocale.DigitsAfterDecimalInAmount fractional digits. A rejected key is dropped by
        /// setting e.Handled.
        /// </summary>
        void DataGridViewTextBoxEditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textBoxEC = sender as DataGridViewTextBoxEditingControl;
            if (null != textBoxEC && null != dgvNotesCoins.CurrentCell)
            {
                char nChar = e.KeyChar;

                if (dgvNotesCoins.CurrentCell.ColumnIndex == CELL_INDEX_NOTE_COIN)
                {
                    if (nChar == '+' || nChar == '-')
                    {
                        if (textBoxEC.Text.Length > 0)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // A second decimal point is refused when the text already contains one.
                    if (nChar == '.')
                    {
                        if (textBoxEC.Text.Contains('.'))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (Char.IsLetter(nChar)
                    || Char.IsSymbol(nChar)
                    || Char.IsSurrogate(nChar)
                    || Char.IsPunctuation(nChar)
                    || nChar.IsSpecial())
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (Char.IsDigit(nChar))
                    {
                        // Builds the text as it would look with the digit inserted at the caret,
                        // and checks that candidate rather than the current text.
                        string sTempValue = textBoxEC.Text.Insert(textBoxEC.SelectionStart, nChar.ToString());

                        if (!CTypeHelper.IsDecimal(sTempValue))
                        {
                            e.Handled = true;
                            return;
                        }

                        // Counts the digits after the point in the candidate. For example, with 2
                        // allowed digits, typing 5 after "12.34" gives "12.345"; the point is at
                        // index 2, so nFractNdx becomes 3, 6 - 3 = 3 > 2, and the key is refused.
                        int nFractNdx = sTempValue.IndexOf(".");
                        if (nFractNdx >= 0)
                        {
                            nFractNdx++;

                            if (dgvNotesCoins.CurrentCell.ColumnIndex == CELL_INDEX_NOTE_COIN)
                            {
                                if ((sTempValue.Length - nFractNdx) > CLocale.DigitsAfterDecimalInAmount)
                                {
                                    e.Handled = true;
                                    return;
                                }
                            }
                            else if ((sTempValue.Length - nFractNdx) > CLocale.DigitsAfterDecimalInAmount)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to cbEnableForeignCurrency. When the box is checked while the runtime setting is
        /// off, the disclaimer must be accepted, or the box is cleared again. Clearing it re-enters
        /// this handler on the unchecked path.
        /// </summary>
        private void cbEnableMultiCurrency_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableForeignCurrency.Checked)
            {
                if (!CRuntimeSettings.EnableForeignCurrencies)
                {
                    using (var dlg = new ForeignCurrenciesDisclaimer())
                    {
                        if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            cbEnableForeignCurrency.Checked = false;
                            return;
                        }
                    }
                }

                // The Contains checks keep the tab from being added twice or removed when it is
                // absent.
                if (!ctrlTab.TabPages.Contains(tabFOREIGN_CURRENCIES))
                    ctrlTab.TabPages.Add(tabFOREIGN_CURRENCIES);
            }
            else
            {
                if (ctrlTab.TabPages.Contains(tabFOREIGN_CURRENCIES))
                    ctrlTab.TabPages.Remove(tabFOREIGN_CURRENCIES);
            }
        }

        /// <summary>
        /// Opens CurrencyLookupDialog and appends the chosen currency as a new foreign-currency
        /// row, unless a row with the same ISO code (compared case-insensitively) already exists. A
        /// duplicate is ignored silently.
        /// </summary>
        private void btnAddCurrency_Click(object sender, EventArgs e)
        {
            using (var dlg = new CurrencyLookupDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    VMAccountingFX foreignCurrency = null;
                    bool bCurrencyAlreadyAdded = false;
                    
                    foreach (DataGridViewRow row in dgvMultiCurrency.Rows)
                    {
                        foreignCurrency = row.Tag as VMAccountingFX;
                        if (null != foreignCurrency && String.Compare(foreignCurrency.CurrencyISOFK, dlg.SelectedCurrency.CurrencyISOPK, true) == 0)
                        {
                            bCurrencyAlreadyAdded = true;
                            break;
                        }
                    }
                    
                    if (!bCurrencyAlreadyAdded)
                    {
                        // A new VMAccountingFX is filled from the selected currency by
                        // CValueIjector.InjectFrom. CurrencyISOFK is then set explicitly from the
                        // selected currency's CurrencyISOPK, which the duplicate check above and
                        // the CODE column rely on.
                        foreignCurrency = CValueIjector.InjectFrom<VMAccountingFX>(new VMAccountingFX(), dlg.SelectedCurrency) as VMAccountingFX;
						foreignCurrency.CurrencyISOFK = dlg.SelectedCurrency.CurrencyISOPK;
                        // The provisional order is row count + 1 (3 when 2 rows exist).
                        // ResetCurrencySerialNumber then renumbers every row anyway.
                        foreignCurrency.DisplayOrder = dgvMultiCurrency.Rows.Count + 1;
                        
                        var dataGridViewRow = new DataGridViewRow();

                        var cellCurrencyDispOrder = new DataGridViewTextBoxCell();
                        cellCurrencyDispOrder.Value = foreignCurrency.DisplayOrder;
                        cellCurrencyDispOrder.Tag = foreignCurrency.DisplayOrder;
                        dataGridViewRow.Cells.Add(cellCurrencyDispOrder);

                        var cellCurrencyName = new DataGridViewTextBoxCell();
                        cellCurrencyName.Value = foreignCurrency.CurrencyName;
                        dataGridViewRow.Cells.Add(cellCurrencyName);

                        var cellCurrencyISO = new DataGridViewTextBoxCell();
                        cellCurrencyISO.Value = foreignCurrency.CurrencyISOFK;
                        dataGridViewRow.Cells.Add(cellCurrencyISO);

                        var cellCurrencySymbol = new DataGridViewTextBoxCell();
                        cellCurrencySymbol.Value = foreignCurrency.CurrencySymbol;
                        dataGridViewRow.Cells.Add(cellCurrencySymbol);

                        var cellCurrencyRate = new DataGridViewTextBoxCell();
                        cellCurrencyRate.Value = foreignCurrency.CurrencyExchangeRate;
                        dataGridViewRow.Cells.Add(cellCurrencyRate);
                    
                        // The row Tag holds the object that btnSave_Click reads back and saves.
                        dataGridViewRow.Tag = foreignCurrency;

                        dgvMultiCurrency.Rows.Add(dataGridViewRow);

                        dataGridViewRow.Cells[CELL_INDEX_SERIAL].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewRow.Cells[CELL_INDEX_CURRENCY].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewRow.Cells[CELL_INDEX_CODE].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dataGridViewRow.Cells[CELL_INDEX_SYMBOL].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dataGridViewRow.Cells[CELL_INDEX_RATE].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                        ResetCurrencySerialNumber();
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers the serial cells to 1..n and copies the same number into each row's
        /// VMAccountingFX.DisplayOrder. This keeps the orders unique, which matters because
        /// btnSave_Click uses DisplayOrder as the SortedList key.
        /// </summary>
        private void ResetCurrencySerialNumber()
        {
            for (int nRow = 0; nRow < dgvMultiCurrency.Rows.Count; nRow++)
            {
                dgvMultiCurrency.Rows[nRow].Cells[CELL_INDEX_SERIAL].Value = nRow + 1;
                dgvMultiCurrency.Rows[nRow].Cells[CELL_INDEX_SERIAL].Tag = nRow + 1;

                VMAccountingFX foreignCurrency = dgvMultiCurrency.Rows[nRow].Tag as VMAccountingFX;
                if (null != foreignCurrency)
                    foreignCurrency.DisplayOrder = nRow + 1;
            }
        }

        /// <summary>
        /// If lay-by sales are turned on while the runtime setting is off, the disclaimer must be
        /// accepted, or the box is unchecked again. Turning the option off needs no confirmation.
        /// </summary>
        private void cbEnableLaybySales_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableLaybySales.Checked)
            {
                if (!CRuntimeSettings.EnableLaybySales)
                {
                    using (var dlg = new LaybyDisclaimer())
                    {
                        if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            cbEnableLaybySales.Checked = false;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Saves in a fixed order: first validate the base currency, then send and apply the
		/// General settings, then the denominations, payment types and foreign currencies of the
		/// tabs that were visited, and finally close with OK. An error in a later step returns with
		/// the dialog still open, after SaveUpdateSetting has already been called and
		/// CRuntimeSettings already updated.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
            // The currency check covers both a missing selection and an item without a
            // VMLSTCurrency Tag; both show the same message.
            var selectedItem = cboCurrency._SelectedItem as CListBoxStringItem;
            if (null == selectedItem)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboCurrency._LabelDisplayText));
                return;
            }
            
            var selectedCurrency = selectedItem.Tag as VMLSTCurrency;
            if (null == selectedCurrency)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboCurrency._LabelDisplayText));
                return;
            }
            
            // Each option is sent as a name/value pair. Booleans use bool.ToString, which gives
            // "True" or "False".
            var settings = new List<VMSettings>();
            settings.Add(new VMSettings { SettingName = "CurrencyISOCode", SettingValue = selectedCurrency.CurrencyISOPK });
            settings.Add(new VMSettings { SettingName = "CurrencySymbol", SettingValue = selectedCurrency.CurrencySymbol });
            settings.Add(new VMSettings { SettingName = "CurrencyName", SettingValue = selectedCurrency.CurrencyName });
            settings.Add(new VMSettings { SettingName = "EnableRegisterStartEndOfDay", SettingValue = cbEnableStartEndOfDay.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "ForceRegisterStartEndOfDay", SettingValue = cbForceStartEndOfDay.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "DoNotAllowSalesAfterUserCompletedEndOfDay", SettingValue = cbDoNotAllowSalesAfterUserCompletedEndOfDay.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "OnCreditSaleSupervisorOverrideRequired", SettingValue = cbOnCreditSaleSupervisorOverrideRequired.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "EnableForeignCurrencies", SettingValue = cbEnableForeignCurrency.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "EnableCustomerCreditLimitValidation", SettingValue = cbEnableCustomerCreditLimitValidation.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "EnableSupplierCreditLimitValidation", SettingValue = cbEnableSupplierCreditLimitValidation.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "EnableLaybySales", SettingValue = cbEnableLaybySales.Checked.ToString() });
            settings.Add(new VMSettings { SettingName = "EnableDepopsitItems", SettingValue = cbEnableDepositItems.Checked.ToString() });
            
            // The settings are saved for the offices of the current LinkedPOS user.
            CClientContext.Current.LinkedPOS.SaveUpdateSetting(settings, CClientContext.Current.LinkedPOS.CurrentUser.Offices);
            
            // Runtime settings are updated right after the save call, so the rest of the
            // application sees the new values without reloading.
            CRuntimeSettings.CurrencyISOCode = selectedCurrency.CurrencyISOPK;
            CRuntimeSettings.CurrencySymbol = selectedCurrency.CurrencySymbol;
            CRuntimeSettings.CurrencyName = selectedCurrency.CurrencyName;
            CRuntimeSettings.EnableRegisterStartEndOfDay = cbEnableStartEndOfDay.Checked;
            CRuntimeSettings.ForceRegisterStartEndOfDay = cbForceStartEndOfDay.Checked;
            CRuntimeSettings.DoNotAllowSalesAfterUserCompletedEndOfDay = cbDoNotAllowSalesAfterUserCompletedEndOfDay.Checked;
            CRuntimeSettings.OnCreditSaleSupervisorOverrideRequired = cbOnCreditSaleSupervisorOverrideRequired.Checked;
            CRuntimeSettings.EnableForeignCurrencies = cbEnableForeignCurrency.Checked;
            CRuntimeSettings.EnableCustomerCreditLimitValidation = cbEnableCustomerCreditLimitValidation.Checked;
            CRuntimeSettings.EnableSupplierCreditLimitValidation = cbEnableSupplierCreditLimitValidation.Checked;
            CRuntimeSettings.EnableLaybySales = cbEnableLaybySales.Checked;
            CRuntimeSettings.EnableDepopsitItems = cbEnableDepositItems.Checked;

		    // Rebuilds the whole denomination list from the grid rows. IDs are the row positions
		    // 0..n-1, and the loaded IDs are not reused.
		    if (m_NoteCoinsTabVisited)
		    {
		    	// tempList is used only to detect duplicate amounts after formatting.
		    	Dictionary<decimal, object> tempList = new Dictionary<decimal, object>();

                var currencyDenominations = new SortedList<int, VMAccountingCurrencyDenomination>();
                
				for (int nRow = 0; nRow < dgvNotesCoins.Rows.Count; nRow++)
				{
					object oAccountingValue = dgvNotesCoins.Rows[nRow].Cells[CELL_INDEX_NOTE_COIN].Value;
					// The cell value goes through CFormatHelper.FormatNumber with the locale's
					// decimal digits and back to decimal. With 2 digits, cells "10" and "10.00"
					// both become 10.00 and are reported as a duplicate.
					string sAccountingValue = CFormatHelper.FormatNumber(CTypeHelper.ToDecimal(oAccountingValue, 0).Value, CLocale.DigitsAfterDecimalInAmount);
					decimal nDenomination = CTypeHelper.ToDecimal(sAccountingValue, 0).Value;
						        
					// A zero or negative amount ends the save here with an error naming the
					// entered value.
					if (nDenomination <= 0)
		            {
		                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), CTypeHelper.ToStr(dgvNotesCoins.Rows[nRow].Cells[CELL_INDEX_NOTE_COIN].Value, "0")));
		                return;
		            }

		            if (tempList.ContainsKey(nDenomination))
		            {
		                Msg.Err(String.Format(CLocale.GetTextByName("NOTE_COIN_ALREADY_EXISTS", "Note/Coin [{0}] already exists."), nDenomination));
		                return;
		            }

		            tempList.Add(nDenomination, nDenomination);
		            currencyDenominations.Add(currencyDenominations.Count, new VMAccountingCurrencyDenomination { DenominationId = currencyDenominations.Count, AccountingValue = nDenomination });
				}

                CClientContext.Current.LinkedPOS.SaveCurrencyDenominations(currencyDenominations);
		    }
		    
            // Reads the payment types back by table position: row i becomes DisplayOrder i.
            // Disabled is set to 1 only when the column-0 picture exists and shows no tick image;
            // otherwise it is 0.
            if (m_PaymentTypesTabVisited && null != m_PaymentTypes && m_PaymentTypes.Count > 0)
            {
                var paymentTypes = new List<VMAccountingPaymentTypes>();
                for (int i = 0; i < m_PaymentTypes.Count; i++)
                {
                    var pic = tblPaymentTypeButtons.GetControlFromPosition(0, i) as PictureBox;
                    var btn = tblPaymentTypeButtons.GetControlFromPosition(1, i) as Button;
                    // The payment type comes from the column-1 button's Tag, so the order reflects
                    // any up/down moves.
                    var paymentType = btn.Tag as VMAccountingPaymentTypes;
                    paymentType.DisplayOrder = i;
                    if (null != pic && null == pic.Image)
                        paymentType.Disabled = 1;
                    else
                        paymentType.Disabled = 0;

                    paymentTypes.Add(paymentType);
                }
                CClientContext.Current.LinkedPOS.SaveUpdatePaymentTypes(paymentTypes);
            }

            // Copies each row's RATE cell into its VMAccountingFX, the only editable column in
            // this grid, and saves the currencies keyed by DisplayOrder.
            if (m_MultiCurrencyTabVisited)
            {
                VMAccountingFX foreignCurrency = null;
                var fxCurrencies = new SortedList<int, VMAccountingFX>();

                foreach (DataGridViewRow row in dgvMultiCurrency.Rows)
                {
                    foreignCurrency = row.Tag as VMAccountingFX;
                    // Rate text is converted with CTypeHelper.ToDecimal and 0 as its second
                    // argument. For example, a cell holding "1.25" stores 1.25 as
                    // CurrencyExchangeRate.
                    foreignCurrency.CurrencyExchangeRate = CTypeHelper.ToDecimal(row.Cells[CELL_INDEX_RATE].Value, 0).Value;
                    
                    fxCurrencies.Add(foreignCurrency.DisplayOrder, foreignCurrency);
                }
                
                CClientContext.Current.LinkedPOS.SaveForeignCurrencies(fxCurrencies);
            }
		    
			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Closes the dialog without saving anything. Changes made to payment-type or currency
		/// objects stay only in this dialog instance.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        /// <summary>
        /// Standard form disposal: the designer container is disposed along with its components,
        /// then the base form.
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
        /// Designer-generated layout. Column order in both grids must match the CELL_INDEX
        /// constants, and tabFOREIGN_CURRENCIES is added here but detached again in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlControls = new ElteRio.Windows.PanelEx();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabGENERAL = new System.Windows.Forms.TabPage();
            this.pnlGeneral = new ElteRio.Windows.PanelEx();
            this.cbEnableDepositItems = new ElteRio.Windows.CheckBoxEx();
            this.spacer9 = new ElteRio.Windows.Spacer();
            this.cbEnableLaybySales = new ElteRio.Windows.CheckBoxEx();
            this.spacer8 = new ElteRio.Windows.Spacer();
            this.cbEnableSupplierCreditLimitValidation = new ElteRio.Windows.CheckBoxEx();
            this.spacer7 = new ElteRio.Windows.Spacer();
            this.cbEnableCustomerCreditLimitValidation = new ElteRio.Windows.CheckBoxEx();
            this.spacer6 = new ElteRio.Windows.Spacer();
            this.cbEnableForeignCurrency = new ElteRio.Windows.CheckBoxEx();
            this.spacer5 = new ElteRio.Windows.Spacer();
            this.cbOnCreditSaleSupervisorOverrideRequired = new ElteRio.Windows.CheckBoxEx();
            this.spacer4 = new ElteRio.Windows.Spacer();
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay = new ElteRio.Windows.CheckBoxEx();
            this.spacer3 = new ElteRio.Windows.Spacer();
            this.cbForceStartEndOfDay = new ElteRio.Windows.CheckBoxEx();
            this.spacer2 = new ElteRio.Windows.Spacer();
            this.cbEnableStartEndOfDay = new ElteRio.Windows.CheckBoxEx();
            this.spacer1 = new ElteRio.Windows.Spacer();
            this.separator1 = new ElteRio.Windows.Separator();
            this.cboCurrency = new ElteRio.Windows.ComboBoxStringValueField();
            this.tabNOTES_COINS = new System.Windows.Forms.TabPage();
            this.pnlNotesCoins = new ElteRio.Windows.PanelEx();
            this.dgvNotesCoins = new System.Windows.Forms.DataGridView();
            this.SERIAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOTE_COIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbarNotesCoins = new System.Windows.Forms.ToolStrip();
            this.btnAddNoteCoin = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteCoinNote = new System.Windows.Forms.ToolStripButton();
            this.tabPAYMENT_TYPES = new System.Windows.Forms.TabPage();
            this.panelEx2 = new ElteRio.Windows.PanelEx();
            this.panelEx3 = new ElteRio.Windows.PanelEx();
            this.tblPaymentTypeButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tabFOREIGN_CURRENCIES = new System.Windows.Forms.TabPage();
            this.panelEx1 = new ElteRio.Windows.PanelEx();
            this.dgvMultiCurrency = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SYMBOL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbarMultiCurrency = new System.Windows.Forms.ToolStrip();
            this.btnAddCurrency = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblMain.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabGENERAL.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.tabNOTES_COINS.SuspendLayout();
            this.pnlNotesCoins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotesCoins)).BeginInit();
            this.toolbarNotesCoins.SuspendLayout();
            this.tabPAYMENT_TYPES.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tabFOREIGN_CURRENCIES.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultiCurrency)).BeginInit();
            this.toolbarMultiCurrency.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(2);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(648, 625);
            this.tblMain.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ctrlTab);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(2, 32);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(644, 551);
            this.pnlControls.TabIndex = 0;
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(35, 168, 109);
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(45, 47, 49);
            this.ctrlTab.Controls.Add(this.tabGENERAL);
            this.ctrlTab.Controls.Add(this.tabNOTES_COINS);
            this.ctrlTab.Controls.Add(this.tabPAYMENT_TYPES);
            this.ctrlTab.Controls.Add(this.tabFOREIGN_CURRENCIES);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(150, 40);
            this.ctrlTab.Location = new System.Drawing.Point(6, 6);
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(632, 539);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 1;
            this.ctrlTab.SelectedIndexChanged += new System.EventHandler(this.ctrlTab_SelectedIndexChanged);
            // 
            // tabGENERAL
            // 
            this.tabGENERAL.Controls.Add(this.pnlGeneral);
            this.tabGENERAL.Location = new System.Drawing.Point(4, 44);
            this.tabGENERAL.Margin = new System.Windows.Forms.Padding(0);
            this.tabGENERAL.Name = "tabGENERAL";
            this.tabGENERAL.Size = new System.Drawing.Size(624, 491);
            this.tabGENERAL.TabIndex = 0;
            this.tabGENERAL.Text = "GENERAL";
            this.tabGENERAL.UseVisualStyleBackColor = true;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.cbEnableDepositItems);
            this.pnlGeneral.Controls.Add(this.spacer9);
            this.pnlGeneral.Controls.Add(this.cbEnableLaybySales);
            this.pnlGeneral.Controls.Add(this.spacer8);
            this.pnlGeneral.Controls.Add(this.cbEnableSupplierCreditLimitValidation);
            this.pnlGeneral.Controls.Add(this.spacer7);
            this.pnlGeneral.Controls.Add(this.cbEnableCustomerCreditLimitValidation);
            this.pnlGeneral.Controls.Add(this.spacer6);
            this.pnlGeneral.Controls.Add(this.cbEnableForeignCurrency);
            this.pnlGeneral.Controls.Add(this.spacer5);
            this.pnlGeneral.Controls.Add(this.cbOnCreditSaleSupervisorOverrideRequired);
            this.pnlGeneral.Controls.Add(this.spacer4);
            this.pnlGeneral.Controls.Add(this.cbDoNotAllowSalesAfterUserCompletedEndOfDay);
            this.pnlGeneral.Controls.Add(this.spacer3);
            this.pnlGeneral.Controls.Add(this.cbForceStartEndOfDay);
            this.pnlGeneral.Controls.Add(this.spacer2);
            this.pnlGeneral.Controls.Add(this.cbEnableStartEndOfDay);
            this.pnlGeneral.Controls.Add(this.spacer1);
            this.pnlGeneral.Controls.Add(this.separator1);
            this.pnlGeneral.Controls.Add(this.cboCurrency);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Padding = new System.Windows.Forms.Padding(20);
            this.pnlGeneral.Size = new System.Drawing.Size(624, 491);
            this.pnlGeneral.TabIndex = 2;
            // 
            // cbEnableDepositItems
            // 
            this.cbEnableDepositItems.AutoSize = true;
            this.cbEnableDepositItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableDepositItems.Location = new System.Drawing.Point(23, 362);
            this.cbEnableDepositItems.Name = "cbEnableDepositItems";
            this.cbEnableDepositItems.Size = new System.Drawing.Size(578, 27);
            this.cbEnableDepositItems.TabIndex = 16;
            this.cbEnableDepositItems.Text = "ENABLE_DEPOSIT_ITEMS";
            this.cbEnableDepositItems.UseVisualStyleBackColor = true;
            // 
            // spacer9
            // 
            this.spacer9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer9.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer9.Location = new System.Drawing.Point(23, 354);
            this.spacer9.Margin = new System.Windows.Forms.Padding(0);
            this.spacer9.Name = "spacer9";
            this.spacer9.Size = new System.Drawing.Size(578, 8);
            this.spacer9.TabIndex = 18;
            this.spacer9.TabStop = false;
            // 
            // cbEnableLaybySales
            // 
            this.cbEnableLaybySales.AutoSize = true;
            this.cbEnableLaybySales.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableLaybySales.Location = new System.Drawing.Point(23, 327);
            this.cbEnableLaybySales.Name = "cbEnableLaybySales";
            this.cbEnableLaybySales.Size = new System.Drawing.Size(578, 27);
            this.cbEnableLaybySales.TabIndex = 16;
            this.cbEnableLaybySales.Text = "ENABLE_LAYBY_SALES";
            this.cbEnableLaybySales.UseVisualStyleBackColor = true;
            this.cbEnableLaybySales.CheckedChanged += new System.EventHandler(this.cbEnableLaybySales_CheckedChanged);
            // 
            // spacer8
            // 
            this.spacer8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer8.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer8.Location = new System.Drawing.Point(23, 319);
            this.spacer8.Margin = new System.Windows.Forms.Padding(0);
            this.spacer8.Name = "spacer8";
            this.spacer8.Size = new System.Drawing.Size(578, 8);
            this.spacer8.TabIndex = 17;
            this.spacer8.TabStop = false;
            // 
            // cbEnableSupplierCreditLimitValidation
            // 
            this.cbEnableSupplierCreditLimitValidation.AutoSize = true;
            this.cbEnableSupplierCreditLimitValidation.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableSupplierCreditLimitValidation.Location = new System.Drawing.Point(23, 292);
            this.cbEnableSupplierCreditLimitValidation.Name = "cbEnableSupplierCreditLimitValidation";
            this.cbEnableSupplierCreditLimitValidation.Size = new System.Drawing.Size(578, 27);
            this.cbEnableSupplierCreditLimitValidation.TabIndex = 11;
            this.cbEnableSupplierCreditLimitValidation.Text = "ENABLE_SUPPLIER_CREDIT_LIMIT_VALIDATION";
            this.cbEnableSupplierCreditLimitValidation.UseVisualStyleBackColor = true;
            // 
            // spacer7
            // 
            this.spacer7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer7.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer7.Location = new System.Drawing.Point(23, 284);
            this.spacer7.Margin = new System.Windows.Forms.Padding(0);
            this.spacer7.Name = "spacer7";
            this.spacer7.Size = new System.Drawing.Size(578, 8);
            this.spacer7.TabIndex = 15;
            this.spacer7.TabStop = false;
            // 
            // cbEnableCustomerCreditLimitValidation
            // 
            this.cbEnableCustomerCreditLimitValidation.AutoSize = true;
            this.cbEnableCustomerCreditLimitValidation.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableCustomerCreditLimitValidation.Location = new System.Drawing.Point(23, 257);
            this.cbEnableCustomerCreditLimitValidation.Name = "cbEnableCustomerCreditLimitValidation";
            this.cbEnableCustomerCreditLimitValidation.Size = new System.Drawing.Size(578, 27);
            this.cbEnableCustomerCreditLimitValidation.TabIndex = 9;
            this.cbEnableCustomerCreditLimitValidation.Text = "ENABLE_CUSTOMER_CREDIT_LIMIT_VALIDATION";
            this.cbEnableCustomerCreditLimitValidation.UseVisualStyleBackColor = true;
            // 
            // spacer6
            // 
            this.spacer6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer6.Location = new System.Drawing.Point(23, 249);
            this.spacer6.Margin = new System.Windows.Forms.Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Size = new System.Drawing.Size(578, 8);
            this.spacer6.TabIndex = 12;
            this.spacer6.TabStop = false;
            // 
            // cbEnableForeignCurrency
            // 
            this.cbEnableForeignCurrency.AutoSize = true;
            this.cbEnableForeignCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableForeignCurrency.Location = new System.Drawing.Point(23, 222);
            this.cbEnableForeignCurrency.Name = "cbEnableForeignCurrency";
            this.cbEnableForeignCurrency.Size = new System.Drawing.Size(578, 27);
            this.cbEnableForeignCurrency.TabIndex = 7;
            this.cbEnableForeignCurrency.Text = "ENABLE_FOREIGN_CURRENCIES";
            this.cbEnableForeignCurrency.UseVisualStyleBackColor = true;
            this.cbEnableForeignCurrency.CheckedChanged += new System.EventHandler(this.cbEnableMultiCurrency_CheckedChanged);
            // 
            // spacer5
            // 
            this.spacer5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer5.Location = new System.Drawing.Point(23, 214);
            this.spacer5.Margin = new System.Windows.Forms.Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Size = new System.Drawing.Size(578, 8);
            this.spacer5.TabIndex = 10;
            this.spacer5.TabStop = false;
            // 
            // cbOnCreditSaleSupervisorOverrideRequired
            // 
            this.cbOnCreditSaleSupervisorOverrideRequired.AutoSize = true;
            this.cbOnCreditSaleSupervisorOverrideRequired.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOnCreditSaleSupervisorOverrideRequired.Location = new System.Drawing.Point(23, 187);
            this.cbOnCreditSaleSupervisorOverrideRequired.Name = "cbOnCreditSaleSupervisorOverrideRequired";
            this.cbOnCreditSaleSupervisorOverrideRequired.Size = new System.Drawing.Size(578, 27);
            this.cbOnCreditSaleSupervisorOverrideRequired.TabIndex = 5;
            this.cbOnCreditSaleSupervisorOverrideRequired.Text = "ON_CREDIT_SALE_SUPERVISOR_OVERRIDE_REQUIRED";
            this.cbOnCreditSaleSupervisorOverrideRequired.UseVisualStyleBackColor = true;
            // 
            // spacer4
            // 
            this.spacer4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer4.Location = new System.Drawing.Point(23, 179);
            this.spacer4.Margin = new System.Windows.Forms.Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Size = new System.Drawing.Size(578, 8);
            this.spacer4.TabIndex = 8;
            this.spacer4.TabStop = false;
            // 
            // cbDoNotAllowSalesAfterUserCompletedEndOfDay
            // 
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.AutoSize = true;
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.Location = new System.Drawing.Point(23, 152);
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.Name = "cbDoNotAllowSalesAfterUserCompletedEndOfDay";
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.Size = new System.Drawing.Size(578, 27);
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.TabIndex = 19;
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.Text = "DO_NOT_ALLOW_SALES_AFTER_USER_COMPLETED_END_OF_DAY";
            this.cbDoNotAllowSalesAfterUserCompletedEndOfDay.UseVisualStyleBackColor = true;
            // 
            // spacer3
            // 
            this.spacer3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer3.Location = new System.Drawing.Point(23, 144);
            this.spacer3.Margin = new System.Windows.Forms.Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Size = new System.Drawing.Size(578, 8);
            this.spacer3.TabIndex = 6;
            this.spacer3.TabStop = false;
            // 
            // cbForceStartEndOfDay
            // 
            this.cbForceStartEndOfDay.AutoSize = true;
            this.cbForceStartEndOfDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbForceStartEndOfDay.Location = new System.Drawing.Point(23, 117);
            this.cbForceStartEndOfDay.Name = "cbForceStartEndOfDay";
            this.cbForceStartEndOfDay.Size = new System.Drawing.Size(578, 27);
            this.cbForceStartEndOfDay.TabIndex = 1;
            this.cbForceStartEndOfDay.Text = "FORCE_REGISTER_START_END_OF_DAY";
            this.cbForceStartEndOfDay.UseVisualStyleBackColor = true;
            // 
            // spacer2
            // 
            this.spacer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer2.Location = new System.Drawing.Point(23, 109);
            this.spacer2.Margin = new System.Windows.Forms.Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Size = new System.Drawing.Size(578, 8);
            this.spacer2.TabIndex = 4;
            this.spacer2.TabStop = false;
            // 
            // cbEnableStartEndOfDay
            // 
            this.cbEnableStartEndOfDay.AutoSize = true;
            this.cbEnableStartEndOfDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnableStartEndOfDay.Location = new System.Drawing.Point(23, 82);
            this.cbEnableStartEndOfDay.Name = "cbEnableStartEndOfDay";
            this.cbEnableStartEndOfDay.Size = new System.Drawing.Size(578, 27);
            this.cbEnableStartEndOfDay.TabIndex = 3;
            this.cbEnableStartEndOfDay.Text = "ENABLE_REGISTER_START_END_OF_DAY";
            this.cbEnableStartEndOfDay.UseVisualStyleBackColor = true;
            // 
            // spacer1
            // 
            this.spacer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacer1.Location = new System.Drawing.Point(23, 74);
            this.spacer1.Margin = new System.Windows.Forms.Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(578, 8);
            this.spacer1.TabIndex = 2;
            this.spacer1.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(23, 71);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(578, 3);
            this.separator1.TabIndex = 14;
            this.separator1.TabStop = false;
            // 
            // cboCurrency
            // 
            this.cboCurrency._AllowNewValues = false;
            this.cboCurrency._LabelText = "CURRENCY";
            this.cboCurrency._Mandatory = false;
            this.cboCurrency._ReadOnly = false;
            this.cboCurrency._SelectedIndex = -1;
            this.cboCurrency._SelectedText = "";
            this.cboCurrency._SelectedValue = "";
            this.cboCurrency._Sorted = true;
            this.cboCurrency._ValueMaxLength = 100;
            this.cboCurrency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboCurrency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.Location = new System.Drawing.Point(23, 23);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(578, 48);
            this.cboCurrency.TabIndex = 13;
            // 
            // tabNOTES_COINS
            // 
            this.tabNOTES_COINS.Controls.Add(this.pnlNotesCoins);
            this.tabNOTES_COINS.Location = new System.Drawing.Point(4, 44);
            this.tabNOTES_COINS.Margin = new System.Windows.Forms.Padding(0);
            this.tabNOTES_COINS.Name = "tabNOTES_COINS";
            this.tabNOTES_COINS.Size = new System.Drawing.Size(624, 491);
            this.tabNOTES_COINS.TabIndex = 1;
            this.tabNOTES_COINS.Text = "NOTES_COINS";
            this.tabNOTES_COINS.UseVisualStyleBackColor = true;
            // 
            // pnlNotesCoins
            // 
            this.pnlNotesCoins.Controls.Add(this.dgvNotesCoins);
            this.pnlNotesCoins.Controls.Add(this.toolbarNotesCoins);
            this.pnlNotesCoins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotesCoins.Location = new System.Drawing.Point(0, 0);
            this.pnlNotesCoins.Name = "pnlNotesCoins";
            this.pnlNotesCoins.Padding = new System.Windows.Forms.Padding(10);
            this.pnlNotesCoins.Size = new System.Drawing.Size(624, 491);
            this.pnlNotesCoins.TabIndex = 0;
            // 
            // dgvNotesCoins
            // 
            this.dgvNotesCoins.AllowUserToAddRows = false;
            this.dgvNotesCoins.AllowUserToDeleteRows = false;
            this.dgvNotesCoins.AllowUserToResizeRows = false;
            this.dgvNotesCoins.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNotesCoins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNotesCoins.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvNotesCoins.ColumnHeadersHeight = 29;
            this.dgvNotesCoins.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SERIAL,
            this.NOTE_COIN});
            this.dgvNotesCoins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotesCoins.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvNotesCoins.Location = new System.Drawing.Point(13, 48);
            this.dgvNotesCoins.Margin = new System.Windows.Forms.Padding(0);
            this.dgvNotesCoins.MultiSelect = false;
            this.dgvNotesCoins.Name = "dgvNotesCoins";
            this.dgvNotesCoins.RowHeadersVisible = false;
            this.dgvNotesCoins.RowHeadersWidth = 51;
            this.dgvNotesCoins.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvNotesCoins.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotesCoins.Size = new System.Drawing.Size(598, 430);
            this.dgvNotesCoins.TabIndex = 6;
            this.dgvNotesCoins.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvNotesCoins_EditingControlShowing);
            // 
            // SERIAL
            // 
            this.SERIAL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.SERIAL.DefaultCellStyle = dataGridViewCellStyle1;
            this.SERIAL.FillWeight = 60F;
            this.SERIAL.Frozen = true;
            this.SERIAL.HeaderText = "SERIAL";
            this.SERIAL.MinimumWidth = 6;
            this.SERIAL.Name = "SERIAL";
            this.SERIAL.ReadOnly = true;
            this.SERIAL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SERIAL.ToolTipText = "SERIAL";
            this.SERIAL.Width = 60;
            // 
            // NOTE_COIN
            // 
            this.NOTE_COIN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.NOTE_COIN.DefaultCellStyle = dataGridViewCellStyle2;
            this.NOTE_COIN.Frozen = true;
            this.NOTE_COIN.HeaderText = "NOTE_COIN";
            this.NOTE_COIN.MinimumWidth = 6;
            this.NOTE_COIN.Name = "NOTE_COIN";
            this.NOTE_COIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NOTE_COIN.ToolTipText = "NOTE_COIN";
            this.NOTE_COIN.Width = 250;
            // 
            // toolbarNotesCoins
            // 
            this.toolbarNotesCoins.AutoSize = false;
            this.toolbarNotesCoins.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolbarNotesCoins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddNoteCoin,
            this.btnDeleteCoinNote});
            this.toolbarNotesCoins.Location = new System.Drawing.Point(13, 13);
            this.toolbarNotesCoins.Name = "toolbarNotesCoins";
            this.toolbarNotesCoins.Size = new System.Drawing.Size(598, 35);
            this.toolbarNotesCoins.TabIndex = 7;
            this.toolbarNotesCoins.Text = "toolStrip1";
            // 
            // btnAddNoteCoin
            // 
            this.btnAddNoteCoin.AutoSize = false;
            this.btnAddNoteCoin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddNoteCoin.Image = Resources.new_24x24;
            this.btnAddNoteCoin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddNoteCoin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddNoteCoin.Name = "btnAddNoteCoin";
            this.btnAddNoteCoin.Size = new System.Drawing.Size(42, 32);
            this.btnAddNoteCoin.Text = "NEW";
            this.btnAddNoteCoin.Click += new System.EventHandler(this.btnAddNoteCoin_Click);
            // 
            // btnDeleteCoinNote
            // 
            this.btnDeleteCoinNote.AutoSize = false;
            this.btnDeleteCoinNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteCoinNote.Image = Resources.remove_24x24;
            this.btnDeleteCoinNote.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteCoinNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteCoinNote.Name = "btnDeleteCoinNote";
            this.btnDeleteCoinNote.Size = new System.Drawing.Size(42, 32);
            this.btnDeleteCoinNote.Text = "DELETE";
            this.btnDeleteCoinNote.Click += new System.EventHandler(this.btnDeleteCoinNote_Click);
            // 
            // tabPAYMENT_TYPES
            // 
            this.tabPAYMENT_TYPES.Controls.Add(this.panelEx2);
            this.tabPAYMENT_TYPES.Location = new System.Drawing.Point(4, 44);
            this.tabPAYMENT_TYPES.Name = "tabPAYMENT_TYPES";
            this.tabPAYMENT_TYPES.Size = new System.Drawing.Size(624, 491);
            this.tabPAYMENT_TYPES.TabIndex = 3;
            this.tabPAYMENT_TYPES.Text = "PAYMENT_TYPES";
            this.tabPAYMENT_TYPES.UseVisualStyleBackColor = true;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx2.Size = new System.Drawing.Size(624, 491);
            this.panelEx2.TabIndex = 1;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.tblPaymentTypeButtons);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(13, 13);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(598, 465);
            this.panelEx3.TabIndex = 8;
            // 
            // tblPaymentTypeButtons
            // 
            this.tblPaymentTypeButtons.ColumnCount = 4;
            this.tblPaymentTypeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblPaymentTypeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblPaymentTypeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblPaymentTypeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentTypeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPaymentTypeButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPaymentTypeButtons.Location = new System.Drawing.Point(6, 6);
            this.tblPaymentTypeButtons.Name = "tblPaymentTypeButtons";
            this.tblPaymentTypeButtons.RowCount = 7;
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblPaymentTypeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPaymentTypeButtons.Size = new System.Drawing.Size(586, 453);
            this.tblPaymentTypeButtons.TabIndex = 0;
            // 
            // tabFOREIGN_CURRENCIES
            // 
            this.tabFOREIGN_CURRENCIES.Controls.Add(this.panelEx1);
            this.tabFOREIGN_CURRENCIES.Location = new System.Drawing.Point(4, 44);
            this.tabFOREIGN_CURRENCIES.Margin = new System.Windows.Forms.Padding(0);
            this.tabFOREIGN_CURRENCIES.Name = "tabFOREIGN_CURRENCIES";
            this.tabFOREIGN_CURRENCIES.Size = new System.Drawing.Size(624, 491);
            this.tabFOREIGN_CURRENCIES.TabIndex = 2;
            this.tabFOREIGN_CURRENCIES.Text = "FOREIGN_CURRENCIES";
            this.tabFOREIGN_CURRENCIES.UseVisualStyleBackColor = true;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.dgvMultiCurrency);
            this.panelEx1.Controls.Add(this.toolbarMultiCurrency);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(624, 491);
            this.panelEx1.TabIndex = 1;
            // 
            // dgvMultiCurrency
            // 
            this.dgvMultiCurrency.AllowUserToAddRows = false;
            this.dgvMultiCurrency.AllowUserToDeleteRows = false;
            this.dgvMultiCurrency.AllowUserToResizeRows = false;
            this.dgvMultiCurrency.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMultiCurrency.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMultiCurrency.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMultiCurrency.ColumnHeadersHeight = 29;
            this.dgvMultiCurrency.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.colCODE,
            this.SYMBOL,
            this.RATE});
            this.dgvMultiCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMultiCurrency.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMultiCurrency.Location = new System.Drawing.Point(13, 48);
            this.dgvMultiCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMultiCurrency.MultiSelect = false;
            this.dgvMultiCurrency.Name = "dgvMultiCurrency";
            this.dgvMultiCurrency.RowHeadersVisible = false;
            this.dgvMultiCurrency.RowHeadersWidth = 51;
            this.dgvMultiCurrency.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMultiCurrency.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMultiCurrency.Size = new System.Drawing.Size(598, 430);
            this.dgvMultiCurrency.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.FillWeight = 60F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "SERIAL";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.ToolTipText = "SERIAL";
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.FillWeight = 200F;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "CURRENCY";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "CURRENCY";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // colCODE
            // 
            this.colCODE.Frozen = true;
            this.colCODE.HeaderText = "CODE";
            this.colCODE.MinimumWidth = 6;
            this.colCODE.Name = "colCODE";
            this.colCODE.ReadOnly = true;
            this.colCODE.ToolTipText = "CODE";
            this.colCODE.Width = 80;
            // 
            // SYMBOL
            // 
            this.SYMBOL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SYMBOL.FillWeight = 80F;
            this.SYMBOL.Frozen = true;
            this.SYMBOL.HeaderText = "SYMBOL";
            this.SYMBOL.MinimumWidth = 6;
            this.SYMBOL.Name = "SYMBOL";
            this.SYMBOL.ReadOnly = true;
            this.SYMBOL.ToolTipText = "SYMBOL";
            this.SYMBOL.Width = 80;
            // 
            // RATE
            // 
            this.RATE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RATE.FillWeight = 90F;
            this.RATE.HeaderText = "RATE";
            this.RATE.MinimumWidth = 6;
            this.RATE.Name = "RATE";
            this.RATE.ToolTipText = "RATE";
            this.RATE.Width = 90;
            // 
            // toolbarMultiCurrency
            // 
            this.toolbarMultiCurrency.AutoSize = false;
            this.toolbarMultiCurrency.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolbarMultiCurrency.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddCurrency,
            this.toolStripSeparator1});
            this.toolbarMultiCurrency.Location = new System.Drawing.Point(13, 13);
            this.toolbarMultiCurrency.Name = "toolbarMultiCurrency";
            this.toolbarMultiCurrency.Size = new System.Drawing.Size(598, 35);
            this.toolbarMultiCurrency.TabIndex = 7;
            this.toolbarMultiCurrency.Text = "toolStrip1";
            // 
            // btnAddCurrency
            // 
            this.btnAddCurrency.AutoSize = false;
            this.btnAddCurrency.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddCurrency.Image = Resources.new_24x24;
            this.btnAddCurrency.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddCurrency.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddCurrency.Name = "btnAddCurrency";
            this.btnAddCurrency.Size = new System.Drawing.Size(42, 32);
            this.btnAddCurrency.Text = "NEW";
            this.btnAddCurrency.Click += new System.EventHandler(this.btnAddCurrency_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 585);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(648, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(202, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(327, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(648, 30);
            this.lblHeading.TabIndex = 4;
            this.lblHeading.Text = "ACCOUNTING_OPTIONS";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AccountingOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(650, 650);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountingOptionsDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACCOUNTING_OPTIONS";
            this.Load += new System.EventHandler(this.AccountingOptionsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabGENERAL.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.tabNOTES_COINS.ResumeLayout(false);
            this.pnlNotesCoins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotesCoins)).EndInit();
            this.toolbarNotesCoins.ResumeLayout(false);
            this.toolbarNotesCoins.PerformLayout();
            this.tabPAYMENT_TYPES.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.tabFOREIGN_CURRENCIES.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultiCurrency)).EndInit();
            this.toolbarMultiCurrency.ResumeLayout(false);
            this.toolbarMultiCurrency.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer container that owns the components created with it, such as the
        /// TableLayoutPanelEx instances, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.TabControlEx ctrlTab;
        private System.Windows.Forms.TabPage tabGENERAL;
        private ElteRio.Windows.CheckBoxEx cbForceStartEndOfDay;
        private System.Windows.Forms.TabPage tabNOTES_COINS;
        private ElteRio.Windows.PanelEx pnlGeneral;
        private ElteRio.Windows.PanelEx pnlNotesCoins;
        /// <summary>
        /// Denomination grid. Users cannot add or delete rows through the grid itself, so rows
        /// change only through btnAddNoteCoin_Click and btnDeleteCoinNote_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvNotesCoins;
        private System.Windows.Forms.ToolStrip toolbarNotesCoins;
        private System.Windows.Forms.ToolStripButton btnAddNoteCoin;
        private System.Windows.Forms.ToolStripButton btnDeleteCoinNote;
        private ElteRio.Windows.CheckBoxEx cbEnableStartEndOfDay;
        private ElteRio.Windows.Spacer spacer1;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.Spacer spacer2;
        private ElteRio.Windows.CheckBoxEx cbOnCreditSaleSupervisorOverrideRequired;
        private ElteRio.Windows.Spacer spacer3;
        /// <summary>
        /// Its CheckedChanged event runs cbEnableMultiCurrency_CheckedChanged, which shows or hides
        /// tabFOREIGN_CURRENCIES.
        /// </summary>
        private ElteRio.Windows.CheckBoxEx cbEnableForeignCurrency;
        private System.Windows.Forms.TabPage tabFOREIGN_CURRENCIES;
        private ElteRio.Windows.PanelEx panelEx1;
        /// <summary>
        /// Foreign-currency grid. Every column except RATE is read-only, and rows are added only
        /// through btnAddCurrency_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMultiCurrency;
        private System.Windows.Forms.ToolStrip toolbarMultiCurrency;
        private System.Windows.Forms.ToolStripButton btnAddCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOTE_COIN;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ElteRio.Windows.Spacer spacer4;
        private ElteRio.Windows.CheckBoxEx cbEnableCustomerCreditLimitValidation;
        private ElteRio.Windows.CheckBoxEx cbEnableSupplierCreditLimitValidation;
        private ElteRio.Windows.Spacer spacer5;
        private ElteRio.Windows.Spacer spacer6;
        /// <summary>
        /// Base-currency picker. Each item's Tag holds a VMLSTCurrency, which btnSave_Click
        /// requires before it saves anything.
        /// </summary>
        private ElteRio.Windows.ComboBoxStringValueField cboCurrency;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.Spacer spacer7;
        private System.Windows.Forms.TabPage tabPAYMENT_TYPES;
        private ElteRio.Windows.PanelEx panelEx2;
        private ElteRio.Windows.PanelEx panelEx3;
        /// <summary>
        /// Payment-type table filled at run time in Load. Column 0 holds the enable picture, column
        /// 1 the payment-type button and column 2 the arrow panel; btnSave_Click reads columns 0
        /// and 1 back by row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblPaymentTypeButtons;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SYMBOL;
        private System.Windows.Forms.DataGridViewTextBoxColumn RATE;
        /// <summary>
        /// Its CheckedChanged event runs cbEnableLaybySales_CheckedChanged, which asks for the
        /// lay-by disclaimer.
        /// </summary>
        private ElteRio.Windows.CheckBoxEx cbEnableLaybySales;
        private ElteRio.Windows.Spacer spacer8;
        private ElteRio.Windows.CheckBoxEx cbEnableDepositItems;
        private ElteRio.Windows.CheckBoxEx cbDoNotAllowSalesAfterUserCompletedEndOfDay;
        private ElteRio.Windows.Spacer spacer9;
	}
}
