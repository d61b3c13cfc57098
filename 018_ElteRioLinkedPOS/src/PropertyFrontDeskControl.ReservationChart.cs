/*
 * Sets up a front-desk screen and keeps a month reservation chart on an iGrid, plus a timed alert
 * for stays due out or due in. The load handler translates captions, builds one tab per floor from
 * a stored floor-plan setting, adds one button per property service and lays out the chart grid.
 * The chart has two frozen columns (floor and unit), then one column per day keyed "yyyy-MM-dd",
 * and one row per unit keyed "floorId_unitId". Reservation bars are drawn by spanning the first
 * day cell of a row, and CellMap links that cell's "row,col" text to a reservation id for hover
 * and click handling. CreatePropertyChart must run before RefreshPropertyReservationChart, because
 * the refresh finds its rows and columns by those keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Dynamic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
	public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
	{
		private void PropertyFrontDeskControl_Load(object sender, EventArgs e)
		{
			// In the designer, all runtime setup is skipped, including service calls and the clock
			// subscription.
			if (this.DesignMode) return;

			// The lowest month Prev Month can reach starts as the first of the current month.
			// RefreshPropertyReservationChart lowers it to the earliest start of any open
			// reservation.
			m_MinimumMonthChart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			m_ActiveMonthChart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

			// Each control's design-time text is used as the name key, and the looked-up text
			// replaces it.
			btnAddGuestPayment.Text = CLocale.GetTextByName(btnAddGuestPayment.Text);
			btnDeleteCharges.Text = CLocale.GetTextByName(btnDeleteCharges.Text);
			btnAdjustPrice.Text = CLocale.GetTextByName(btnAdjustPrice.Text);

			btnCheckOut.Text = CLocale.GetTextByName(btnCheckOut.Text);
			btnCheckIn.Text = CLocale.GetTextByName(btnCheckIn.Text);
			btnReserve.Text = CLocale.GetTextByName(btnReserve.Text);
			btnPrintReservation.Text = CLocale.GetTextByName(btnPrintReservation.Text);
			btnClear.Text = CLocale.GetTextByName(btnClear.Text);
			btnVoid.Text = CLocale.GetTextByName(btnVoid.Text);

			lblFloor.Text = CLocale.GetTextByName(lblFloor.Text);
			lblUnit.Text = CLocale.GetTextByName(lblUnit.Text);

			// Grid column headers are translated the same way, using their design-time header text
			// as the key.
			foreach (DataGridViewColumn gcol in GridPropertyCharges.Columns)
			{
				gcol.HeaderText = CLocale.GetTextByName(gcol.HeaderText);
			}

			foreach (DataGridViewColumn gcol in GridGuestPayments.Columns)
			{
				gcol.HeaderText = CLocale.GetTextByName(gcol.HeaderText);
			}

			lblSubTotal.Text = CLocale.GetTextByName(lblSubTotal.Text);
			lblDiscount.Text = CLocale.GetTextByName(lblDiscount.Text);
			lblTax.Text = CLocale.GetTextByName(lblTax.Text);
			lblTaxable.Text = CLocale.GetTextByName(lblTaxable.Text);
			lblTotal.Text = CLocale.GetTextByName(lblTotal.Text);

			lblDue.Text = CLocale.GetTextByName(lblDue.Text);
			lblPaid.Text = CLocale.GetTextByName(lblPaid.Text);
			lblBalance.Text = CLocale.GetTextByName(lblBalance.Text);

			CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk = CAppConfig.SalesDeskId;

			this.Text = CLocale.GetTextByName("TERMINAL");

			// The control fills the primary screen's working area from the top-left corner.
			this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			this.Location = new Point(0, 0);


			//Create property floor plan
			try
			{
				// The floor plan is opened only when the setting loads and its value is not blank.
				// Otherwise no floor tabs are created.
				VMSettings vsetting = new VMSettings();

				//Load floor plan
				if (vsetting.LoadSetting("PROPERTY FLOOR PLAN")
					&& !string.IsNullOrWhiteSpace(vsetting.SettingValueEx))
				{
					m_PropertyFloorPlan.Open(vsetting.SettingValueEx);

					// Each floor gets a tab holding a docked display canvas that reports object
					// activation. The floor is also stored by its id in m_PropertyFloorPlanMap,
					// which is later handed to the overdue alert dialog.
					for (int i = 0, total = m_PropertyFloorPlan.Floors.Count; i < total; i++)
					{
						TabPage tp = new TabPage
						{
							Padding = new Padding(0),
							Text = m_PropertyFloorPlan.Floors[i].PropertyFloorName
						};
						ctrlTablPropertyFloorLayout.TabPages.Add(tp);

						PropertyFloorDisplayCanvas c = new PropertyFloorDisplayCanvas(0);
						c.SetFloor(m_PropertyFloorPlan.Floors[i], 0);

						tp.Controls.Add(c);
						c.Dock = DockStyle.Fill;
						c.OnPropertyFloorDisplayObjectActivated += OnPropertyFloorDisplayObjectActivated_Handler;

						m_PropertyFloorPlanMap.Add(m_PropertyFloorPlan.Floors[i].PropertyFloorId, m_PropertyFloorPlan.Floors[i]);
					}
				}
			}
			catch (Exception ex)
			{
				CLoggingHelper.INSTANCE.Write(ex);
			}

			// Services are sorted by name. Each button carries its service item in Tag for
			// btnPropertyService_Click, and no buttons are added if the list call does not return
			// OK.
			List<VMLSTPropertyServices> vmpslist = new List<VMLSTPropertyServices>();
			if (CClientContext.Current.LinkedPOS.GetPropertyServicesList(ref vmpslist) == enReturnCode.OK)
			{
				vmpslist = vmpslist.OrderBy(psl => psl.PropertyServiceName).ToList();
				VMLSTPropertyServices vmpsitem = null;
				for (int i = 0; i < vmpslist.Count; i++)
				{
					vmpsitem = vmpslist[i];

					ButtonFlat btnService = new ButtonFlat
					{
						Size = new System.Drawing.Size(115, 85),
						_ButtonType = enButtonType.Info,
						_TranslationEnabled = false,
						Text = vmpsitem.PropertyServiceName,
						_WrapText = true,
						Tag = vmpsitem
					};

					pnlServicesWrapper.Controls.Add(btnService);
					btnService.Click += btnPropertyService_Click;
				}
			}

			EnableDisableButtons();

			// These fonts must exist before CreatePropertyChart runs: fTaskFont styles unit names
			// and fStaffFont styles reservation bar text.
			fTaskFont = new Font(GridPropertyChart.Font, FontStyle.Bold);
			fStaffFont = new Font("Tahoma", 9f, FontStyle.Bold);
			fDayFont = new Font("Tahoma", 9f, FontStyle.Regular);
			fFloorFont = new Font("Arial", 10f, FontStyle.Bold);
			fUnitFont = new Font("Arial", 10f, FontStyle.Regular);

			// Only the grid layout is built here. Bars appear once RefreshPropertyReservationChart
			// runs, on chart tab selection or month navigation.
			CreatePropertyChart(DateTime.Now.Month, DateTime.Now.Year);

			List<VMLSTPropertyUnitTypes> _list = new List<VMLSTPropertyUnitTypes>();
			CClientContext.Current.LinkedPOS.GetPropertyUnitTypesList(ref _list, null);

			// An "Any" entry with value -1 always comes first. It is then selected by exact text,
			// so it wins over any unit type that happens to share the same name.
			cboSearchPropertyUnitTypes.Items.Add(new CListBoxInt32Item
			{
				Text = CLocale.GetTextByName("ANY", "Any"),
				Value = -1,
				Tag = new VMLSTPropertyUnitTypes { PropertyUnitTypeIdPK = -1, PropertyUnitTypeName = CLocale.GetTextByName("ANY", "Any"), StatusIdFK = 1, StatusName = CLocale.GetTextByName("ACTIVE", "Active") }
			});

			if (_list?.Count > 0)
			{
				foreach (VMLSTPropertyUnitTypes _utype in _list)
				{
					cboSearchPropertyUnitTypes.Items.Add(new CListBoxInt32Item
					{
						Text = _utype.PropertyUnitTypeName,
						Value = _utype.PropertyUnitTypeIdPK,
						Tag = _utype
					});
				}
			}

			cboSearchPropertyUnitTypes.SelectedIndex = cboSearchPropertyUnitTypes.FindStringExact(CLocale.GetTextByName("ANY", "Any"));

			dtpSearchFrom.Format = DateTimePickerFormat.Custom;
			dtpSearchFrom.CustomFormat = CLocale.DateFormat;
			dtpSearchFrom.Value = DateTime.Today;

			// Both pickers use the locale date format, and the search range defaults to today
			// through tomorrow.
			dtpSearchTo.Format = DateTimePickerFormat.Custom;
			dtpSearchTo.CustomFormat = CLocale.DateFormat;
			dtpSearchTo.Value = DateTime.Today;
			dtpSearchTo.Value = DateTime.Today.AddDays(1);

			// The last alert time is reset before the control subscribes to clock ticks, which
			// call PropertyOverDueAlert.
			PropertyOverdueAlertDialog.LastAlertDisplayDateTime = null;
			CClock.INSTANCE._OnTimerTick += PropertyOverDueAlert;

			// The "row,col" key here uses the same format as the one stored by
			// RefreshPropertyUnitOnReservationChart. The hand cursor shows only over cells
			// recorded as the start of a bar.
			GridPropertyChart.CellMouseMove += (sndr, evt) =>
			{
				var _key = evt.RowIndex.ToString() + "," + evt.ColIndex.ToString();
				if (CellMap.ContainsKey(_key))
				{
					GridPropertyChart.Cursor = Cursors.Hand;
				}
				else
				{
					GridPropertyChart.Cursor = Cursors.Default;
				}
			};

			// Pressing a recorded bar cell loads the reservation mapped to that cell.
			GridPropertyChart.CellMouseDown += (sndr, evt) =>
			{
				string _key = evt.RowIndex.ToString() + "," + evt.ColIndex.ToString();

				if (CellMap.ContainsKey(_key))
				{
					LoadPropertyReservation(CellMap[_key]);
				}
			};
		}

		/// <summary>
		/// Runs on each clock tick and ignores the tick time. It returns at once while the control
		/// has no parent, or while NextAlertDisplayDateTime is set and still in the future. It
		/// first checks checked-in stays due out, then reserved stays due in. The dialog it opens
		/// gets only the floor map, and on OK the reservation the user picked is loaded.
		/// </summary>
		private void PropertyOverDueAlert(DateTime _DateTime)
		{
			if (this.Parent == null) return;

			if (PropertyOverdueAlertDialog.NextAlertDisplayDateTime != null &&
				DateTime.Now < PropertyOverdueAlertDialog.NextAlertDisplayDateTime)
			{
				return;
			}

			CFilter _filter = null;
			List<CFilter> _filterList = null;
			//Check for checked-in reservations due to check out
			_filterList = new List<CFilter>();

			// The first query combines status equal to CheckIn with ReserveTo in the window below.
			_filter = new CFilter
			{
				ColumnName = "PropertyReservationStatusIdFK",
				ContentType = enGridColumnContentType.ComboBox,
				CLRDataType = typeof(Int32).ToString(),
				Operator = CFilterOperator.EqualTo
			};
			_filter.Values.Add(((int)enPropertyReservationStatus.CheckIn).ToString());
			_filterList.Add(_filter);

			_filter = new CFilter
			{
				ColumnName = "ReserveTo",
				ContentType = enGridColumnContentType.DateTime,
				CLRDataType = typeof(DateTime).ToString(),
				Operator = CFilterOperator.Between
			};
			_filter.Values.Add(SqlDateTime.MinValue.Value);
			// The window runs from the earliest date a database holds to the end of tomorrow, so
			// checked-in stays ending by tomorrow are reported, overdue ones included.
			_filter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(1)));
			_filterList.Add(_filter);

			DataTable dtblOverdueReservations = null;
			// The filters are converted with Transform, and the results come back through a
			// DataTable reference. A null or empty table falls through to the arrivals check.
			CClientContext.Current.LinkedPOS.GetPropertyReservations(_filterList == null ? null : _filterList.Transform(), false, ref dtblOverdueReservations);

			if (dtblOverdueReservations != null &&
				dtblOverdueReservations.Rows.Count > 0)
			{
				//Just for easy code referencing
				Action<DataTable> _DataRefresher = delegate (DataTable dtbl)
				{
					using (PropertyOverdueAlertDialog _dlg = new PropertyOverdueAlertDialog(m_PropertyFloorPlanMap))
					{
						if (_dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							LoadPropertyReservation(_dlg.SelectedPropertyReservationId);
						}
					}
				};

				//Will have to InvokeUI for the entire thing above because DialogResult on async block causes form to "freeze".
				CUtility.InvokeUIMethod(this.FindForm()
					, new UIMethodDelegate(() => { _DataRefresher(dtblOverdueReservations); }));

				// When departures were found, arrivals are not checked on this tick, so at most
				// one dialog is queued per tick.
				return;
			}


			//Check for reservations due to arrive
			_filterList = new List<CFilter>();

			_filter = new CFilter
			{
				ColumnName = "PropertyReservationStatusIdFK",
				ContentType = enGridColumnContentType.ComboBox,
				CLRDataType = typeof(Int32).ToString(),
				Operator = CFilterOperator.EqualTo
			};
			_filter.Values.Add(((int)enPropertyReservationStatus.Reserved).ToString());
			_filterList.Add(_filter);

			_filter = new CFilter
			{
				ColumnName = "ReserveFrom",
				ContentType = enGridColumnContentType.DateTime,
				CLRDataType = typeof(DateTime).ToString(),
				Operator = CFilterOperator.Between
			};
			_filter.Values.Add(SqlDateTime.MinValue.Value);
			// Reserved stays whose start falls by tomorrow count as due arrivals, overdue ones
			// included.
			_filter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today.AddDays(1)));
			_filterList.Add(_filter);

			dtblOverdueReservations = null;
			CClientContext.Current.LinkedPOS.GetPropertyReservations(_filterList == null ? null : _filterList.Transform(), false, ref dtblOverdueReservations);

			if (dtblOverdueReservations != null &&
				dtblOverdueReservations.Rows.Count > 0)
			{
				//Just for easy code referencing
				Action<DataTable> _DataRefresher = delegate (DataTable dtbl)
				{
					using (PropertyOverdueAlertDialog _dlg = new PropertyOverdueAlertDialog(m_PropertyFloorPlanMap))
					{
						if (_dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							LoadPropertyReservation(_dlg.SelectedPropertyReservationId);
						}
					}
				};

				//Will have to InvokeUI for the entire thing above because DialogResult on async block causes form to "freeze".
				CUtility.InvokeUIMethod(this.FindForm()
					, new UIMethodDelegate(() => { _DataRefresher(dtblOverdueReservations); }));
			}
		}

		/// <summary>
		/// Example: the minimum is the 15th of February and the active month is 1 March. The active
		/// month is greater, so it steps to 1 February. On the next click, 1 February is at or
		/// below the minimum, so it is set to the 15th. CreatePropertyChart then moves it back to
		/// the 1st of February, so navigation stops there.
		/// </summary>
		private void btnPrevMonth_Click(object sender, EventArgs e)
		{
			//You cannot go lower than database setup.
			if (m_ActiveMonthChart <= m_MinimumMonthChart)
			{
				m_ActiveMonthChart = m_MinimumMonthChart;
			}
			else
			{
				m_ActiveMonthChart = m_ActiveMonthChart.AddMonths(-1);
			}

			CreatePropertyChart(m_ActiveMonthChart.Month, m_ActiveMonthChart.Year);
			RefreshPropertyReservationChart();
		}

		/// <summary>
		/// There is no upper bound on forward navigation.
		/// </summary>
		private void btnNextMonth_Click(object sender, EventArgs e)
		{
			m_ActiveMonthChart = m_ActiveMonthChart.AddMonths(1);

			CreatePropertyChart(m_ActiveMonthChart.Month, m_ActiveMonthChart.Year);
			RefreshPropertyReservationChart();
		}

		#region Property Chart Methods

		/// <summary>
		/// Rebuilds the whole grid for one month. BeginUpdate is paired with EndUpdate in finally,
		/// so painting resumes even if a step throws. CellMap is not cleared here, so callers
		/// follow this with RefreshPropertyReservationChart.
		/// </summary>
		private void CreatePropertyChart(int nMonth, int nYear)
		{
			try
			{
				// The active month is always stored as the first day of the month, which the range
				// checks in RefreshPropertyUnitOnReservationChart compare against.
				m_ActiveMonthChart = new DateTime(nYear, nMonth, 1);
				GridPropertyChart.BeginUpdate();
				GridPropertyChart.Cols.Clear();
				GridPropertyChart.Rows.Clear();

				lblPropertyChartMonth.Text = m_ActiveMonthChart.ToString("MMM-yyyy");

				GridPropertyChart.ReadOnly = true;
				GridPropertyChart.RowMode = true;
				GridPropertyChart.SelRowsBackColor = System.Drawing.Color.FromArgb(128, Color.LightSkyBlue);
				GridPropertyChart.SelRowsForeColor = System.Drawing.Color.Crimson;
				GridPropertyChart.FocusRect = false;
				GridPropertyChart.DefaultRow.Height = 19;

				GridPropertyChart.BackColor = Color.White;
				GridPropertyChart.ForeColor = Color.Black;

				GridPropertyChart.GridLines.Horizontal.Color = GRIDLINE_COLOR;
				GridPropertyChart.GridLines.Vertical.Color = GRIDLINE_COLOR;

				GridPropertyChart.Header.UseXPStyles = false;
				GridPropertyChart.Header.Appearance = iGControlPaintAppearance.Flat;
				GridPropertyChart.Header.BackColor = Color.WhiteSmoke;
				GridPropertyChart.Header.ForeColor = Color.Black;
				GridPropertyChart.Header.AllowPress = false;

				iGCellStyle cellStyle;

				cellStyle = GridPropertyChart.Cols.Add("flr", CLocale.GetTextByName("FLOOR", "Floor")).CellStyle;
				cellStyle.BackColor = System.Drawing.Color.SandyBrown;
				cellStyle.ForeColor = System.Drawing.Color.White;
				cellStyle.TextAlign = iGContentAlignment.MiddleCenter;
				cellStyle.TextTrimming = iGStringTrimming.None;
				cellStyle.TextFormatFlags = iGStringFormatFlags.NoWrap;
				cellStyle.Font = new Font("Arial", 11, FontStyle.Bold);

				GridPropertyChart.Header.Cells[0, "flr"].TextAlign = iGContentAlignment.MiddleCenter;

				cellStyle = GridPropertyChart.Cols.Add("unt", CLocale.GetTextByName("UNIT", "Unit")).CellStyle;
				cellStyle.BackColor = Color.FloralWhite;
				cellStyle.TextAlign = iGContentAlignment.MiddleLeft;

				GridPropertyChart.Header.Cells[0, "unt"].TextAlign = iGContentAlignment.MiddleCenter;

				// Floor and unit stay frozen, so day columns start at index 2. The 1st of the
				// month is at index 2, and day d is at index d+1.
				GridPropertyChart.FrozenArea.ColCount = 2;
				GridPropertyChart.FrozenArea.ColsEdge.Color = GRIDLINE_COLOR;

				DateTime firstDateInMonth = new DateTime(m_ActiveMonthChart.Year, m_ActiveMonthChart.Month, 1);
				int daysInMonth = DateTime.DaysInMonth(m_ActiveMonthChart.Year, m_ActiveMonthChart.Month);

				// The caption shows the weekday over the day number. Weekend columns are shaded
				// and tagged with the color, and a non-null Tag is how
				// ClearPropertyReservationChart later restores the weekend shade.
				for (int i = 0; i < daysInMonth; i++)
				{
					DateTime dt = firstDateInMonth.AddDays(i);
					var col = GridPropertyChart.Cols.Add(dt.ToString("ddd\nd"), 40);
					col.Key = dt.ToString("yyyy-MM-dd");
					var header = GridPropertyChart.Header.Cells[0, col.Index];
					header.TextAlign = iGContentAlignment.TopCenter;

					if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
					{
						header.BackColor = Color.MistyRose;
						col.CellStyle.BackColor = Color.MistyRose;
						col.Tag = Color.MistyRose;
					}
				}

				int _PropertyUnitId = -1;
				int _PropertyFloorId = -1;
				string __PropertyFloorName = "";
				CPropertyFloor _PropertyFloor = null;
				string _CellKey = "";

				// One row is added per unit on each floor. Floors without objects add no rows, so
				// their reservations later find no row and are skipped.
				foreach (KeyValuePair<int, CPropertyFloor> _Floor in PropertyFloorPlanMap)
				{
					_PropertyFloor = _Floor.Value;

					if (_PropertyFloor?.FloorObjectList?.Count > 0)
					{
						_PropertyFloorId = _PropertyFloor.PropertyFloorId;
						__PropertyFloorName = _PropertyFloor.PropertyFloorName;

						foreach (IPropertyUnit pu in _PropertyFloor.FloorObjectList)
						{
							_PropertyUnitId = pu.PropertyDefinition.PropertyUnitId;

							iGRow r = GridPropertyChart.Rows.Add();
							r.Key = _CellKey = string.Format("{0}_{1}", _PropertyFloorId, _PropertyUnitId);
							r.Cells["flr"].Value = __PropertyFloorName;

							iGCell c = r.Cells["unt"];
							c.Value = pu.PropertyDefinition.PropertyUnitName;
							c.ForeColor = System.Drawing.Color.DimGray;
							c.Font = fTaskFont;
						}
					}
				}

				// Adjacent rows with the same floor name merge into one floor cell.
				GridPropertyChart.MergeCellsInCols("flr");

				GridPropertyChart.Cols["flr"].AutoWidth();
				GridPropertyChart.Cols["unt"].AutoWidth();
			}
			finally
			{
				GridPropertyChart.EndUpdate();
			}
		}

		/// <summary>
		/// Clears the map and every day cell, then fetches all checked-in and reserved
		/// reservations, not only those in the viewed month. Checked-in stays are drawn in
		/// aquamarine and reserved ones in moccasin. Either kind can lower m_MinimumMonthChart to
		/// its start date. When the list is null or empty, the chart is cleared a second time and
		/// stays empty.
		/// </summary>
		private void RefreshPropertyReservationChart()
		{
			CellMap.Clear();
			ClearPropertyReservationChart();

			List<CFilter> _filterList = new List<CFilter>();

			CFilter _resrvationStatus = new CFilter
			{
				CLRDataType = typeof(Int32).ToString(),
				ColumnName = "PropertyReservationStatusIdFK",
				ContentType = enGridColumnContentType.ComboBox,
				Operator = CFilterOperator.In
			};
			_resrvationStatus.Values.Add(((int)enPropertyReservationStatus.CheckIn).ToString());
			_resrvationStatus.Values.Add(((int)enPropertyReservationStatus.Reserved).ToString());

			_filterList.Add(_resrvationStatus);

			List<VMPropertyReservations> vmlist = null;
			CClientContext.Current.LinkedPOS.GetPropertyReservations(_filterList == null ? null : _filterList.Transform(), false, ref vmlist);

			if (vmlist?.Count > 0)
			{
				foreach (VMPropertyReservations _vm in vmlist)
				{
					if (_vm.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.CheckIn)
					{
						RefreshPropertyUnitOnReservationChart(_vm.PropertyFloorId, _vm.PropertyUnitId, _vm.PropertyReservationIdPK, _vm.AccountName, _vm.ReserveFrom, _vm.ReserveTo, Color.Aquamarine);

						if (_vm.ReserveFrom < m_MinimumMonthChart)
						{
							m_MinimumMonthChart = _vm.ReserveFrom;
						}
					}
					else if (_vm.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.Reserved)
					{

						RefreshPropertyUnitOnReservationChart(_vm.PropertyFloorId, _vm.PropertyUnitId, _vm.PropertyReservationIdPK, _vm.AccountName, _vm.ReserveFrom, _vm.ReserveTo, Color.Moccasin);

						if (_vm.ReserveFrom < m_MinimumMonthChart)
						{
							m_MinimumMonthChart = _vm.ReserveFrom;
						}
					}
				}
			}
			else
			{
				ClearPropertyReservationChart();
			}
		}

		/// <summary>
		/// Draws one reservation bar on its unit's row, clipped to the viewed month. It returns
		/// without drawing when the row is missing or the stay does not reach this month. Example:
		/// a stay from 20 January to 5 March viewed in February passes the range check. The start
		/// clamps to 1 February at index 2, and the end clamps to 28 February at index 29, giving a
		/// span of 28.
		/// </summary>
		private void RefreshPropertyUnitOnReservationChart(int floorId
												   , int propertyUnitId
												   , string propertyReservationId
												   , string customerName
												   , DateTime from
												   , DateTime to__
												   , System.Drawing.Color _BackColor)
		{
			string _CellKey = string.Format("{0}_{1}", floorId, propertyUnitId);
			iGRow propertyUnitRow = GridPropertyChart.Rows[_CellKey];

			if (propertyUnitRow == null) return;
			//You still need to check if the chart falls on the range of the viewing month
			if (m_ActiveMonthChart >= new DateTime(from.Year, from.Month, 1)
				&& m_ActiveMonthChart <= new DateTime(to__.Year, to__.Month, DateTime.DaysInMonth(to__.Year, to__.Month)))
			{
				iGCol colFrom = null;
				iGCol colTo = null;

				string __fromKey = from.ToString("yyyy-MM-dd");
				string __toKey = to__.ToString("yyyy-MM-dd");

				// A start date outside the grid is moved to the first day of the viewed month.
				// This is only allowed when the stay began in an earlier or the same month.
				if (!GridPropertyChart.Cols.KeyExists(__fromKey))
				{
					if (m_ActiveMonthChart >= new DateTime(from.Year, from.Month, 1))
					{
						__fromKey = new DateTime(m_ActiveMonthChart.Year, m_ActiveMonthChart.Month, 1).ToString("yyyy-MM-dd");

						if (!GridPropertyChart.Cols.KeyExists(__fromKey))
						{
							return;
						}
						else
						{
							colFrom = GridPropertyChart.Cols[__fromKey];
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					colFrom = GridPropertyChart.Cols[__fromKey];
				}

				// An end date outside the grid is moved to the last day of the viewed month. This
				// is only allowed when the stay ends in the same or a later month.
				if (!GridPropertyChart.Cols.KeyExists(__toKey))
				{
					if (m_ActiveMonthChart <= new DateTime(to__.Year, to__.Month, 1))
					{
						__toKey = new DateTime(m_ActiveMonthChart.Year, m_ActiveMonthChart.Month, DateTime.DaysInMonth(m_ActiveMonthChart.Year, m_ActiveMonthChart.Month)).ToString("yyyy-MM-dd");

						if (!GridPropertyChart.Cols.KeyExists(__toKey))
						{
							return;
						}
						else
						{
							//When the key is exist, then you need to retrieve the column
							colTo = GridPropertyChart.Cols[__toKey];
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					//When the key is exist, then you need to retrieve the column
					colTo = GridPropertyChart.Cols[__toKey];
				}

				iGCell cell;

				try
				{
					cell = propertyUnitRow.Cells[colFrom.Index];
					// The span counts both ends. Example: from the 3rd (index 4) to the 5th (index
					// 6) gives 6 + 1 − 4 = 3 columns.
					cell.SpanCols = colTo.Index + 1 - colFrom.Index;
					cell.BackColor = _BackColor;
					cell.ForeColor = System.Drawing.Color.Navy;
					cell.Value = customerName;
					cell.TextAlign = iGContentAlignment.TopCenter;
					cell.Font = fStaffFont;

					// If this key is already in CellMap, Add throws and the exception is logged.
					// The cell keeps the formatting already set above.
					CellMap.Add(cell.RowIndex.ToString() + "," + cell.ColIndex.ToString(), propertyReservationId);
				}
				catch (Exception ex)
				{
					CLoggingHelper.INSTANCE.Write(ex);
				}
			}
		}

		/// <summary>
		/// Resets every day cell in every row to one column, with empty text and its base
		/// background. The first two columns are skipped so floor and unit names stay.
		/// </summary>
		private void ClearPropertyReservationChart()
		{
			foreach (iGCol col in GridPropertyChart.Cols)
			{
				foreach (iGRow row in GridPropertyChart.Rows)
				{
					if (col.Index >= 2)
					{
						// Only the first cell of a bar holds a span and the customer name. A one-day
						// bar holds the name with no span, so every cell's text is cleared.
						if (row.Cells[col.Index].SpanCols > 1)
						{
							row.Cells[col.Index].SpanCols = 1;
						}
						row.Cells[col.Index].Value = "";

						// A null column Tag marks a weekday, which gets white. A tagged weekend
						// column gets its MistyRose shade back.
						if ((col.Tag == null))
						{
							row.Cells[col.Index].BackColor = Color.White;
						}
						else
						{
							row.Cells[col.Index].BackColor = Color.MistyRose;
						}
					}
				}
			}
		}


		#endregion Property Chart Methods

		/// <summary>
		/// Selecting the chart tab repaints bars from a fresh query. The map tab re-runs the floor
		/// layout handler, and the reservations tab refreshes the current grid page.
		/// </summary>
		private void ctrlTabFrontDesk_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ctrlTabFrontDesk.SelectedTab == PROPERTY_CHART)
			{
				RefreshPropertyReservationChart();
			}
			else if (ctrlTabFrontDesk.SelectedTab == PROPERTY_MAP)
			{
				ctrlTablPropertyFloorLayout_SelectedIndexChanged(sender, e);
			}
			else if (ctrlTabFrontDesk.SelectedTab == RESERVATIONS)
			{
				GridReservations.RefreshCurrentPage(false);
			}
		}
	}
}
