/*
 * Maps the columns of a comma-separated file onto five purchase-order fields, then reads the file
 * on a worker thread and matches each row to a cached sellable item. On load the first line is
 * split into tokens that prefill a one-to-one mapping and fill one hidden dropdown, which is laid
 * over a grid cell when that cell is clicked. Each mapping cell's Tag holds a dropdown index: 0
 * means unmapped and n means file column n-1. Import turns these Tags into a zero-based column map
 * and looks each parsed row up by code, then by name. Matches go into the item list, optionally
 * merged by item id, and unmatched rows are recorded as not found. SelectedFileName and the option
 * flags must be set before the form loads, and the result lists are read after it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using System.IO;
using System.Threading.Tasks;

namespace ElteRio.LinkedPOS
{
	public class ImportPurchaseOrderItemsFromCSVFileDialog : ThemedForm
	{
		#region Column Constants
		/// <summary>
		/// Grid row positions of the five fields and also the keys of the column map built on
		/// import; Load adds the rows in this same order, so the two must change together.
		/// </summary>
		public const int ROW_INDEX_ITEM_CODE = 0;
		public const int ROW_INDEX_ITEM_NAME = 1;
		public const int ROW_INDEX_ITEM_PRICE = 2;
		public const int ROW_INDEX_ITEM_QTY = 3;
		public const int ROW_INDEX_ITEM_EXPIRY = 4;
		#endregion
		
		#region Private Member
		/// <summary>
		/// Lookup switches read on the worker thread: code lookup is tried first, and name lookup
		/// only when the code gives no match.
		/// </summary>
		private bool m_FindItemByItemCode;
		private bool m_FindItemByItemName;
		private bool m_IncludeItemsWithZeroQuantity;
		private bool m_MergeRepeatedItems;
		private string m_SelectedSourceType = "";
		private string m_SelectedFileName = "";
		/// <summary>
		/// Matched items with the file's price and quantity; import appends to this list and never
		/// clears it.
		/// </summary>
		private List<VMItem> m_ItemsList = new List<VMItem>();
		private List<CImportPurchaseOrderItemsViewModel> m_ItemsNotFound = new List<CImportPurchaseOrderItemsViewModel>();
		/// <summary>
		/// Keyed by ItemIdPK, ignoring case, and filled only when merging. It holds the same
		/// objects as m_ItemsList, so adding quantity here also changes the listed entry.
		/// </summary>
		private Dictionary<string, VMItem> m_PurchaseOrderItemsCollection = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);
		private string m_Line1 = "";
		private string[] m_Line1Tokens;
		/// <summary>
		/// One dropdown reused for every mapping cell: it is moved over the clicked cell, and its
		/// Tag points at that cell.
		/// </summary>
		private ComboBox m_ExternalColumns;
		#endregion

		#region Designer Members
		private IContainer components;
		private Heading1 lblHeading;
		private ButtonEx btnCancel;
		private ButtonEx btnImport;
		private PanelEx pnlClientArea;
		private CheckBoxEx cbFirstRowContainsColumnHeaders;
		private PanelEx pnlGridWrapper;
		private DataGridView dgvColumnMapping;
		private DataGridViewTextBoxColumn ItemColumns;
		private DataGridViewTextBoxColumn ExternlaColumns;
		private TableLayoutPanelEx tblMain;
		private TableLayoutPanelEx tableLayoutPanel1;
		#endregion
		
		#region Public Properties
		public string SelectedSourceType
		{
			get { return m_SelectedSourceType; }
			set { m_SelectedSourceType = value; }
		}

		/// <summary>
		/// Load opens this path to read the first line and import reads it again, so it must be set
		/// before the form is shown.
		/// </summary>
		public string SelectedFileName
		{
			get { return m_SelectedFileName; }
			set { m_SelectedFileName = value; }
		}
		
		public bool FindItemByItemCode
		{
			get { return m_FindItemByItemCode; }
			set { m_FindItemByItemCode = value; }
		}
		
		public bool FindItemByItemName
		{
			get { return m_FindItemByItemName; }
			set { m_FindItemByItemName = value; }
		}
		
		public bool IncludeItemsWithZeroQuantity
		{
			get { return m_IncludeItemsWithZeroQuantity; }
			set { m_IncludeItemsWithZeroQuantity = value; }
		}
		
		public bool MergeRepeatedItems
		{
			get { return m_MergeRepeatedItems; }
			set { m_MergeRepeatedItems = value; }
		}
		
		/// <summary>
		/// Output list, also replaceable before import so results are appended to a caller's list.
		/// </summary>
		public List<VMItem> _ItemsList
		{
			get { return m_ItemsList; }
			set { m_ItemsList = value; }
		}
		
		public List<CImportPurchaseOrderItemsViewModel> ItemsNotFound
		{
			get { return m_ItemsNotFound; }
		}

		public Dictionary<string, VMItem> _PurchaseOrderItemsCollection
		{
			get { return m_PurchaseOrderItemsCollection; }
		}
		#endregion

		public ImportPurchaseOrderItemsFromCSVFileDialog()
		{
			CLocale.SetLayout(this);
			InitializeComponent();
			// Added to the grid's own controls so cell display rectangles can be used directly as
			// its size and location.
			m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
			dgvColumnMapping.Controls.Add(m_ExternalColumns);
			m_ExternalColumns.SelectedIndexChanged += new EventHandler(ExternalColumns_SelectedIndexChanged);
		}

		#region User Interface Methods
		private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
		{
			if (DesignMode) { return; }
			try
			{
				// FileShare.None opens the file exclusively. Any open or read error leaves m_Line1
				// null, so the check below shows the error and Import stays disabled.
				using (FileStream fileStream = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
				{
					using (StreamReader streamReader = new StreamReader(fileStream))
					{
						this.m_Line1 = streamReader.ReadLine();
					}
				}
			}
			catch
			{
				this.m_Line1 = null;
				this.btnImport.Enabled = false;
			}

			// The mapping rows are still built on this path, but no tokens are loaded, so every
			// field stays unmapped.
			if (string.IsNullOrWhiteSpace(m_Line1))
			{
				Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
				this.btnImport.Enabled = false;
			}

			DataGridViewRow row = null;
			DataGridViewTextBoxCell headerCell = null;
			DataGridViewTextBoxCell valueCell = null;

			// Rows follow the ROW_INDEX constants. Column 0 holds the field label and column 1
			// holds the chosen file column, whose Tag stores the dropdown index.
			row = new DataGridViewRow();
			headerCell = new DataGridViewTextBoxCell();
			headerCell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
			headerCell.Style.BackColor = SystemColors.Control;
			row.Cells.Add(headerCell);

			valueCell = new DataGridViewTextBoxCell();
			row.Cells.Add(valueCell);
			this.dgvColumnMapping.Rows.Add(row);

			row = new DataGridViewRow();
			headerCell = new DataGridViewTextBoxCell();
			headerCell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
			headerCell.Style.BackColor = SystemColors.Control;
			row.Cells.Add(headerCell);

			valueCell = new DataGridViewTextBoxCell();
			row.Cells.Add(valueCell);
			this.dgvColumnMapping.Rows.Add(row);

			row = new DataGridViewRow();
			headerCell = new DataGridViewTextBoxCell();
			headerCell.Value = CLocale.GetTextByName("PURCHASE_PRICE", "Purchase Price");
			headerCell.Style.BackColor = SystemColors.Control;
			row.Cells.Add(headerCell);

			valueCell = new DataGridViewTextBoxCell();
			row.Cells.Add(valueCell);
			this.dgvColumnMapping.Rows.Add(row);

			row = new DataGridViewRow();
			headerCell = new DataGridViewTextBoxCell();
			headerCell.Value = CLocale.GetTextByName("PURCHASED_QUANTITY", "Purchased Quantity");
			headerCell.Style.BackColor = SystemColors.Control;
			row.Cells.Add(headerCell);

			valueCell = new DataGridViewTextBoxCell();
			row.Cells.Add(valueCell);
			this.dgvColumnMapping.Rows.Add(row);

			row = new DataGridViewRow();
			headerCell = new DataGridViewTextBoxCell();
			headerCell.Value = CLocale.GetTextByName("EXPIRY", "Expiry");
			headerCell.Style.BackColor = SystemColors.Control;
			row.Cells.Add(headerCell);

			valueCell = new DataGridViewTextBoxCell();
			row.Cells.Add(valueCell);
			this.dgvColumnMapping.Rows.Add(row);

			if (!string.IsNullOrWhiteSpace(m_Line1))
			{
				// Splits on commas only, with no quote handling. The tokens serve as column names
				// whether or not the first row is a header.
				PreparingColoumnsMapping(this.m_Line1Tokens = this.m_Line1.Split(new char[] { ',' }));
			}
		}

		/// <summary>
		/// Default mapping: field i gets token i with Tag i+1, or an empty value and Tag 0 if the
		/// line has fewer tokens. Example: "SKU,Name,Price" maps code, name and price to Tags 1, 2,
		/// 3 and leaves quantity and expiry at 0.
		/// </summary>
		private void PreparingColoumnsMapping(string[] tokens)
		{
			if (tokens == null || tokens.Length == 0) { return; }
			dgvColumnMapping.Rows[0].Cells[1].Value = (tokens != null && tokens.Length > 0) ? tokens[0] : "";
			dgvColumnMapping.Rows[0].Cells[1].Tag = (tokens == null || tokens.Length == 0) ? 0 : 1;

			dgvColumnMapping.Rows[1].Cells[1].Value = (tokens != null && tokens.Length > 1) ? tokens[1] : "";
			dgvColumnMapping.Rows[1].Cells[1].Tag = (tokens != null && tokens.Length > 1) ? 2 : 0;

			dgvColumnMapping.Rows[2].Cells[1].Value = (tokens != null && tokens.Length > 2) ? tokens[2] : "";
			dgvColumnMapping.Rows[2].Cells[1].Tag = (tokens != null && tokens.Length > 2) ? 3 : 0;

			dgvColumnMapping.Rows[3].Cells[1].Value = (tokens != null && tokens.Length > 3) ? tokens[3] : "";
			dgvColumnMapping.Rows[3].Cells[1].Tag = (tokens != null && tokens.Length > 3) ? 4 : 0;

			dgvColumnMapping.Rows[4].Cells[1].Value = (tokens != null && tokens.Length > 4) ? tokens[4] : "";
			dgvColumnMapping.Rows[4].Cells[1].Tag = (tokens != null && tokens.Length > 4) ? 5 : 0;

			m_ExternalColumns.Items.Clear();
			// Index 0 is the blank entry, so each token's dropdown index is its column position
			// plus one, matching the Tags set above.
			m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
			for (int i = 0; i < tokens.Length; i ++) { m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[i], Value = i + 1 }); }
		}

		private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only the mapping column reacts; a header click has RowIndex -1 and is ignored.
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				Rectangle rectangle = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				m_ExternalColumns.Size = new Size(rectangle.Width, rectangle.Height);
				m_ExternalColumns.Location = new Point(rectangle.X, rectangle.Y);
				m_ExternalColumns.Visible = true;
				m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

				// Preselects the cell's current mapping. Changing SelectedIndex can raise
				// SelectedIndexChanged, whose handler writes the cell and hides the box, so the
				// box is made visible again below.
				int? selectedIndex = dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag.ToInt32(-1);
				if (selectedIndex >= 0)
				{
					m_ExternalColumns.SelectedIndex = selectedIndex.Value;
				}
				m_ExternalColumns.Visible = true;
			}
		}

		private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A -1 index (no selection) is ignored. Picking the blank entry stores Tag 0, which
			// leaves the field unmapped on import.
			if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
			{
				((DataGridViewCell)m_ExternalColumns.Tag).Value = (m_ExternalColumns.SelectedItem as CListBoxInt32Item).Text;
				((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
				m_ExternalColumns.Visible = false;
			}
		}
		#endregion

		#region User Actions
		/// <summary>
		/// Validates the mapping, starts the worker that reads every line, shows the wait dialog,
		/// lists the rows that were not found, then closes with OK.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			Dictionary<int, int> colMap = new Dictionary<int, int>();
			// Tag minus one gives the zero-based file column: Tag 3 becomes column 2, and Tag 0
			// becomes -1 for an unmapped field.
			colMap[ROW_INDEX_ITEM_CODE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Tag.ToInt32(-1).Value - 1;
			colMap[ROW_INDEX_ITEM_NAME] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Tag.ToInt32(-1).Value - 1;
			colMap[ROW_INDEX_ITEM_PRICE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Tag.ToInt32(-1).Value - 1;
			colMap[ROW_INDEX_ITEM_QTY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_QTY].Cells[1].Tag.ToInt32(-1).Value - 1;
			colMap[ROW_INDEX_ITEM_EXPIRY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXPIRY].Cells[1].Tag.ToInt32(-1).Value - 1;

			// Name is the only required mapping, since lookup by name is the fallback when a code
			// is missing or unmatched.
			if (colMap[ROW_INDEX_ITEM_NAME] < 0)
			{
				Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
				return;
			}

			// Read here on the UI thread; the worker uses this captured value.
			bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

			// One log file per day under Logs in the application directory. File.AppendAllText
			// creates the file but not the folder, so Logs must already exist.
			string logFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("{0}.log", $"Item_Import_{DateTime.Now.ToString("dd-MM-yyyy")}"));
			File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);
			File.AppendAllText(logFilePath, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
			File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);

			// These locals are captured by the worker lambda and overwritten for each line.
			string line = string.Empty;
			CImportPurchaseOrderItemsViewModel vmPurchaseOrderItemImport = null;
			VMItem _Item = null;
			VMItem _CopyOfItem = null;
			string lookupKeyItemCodeOrName = string.Empty;

			Task.Run(() =>
			{
				try
				{
					using (FileStream fileStream = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
					{
						using (StreamReader streamReader = new StreamReader(fileStream))
						{
							int lineCounter = 0;
							// ReadLine returns null at end of file. That null is skipped as
							// whitespace, and the loop condition then stops the loop. A failed
							// read ends the loop and goes to the outer catch.
							do
							{
								try
								{
									lineCounter++;
									line = streamReader.ReadLine();
								}
								catch { throw; }
								// lineCounter starts at 1, so only the physical first line is
								// skipped, and only when the header box is checked.
								if (lineCounter == 1 && skipFirstRow) { continue; }
								if (string.IsNullOrWhiteSpace(line)) { continue; }
								
								// Parses the line using the column map. Invalid rows are logged
								// with their reason and are not added to the not-found list.
								vmPurchaseOrderItemImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(line, ',', colMap);
								if (!vmPurchaseOrderItemImport.IsValid)
								{
									CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, $"Failed to import line : {line}. Failed Reason : {vmPurchaseOrderItemImport.FailReason}");
									continue;
								}

								WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmPurchaseOrderItemImport.ItemName));
								_Item = null;
								// A code match needs code lookup enabled and a non-blank trimmed
								// code that is present in the code cache.
								lookupKeyItemCodeOrName = vmPurchaseOrderItemImport.ItemCode?.Trim() ?? "";
								if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) && FindItemByItemCode
									&& CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
								{
									_Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
								}

								// Name lookup runs only when no code match was found, under the
								// same rules against the name cache.
								if (_Item == null)
								{
									lookupKeyItemCodeOrName = vmPurchaseOrderItemImport.ItemName?.Trim() ?? "";
									if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) && FindItemByItemName
										&& CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
									{
										_Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
									}
								}

								if (_Item != null)
								{
									// Fills a new VMItem from the cached one, so the price and
									// quantity set next change only that new object and leave the
									// cache entry as it was.
									_CopyOfItem = new VMItem().InjectFrom<VMItem>(_Item);
									_CopyOfItem.PurchasePricePerUnit = vmPurchaseOrderItemImport.ItemPrice.ToDecimal(0).Value;
									_CopyOfItem.PurchasedQuantity = vmPurchaseOrderItemImport.Quantity.ToDecimal(0).Value;

									// Rows with zero or negative quantity are dropped unless
									// zero-quantity items are included.
									if (_CopyOfItem.PurchasedQuantity > 0 || this.IncludeItemsWithZeroQuantity)
									{
										// With merging, the first row for an item id is added, and
										// later rows only add their quantity. Example: A ×2 at
										// 5.00 then A ×3 at 6.00 gives one entry, A ×5 at 5.00.
										if (MergeRepeatedItems)
										{
											if (!m_PurchaseOrderItemsCollection.ContainsKey(_CopyOfItem.ItemIdPK))
											{
												m_ItemsList.Add(_CopyOfItem);
												m_PurchaseOrderItemsCollection.Add(_CopyOfItem.ItemIdPK, _CopyOfItem);
											}
											else
											{
												m_PurchaseOrderItemsCollection[_CopyOfItem.ItemIdPK].PurchasedQuantity += _CopyOfItem.PurchasedQuantity;
											}
										}
										else
										{
											// Without merging, every matching row becomes its own
											// entry, repeats included.
											m_ItemsList.Add(_CopyOfItem);
										}
									}
								}
								else
								{
									// Kept for the summary shown after import and for the caller
									// through ItemsNotFound.
									m_ItemsNotFound.Add(vmPurchaseOrderItemImport);
									CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, $"Item not found : {line}");
								}
							} while (line != null);
						}
					}

					CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); return; });
				}
				catch (Exception ex)
				{
					CLoggingHelper.INSTANCE.Write(ex);
					CUtility.InvokeUIMethod(this, () =>
					{
						Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
						return;
					});
				}
				finally
				{
					// Runs after both success and failure, so the wait dialog is hidden on either
					// path.
					CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); return; });
				}
			});
			// Shown from the UI thread after the worker has been started.
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

			// Each unmatched row is listed as code,name,quantity, with nulls shown as empty, in a
			// log view dialog before this dialog closes.
			if (m_ItemsNotFound.Count > 0)
			{
				StringBuilder sb = new StringBuilder();

				sb.AppendLine("Item not found...");

				for (int i = 0; i < m_ItemsNotFound.Count; i ++)
				{
					sb.AppendFormat("{0},{1},{2}", m_ItemsNotFound[i].ItemCode ?? "", m_ItemsNotFound[i].ItemName ?? "", m_ItemsNotFound[i].Quantity ?? "");
					sb.AppendLine();
				}

				ViewLogDialog viewLogTextDialog1 = new ViewLogDialog();
				viewLogTextDialog1.LogText = sb.ToString();
				using (ViewLogDialog d = viewLogTextDialog1) { d.ShowDialog(); }
				sb.Clear(); sb.Length = 0; sb = null;
			}

			// OK signals the caller to read _ItemsList, _PurchaseOrderItemsCollection and
			// ItemsNotFound.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel leaves the result lists untouched.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region Designer Methods
		/// <summary>
		/// Disposes the designer component container along with the form.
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
		/// Lays out the heading, the header checkbox, the two-column read-only mapping grid and the
		/// Import and Cancel buttons. It wires the click, cell-click and Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportPurchaseOrderItemsFromCSVFileDialog));
			this.tblMain = new TableLayoutPanelEx(this.components);
			this.lblHeading = new Heading1();
			this.tableLayoutPanel1 = new TableLayoutPanelEx(this.components);
			this.btnCancel = new ButtonEx();
			this.btnImport = new ButtonEx();
			this.pnlClientArea = new PanelEx();
			this.pnlGridWrapper = new PanelEx();
			this.dgvColumnMapping = new DataGridView();
			this.ItemColumns = new DataGridViewTextBoxColumn();
			this.ExternlaColumns = new DataGridViewTextBoxColumn();
			this.cbFirstRowContainsColumnHeaders = new CheckBoxEx();
			this.tblMain.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlClientArea.SuspendLayout();
			this.pnlGridWrapper.SuspendLayout();
			((ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
			this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
			this.tblMain.Dock = DockStyle.Fill;
			this.tblMain.Location = new Point(1, 24);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 3;
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tblMain.Size = new Size(548, 575);
			this.tblMain.TabIndex = 0;
			// 
			// lblHeading
			// 
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
			this.lblHeading.Dock = DockStyle.Fill;
			this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
			this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
			this.lblHeading.Location = new Point(0, 0);
			this.lblHeading.Margin = new Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new Size(548, 30);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "IMPORT_PURCHASE_ORDER_ITEMS";
			this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 535);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(548, 40);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DisplayText = "";
			this.btnCancel.Dock = DockStyle.Fill;
			this.btnCancel.Font = new Font("Tahoma", 9.5F);
			this.btnCancel.Location = new Point(277, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(119, 34);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "CANCEL";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnImport
			// 
			this.btnImport.DisplayText = "";
			this.btnImport.Dock = DockStyle.Fill;
			this.btnImport.Font = new Font("Tahoma", 9.5F);
			this.btnImport.Location = new Point(152, 3);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new Size(119, 34);
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "IMPORT";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			// 
			// pnlClientArea
			// 
			this.pnlClientArea.Controls.Add(this.pnlGridWrapper);
			this.pnlClientArea.Controls.Add(this.cbFirstRowContainsColumnHeaders);
			this.pnlClientArea.Dock = DockStyle.Fill;
			this.pnlClientArea.Location = new Point(5, 35);
			this.pnlClientArea.Margin = new Padding(5);
			this.pnlClientArea.Name = "pnlClientArea";
			this.pnlClientArea.Padding = new Padding(10);
			this.pnlClientArea.Size = new Size(538, 495);
			this.pnlClientArea.TabIndex = 2;
			// 
			// pnlGridWrapper
			// 
			this.pnlGridWrapper.Controls.Add(this.dgvColumnMapping);
			this.pnlGridWrapper.Dock = DockStyle.Fill;
			this.pnlGridWrapper.Location = new Point(15, 35);
			this.pnlGridWrapper.Name = "pnlGridWrapper";
			this.pnlGridWrapper.Size = new Size(508, 445);
			this.pnlGridWrapper.TabIndex = 1;
			// 
			// dgvColumnMapping
			// 
			this.dgvColumnMapping.AllowUserToAddRows = false;
			this.dgvColumnMapping.AllowUserToDeleteRows = false;
			this.dgvColumnMapping.AllowUserToResizeRows = false;
			this.dgvColumnMapping.BackgroundColor = Color.White;
			columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			columnHeaderStyle.BackColor = SystemColors.ControlDark;
			columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			columnHeaderStyle.ForeColor = SystemColors.ControlText;
			columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			this.dgvColumnMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvColumnMapping.Columns.AddRange(new DataGridViewColumn[] { this.ItemColumns, this.ExternlaColumns });
			this.dgvColumnMapping.Dock = DockStyle.Fill;
			this.dgvColumnMapping.Location = new Point(6, 6);
			this.dgvColumnMapping.Name = "dgvColumnMapping";
			this.dgvColumnMapping.RowHeadersVisible = false;
			this.dgvColumnMapping.ScrollBars = ScrollBars.None;
			this.dgvColumnMapping.Size = new Size(496, 433);
			this.dgvColumnMapping.TabIndex = 2;
			this.dgvColumnMapping.CellClick += new DataGridViewCellEventHandler(this.dgvColumnMapping_CellClick);
			// 
			// ItemColumns
			// 
			this.ItemColumns.Frozen = true;
			this.ItemColumns.HeaderText = "Item Columns";
			this.ItemColumns.Name = "ItemColumns";
			this.ItemColumns.ReadOnly = true;
			this.ItemColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ItemColumns.Width = 225;
			// 
			// ExternlaColumns
			// 
			this.ExternlaColumns.HeaderText = "ExternlaColumns";
			this.ExternlaColumns.Name = "ExternlaColumns";
			this.ExternlaColumns.ReadOnly = true;
			this.ExternlaColumns.Resizable = DataGridViewTriState.True;
			this.ExternlaColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ExternlaColumns.Width = 267;
			// 
			// cbFirstRowContainsColumnHeaders
			// 
			this.cbFirstRowContainsColumnHeaders.AutoSize = true;
			this.cbFirstRowContainsColumnHeaders.Dock = DockStyle.Top;
			this.cbFirstRowContainsColumnHeaders.Location = new Point(15, 15);
			this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
			this.cbFirstRowContainsColumnHeaders.Size = new Size(508, 20);
			this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
			this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
			this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
			// 
			// ImportPurchaseOrderItemsFromCSVFileDialog
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(550, 600);
			this.Controls.Add(this.tblMain);
			this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(400, 32);
			this.Name = "ImportPurchaseOrderItemsFromCSVFileDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "IMPORT_PURCHASE_ORDER_ITEMS";
			this.Load += new EventHandler(this.ImportItemsFromCSVFileDialog_Load);
			this.tblMain.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlClientArea.ResumeLayout(false);
			this.pnlClientArea.PerformLayout();
			this.pnlGridWrapper.ResumeLayout(false);
			((ISupportInitialize)(this.dgvColumnMapping)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
