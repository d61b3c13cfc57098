/*
 * Draws one property floor as a Panel whose child Panels are the floor's rooms and walls, and
 * colours them by live reservation and order data. SetFloor builds one display object per unit and
 * wires each one's MouseDown to Room__MouseDown. RefreshFloor resets every object, loads
 * reservations and open orders, then marks units through SetOccuppied and SetReserved. m_Mode
 * changes the behaviour: in mode 1 the canvas is a picker that shows only seated units without an
 * order. In any other mode, clicks activate a unit, open its transfer menu, or run a room
 * transfer.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    #region PropertyMgtCanvas Floor Renderer
    public class PropertyFloorDisplayCanvas : Panel
    {
        public event PropertyFloorDisplayObjectSelected OnPropertyFloorDisplayObjectSelected;
        /// <summary>
        /// Display mode taken from SetFloor. The value 1 is checked in SetFloor, RefreshFloor,
        /// SetOccuppied and Room__MouseDown; any other value gives the normal behaviour.
        /// </summary>
        private int m_Mode;

        public event PropertyFloorDisplayObjectActivated OnPropertyFloorDisplayObjectActivated;

        /// <summary>
        /// These colours are static, so every canvas shares them. The occupied ones are not
        /// readonly, so reassigning one affects every reader in the process.
        /// </summary>
        public static readonly Color _TextColor                            = ColorTranslator.FromHtml("#FFFFFF");
        public static readonly Color _VacantBorderColor                    = ColorTranslator.FromHtml("#303030");
        public static readonly Color _VacantBackgroundGradientTopColor     = Color.WhiteSmoke;
        public static readonly Color _VacantBackgroundGradientBottomColor  = Color.WhiteSmoke;
        public static readonly Color _ReservedBorderColor                  = ColorTranslator.FromHtml("#986929");
        public static readonly Color _ReservedBackgroundGradientTopColor   = ColorTranslator.FromHtml("#D5A667");
        public static readonly Color _ReservedBackgroundGradientBottomColor= ColorTranslator.FromHtml("#E8CDAA");
        public static Color _OccupiedBorderColor                  = Color.FromArgb(46, 138, 25);
        public static Color _OccupiedBackgroundGradientTopColor   = Color.FromArgb(95, 219, 67);
        public static Color _OccupiedBackgroundGradientBottomColor= Color.FromArgb(54, 165, 30);
        public static Color _OccupiedBorderColor2                  = ColorTranslator.FromHtml("#2B7E18");
        public static Color _OccupiedBackgroundGradientTopColor2   = ColorTranslator.FromHtml("#3FBB24");
        public static Color _OccupiedBackgroundGradientBottomColor2 = ColorTranslator.FromHtml("#66CD00");

        #region PropertyFloor Properties
        public int PropertyFloorId { get; set; }
        public string PropertyFloorName { get; set; }

        #endregion

        /// <summary>
        /// Set only by a left click in a mode other than 1 that is not consumed by a transfer, just
        /// before OnPropertyFloorDisplayObjectActivated is raised.
        /// </summary>
        public IPropertyFloorDisplayObject ActiveFloorObject { get; set; }

        #region FloorObjectList
        private List<IPropertyFloorDisplayObject> m_FloorObjectList = new List<IPropertyFloorDisplayObject>();
        /// <summary>
        /// Returns the live backing list rather than a copy, so callers that add or remove items
        /// change what RefreshFloor, SetOccuppied and SetReserved iterate over.
        /// </summary>
        public List<IPropertyFloorDisplayObject> FloorObjectList
        {
            get
            {
                return m_FloorObjectList;
            }
        }
        #endregion

        #region Rendering

        /// <summary>
        /// Lets only one RefreshFloor run at a time on this canvas. Calls from a transfer and from
        /// outside callers therefore cannot interleave their reset and mark passes.
        /// </summary>
        private object m_FloorRefreshLocker = new object();
        public PropertyFloorDisplayCanvas(int _ParentType = 0)
        {
            // Both the DoubleBuffered flag and the double-buffer styles are set to reduce flicker
            // when the room panels repaint. Selectable together with TabStop lets the canvas take
            // keyboard focus.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw | 
                          ControlStyles.Selectable | 
                          ControlStyles.DoubleBuffer |
                          ControlStyles.OptimizedDoubleBuffer, 
                          true);
            this.TabStop = true;
            this.AllowDrop = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new Padding(0);
            this.BackColor = Color.White;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            // One context menu is created per canvas and attached to whichever room panel was
            // right-clicked in Room__MouseDown. Its Transfer item calls btnTransfer_Click, which
            // finds the room again through SourceControl.
            this.ctxPopupMenu = new ContextMenuStrip();
            this.ctxPopupMenu.RenderMode = ToolStripRenderMode.Professional;
            this.ctxPopupMenu.Renderer = new ToolStripProfessionalRenderer(new ElteRio.Windows.MenuStripExProfessionalColorTable());
            this.ctxPopupMenu.Items.Add(new ToolStripMenuItem(CLocale.GetTextByName("TRANSFER", "Transfer"), Properties.Resources.transfer_24x24, btnTransfer_Click));
        }
        private ContextMenuStrip ctxPopupMenu;

        /// <summary>
        /// Static, so one toolbar toggle drives transfer mode for every canvas. A left click on a
        /// room while it is checked unchecks it before any validation, so even a rejected click
        /// ends transfer mode.
        /// </summary>
        public static ToolStripButton TransferRoom { get; set; }

        /// <summary>
        /// A null floor returns before m_Mode or the floor id change. Objects are appended to
        /// m_FloorObjectList and Controls without clearing what is already there, so calling
        /// SetFloor again on the same canvas adds a second set.
        /// </summary>
        public void SetFloor(CPropertyFloor _Floor, int _Mode = 0)
        {
            if (_Floor == null) return;
            this.m_Mode = _Mode;
            this.PropertyFloorId = _Floor.PropertyFloorId;
            this.PropertyFloorName = _Floor.PropertyFloorName;

            IPropertyUnit _IPropertyUnit = null;
            IPropertyFloorDisplayObject _IPropertyFloorDisplayObject = null;
            // Each unit's PropertyUnitType selects which display class wraps it. The unit is
            // passed through an as-cast to that class's concrete unit type.
            var FloorObjectCount = _Floor.FloorObjectList.Count;
            for (int i = 0; i < FloorObjectCount; i++)
            {
                _IPropertyUnit = _Floor.FloorObjectList[i];
                switch (_IPropertyUnit.PropertyUnitType)
                {
                    case enPropertyUnitType.Wall:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayWall(this, _IPropertyUnit as Wall);
                        break;
                    case enPropertyUnitType.RectangleRoom:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayRectangleRoom(this, _IPropertyUnit as RectangleRoom);
                        break;
                    case enPropertyUnitType.TriangleBottomRoom:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayTriangleBottomRoom(this, _IPropertyUnit as TriangleBottomRoom);
                        break;
                    case enPropertyUnitType.TriangleTopRoom:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayTriangleTopRoom(this, _IPropertyUnit as TriangleTopRoom);
                        break;
                    case enPropertyUnitType.TriangleLeftRoom:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayTriangleLeftRoom(this, _IPropertyUnit as TriangleLeftRoom);
                        break;
                    case enPropertyUnitType.TriangleRightRoom:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayTriangleRightRoom(this, _IPropertyUnit as TriangleRightRoom);
                        break;
                    case enPropertyUnitType.Polygon5Room:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayPolygon5Room(this, _IPropertyUnit as Polygon5Room);
                        break;
                    case enPropertyUnitType.Polygon6Room:
                        _IPropertyFloorDisplayObject = new PropertyFloorDisplayPolygon6Room(this, _IPropertyUnit as Polygon6Room);
                        break;
                }
                if (_IPropertyFloorDisplayObject != null)
                {
                    // The size comes from the stored unit, so the layout matches the saved floor
                    // plan rather than any size the display class picks itself.
                    _IPropertyFloorDisplayObject.SetSize(_IPropertyUnit.Size.Width, _IPropertyUnit.Size.Height);

                    this.m_FloorObjectList.Add(_IPropertyFloorDisplayObject);

                    // The cast result is used without a null check, so every display class must
                    // derive from Panel for its text, mouse hook and parenting to work.
                    var Pane_IPropertyFloorDisplayObject = _IPropertyFloorDisplayObject as Panel;
                    Pane_IPropertyFloorDisplayObject.Text = _IPropertyFloorDisplayObject.FloorObject.Text;
                    Pane_IPropertyFloorDisplayObject.MouseDown += Room__MouseDown;
                    this.Controls.Add(Pane_IPropertyFloorDisplayObject);
                }
            }

            // In mode 1 the first refresh runs immediately. It hides every unit and then re-shows
            // only the seated ones that have no order.
            if (this.m_Mode == 1)
            {
                this.RefreshFloor(new enPropertyReservationStatus[] {enPropertyReservationStatus.Seated });
            }
        }

        /// <summary>
        /// An empty or null argument falls back to Seated alone. Open reservations are fetched, and
        /// so marked reserved, only when the caller passes Open among the statuses.
        /// </summary>
        public void RefreshFloor(params enPropertyReservationStatus[] _PropertyReservationStatus)
        {
            lock (this.m_FloorRefreshLocker)
            {
                if (_PropertyReservationStatus == null || _PropertyReservationStatus.Length == 0)
                {
                    _PropertyReservationStatus = new enPropertyReservationStatus[] {enPropertyReservationStatus.Seated };
                }

                // Every object is cleared first, so a unit that no longer has a matching
                // reservation loses its occupied or reserved state. In mode 1 it is also hidden
                // and disabled until SetOccuppied shows it again.
                foreach (var FloorObject in this.m_FloorObjectList)
                {
                    FloorObject.IsOccupied = false;
                    FloorObject.IsReserved = false;

                    if (this.m_Mode == 1)
                    {
                        var PanelFloorObject = FloorObject as Panel;
                        if (PanelFloorObject != null)
                        {
                            PanelFloorObject.Enabled = false;
                            PanelFloorObject.Visible = false;
                        }
                    }
                }

                var _Filters = new List<CFilter>();

                // An "In" filter on the reservation status column takes one value for each
                // requested status, written as the enum's integer value in text form.
                var filter_PropertyReservationStatus = new CFilter()
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "PropertyReservationStatusIdFK",
                    ContentType = enGridColumnContentType.ComboBox,
                    Operator = "In"
                };
                foreach (var _filter in _PropertyReservationStatus)
                {
                    filter_PropertyReservationStatus.Values.Add(((int)_filter).ToString());
                }
                _Filters.Add(filter_PropertyReservationStatus);

                List<VMPropertyReservations> _VMPropertyReservations = null;
                CClientContext.Current.LinkedPOS.GetPropertyReservations(_Filters.Transform(), false, ref _VMPropertyReservations);
                // With no reservations returned, the order query is skipped and every unit keeps
                // the cleared state from above. In mode 1 that means no unit is visible.
                if (_VMPropertyReservations?.Count > 0)
                {
                    _Filters = new List<CFilter>();

                    // The three filters ask for orders from the Property source type, on this
                    // canvas's floor, in OPEN status. They are combined into one
                    // GetRestuOrdersList call.
                    var filter_OrderSourceTypeIdFK = new CFilter()
                    {
                        CLRDataType = typeof(int).ToString(),
                        ColumnName = "OrderSourceTypeIdFK",
                        ContentType = enGridColumnContentType.ComboBox,
                        Operator = "EqualTo"
                    };
                    filter_OrderSourceTypeIdFK.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
                    filter_OrderSourceTypeIdFK.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
                    _Filters.Add(filter_OrderSourceTypeIdFK);

                    var filter_FloorId = new CFilter()
                    {
                        CLRDataType = typeof(int).ToString(),
                        ColumnName = "FloorId",
                        ContentType = enGridColumnContentType.ComboBox,
                        Operator = "EqualTo"
                    };
                    filter_FloorId.Values.Add(this.PropertyFloorId.ToString());
                    filter_FloorId.Values.Add(this.PropertyFloorId.ToString());
                    _Filters.Add(filter_FloorId);

                    var filter_RestuOrderStatusIdFK = new CFilter()
                    {
                        CLRDataType = typeof(int).ToString(),
                        ColumnName = "RestuOrderStatusIdFK",
                        ContentType = enGridColumnContentType.ComboBox,
                        Operator = "EqualTo"
                    };
                    filter_RestuOrderStatusIdFK.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
                    filter_RestuOrderStatusIdFK.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
                    _Filters.Add(filter_RestuOrderStatusIdFK);

                    List<VMRestuOrder> _RestuOrders = null;
                    CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _RestuOrders, _Filters.Transform());

                    // Collects the unit ids marked occupied in the first pass. The second pass
                    // uses it so that a seated unit is never also shown as reserved.
                    var _OccupiedTables = new Dictionary<int, int>();//PropertyUnitId vs PropertyFloorId

                    // Reservations come back for every floor, so each is checked against
                    // PropertyFloorId. Occupied units are set before reserved ones, so occupied
                    // wins. For example, on this floor unit 10 Seated, unit 10 Open and unit 12
                    // Open give 10 occupied and 12 reserved.
                    foreach (VMPropertyReservations propertyReservation in _VMPropertyReservations)
                    {
                        if (propertyReservation.PropertyFloorId == this.PropertyFloorId)
                        {
                            if (propertyReservation.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.Seated)
                            {
                                // The unit's order is the first open order whose TableOrRoomId
                                // equals the unit id. It is null when none matches or the order
                                // list came back null, and the unit is still marked occupied.
                                var _VMRestuOrder = _RestuOrders?.FirstOrDefault(ro => ro.TableOrRoomId == propertyReservation.PropertyUnitId);

                                this.SetOccuppied(_VMRestuOrder, propertyReservation.PropertyUnitId, true);


                                _OccupiedTables[propertyReservation.PropertyUnitId] = propertyReservation.PropertyFloorId;
                            }
                        }
                    }

                    foreach (VMPropertyReservations dr in _VMPropertyReservations)
                    {
                        if (dr.PropertyFloorId == this.PropertyFloorId)
                        {
                            if (dr.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.Open)
                            {
                                if (_OccupiedTables.ContainsKey(dr.PropertyUnitId) == false)
                                {
                                    this.SetReserved(dr.PropertyUnitId, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Negative ids are ignored. Only the first object with a matching PropertyUnitId is
        /// updated, because the loop breaks after it.
        /// </summary>
        public void SetOccuppied(VMRestuOrder _Order, int _PropertyUnitId, bool _IsOccupied)
        {
            if (_PropertyUnitId >= 0)
            {
                foreach (var _FloorObject in this.m_FloorObjectList)
                {
                    if (_FloorObject.FloorObject.PropertyUnitId == _PropertyUnitId)
                    {
                        _FloorObject.RestuOrder = _Order;
                        _FloorObject.IsOccupied = _IsOccupied;

                        // In mode 1 a unit becomes visible and clickable only when it has no
                        // order. So the picker offers seated units that do not yet have an open
                        // order, and units that already have one stay hidden.
                        if (this.m_Mode == 1)
                        {
                            var PanelFloorObject = _FloorObject as Panel;
                            if (PanelFloorObject != null && _FloorObject.RestuOrder == null)
                            {
                                PanelFloorObject.Enabled = true;
                                PanelFloorObject.Visible = true;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The check &gt; -1 matches SetOccuppied's &gt;= 0, so ids from 0 upward are accepted. As
        /// there, only the first matching object changes.
        /// </summary>
        public void SetReserved(int _PropertyUnitId, bool _IsReserved)
        {
            if (_PropertyUnitId > -1)
            {
                foreach (var _FloorObject in this.m_FloorObjectList)
                {
                    if (_FloorObject.FloorObject.PropertyUnitId == _PropertyUnitId)
                    {
                        _FloorObject.IsReserved = _IsReserved;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// In mode 1 every button only raises OnPropertyFloorDisplayObjectSelected. In other modes
        /// a right click opens the transfer menu, a left click while TransferRoom is checked runs a
        /// room transfer, and any other click activates the unit.
        /// </summary>
        public void Room__MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_Mode == 1)
            {
                var TableObject = sender as IPropertyFloorDisplayObject;
                if (TableObject != null)
                {
                    if (this.OnPropertyFloorDisplayObjectSelected != null)
                    {
                        this.OnPropertyFloorDisplayObjectSelected(TableObject);
                    }
                }
            }
            else
            {
                var TableObject = sender as IPropertyFloorDisplayObject;

                // A right click always returns here. The menu appears only on an occupied unit
                // that has an order, and it is assigned to that panel so btnTransfer_Click can
                // read it back through SourceControl.
                if (e.Button == MouseButtons.Right)
                {
                    if (TableObject != null && TableObject.IsOccupied
                        && TableObject.RestuOrder != null)
                    {
                        var PanelFloorObject = sender as Panel;
                        if (PanelFloorObject != null)
                        {
                            PanelFloorObject.ContextMenuStrip = ctxPopupMenu;
                            this.ctxPopupMenu.Show(PanelFloorObject, e.Location);
                        }
                    }
                    return;
                }

                // The toggle is cleared before the checks below, so clicking a free or order-less
                // room cancels transfer mode without opening the dialog.
                if (TransferRoom != null && TransferRoom.Checked)
                {
                    TransferRoom.Checked = false;

                    if (TableObject == null) return;
                    if (TableObject.IsOccupied == false) return;
                    if (sender as Panel == null) return;
                    if (TableObject.RestuOrder == null) return;

                    using (TransferRoom _TransferRoom = new TransferRoom(TableObject))
                    {
                        if (_TransferRoom.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            // After a confirmed transfer, the source and target panels drop their
                            // context menus. The floor is then re-marked for Seated and repainted,
                            // so menus are attached again only on the next right click.
                            var _SourceFloorObject = _TransferRoom.SourceFloorObject as Panel;
                            if (_SourceFloorObject != null)     _SourceFloorObject.ContextMenuStrip = null;

                            var _TargetFloorObject = _TransferRoom.TargetFloorObject as Panel;
                            if (_TargetFloorObject != null)     _TargetFloorObject.ContextMenuStrip = null;

                            this.RefreshFloor(new enPropertyReservationStatus[] {enPropertyReservationStatus.Seated });
                            this.Refresh();//force repaint = true;
                            // Walks up three parent levels. If that ancestor is a TabControlEx,
                            // its SelectedIndex is set to the TargetFloorId returned by the
                            // dialog. Otherwise the selected tab is left alone.
                            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                            {
                                var TabControlEx = this.Parent.Parent.Parent as TabControlEx;
                                if (TabControlEx != null)
                                {
                                    TabControlEx.SelectedIndex = _TransferRoom.TargetFloorId;
                                }
                            }
                        }
                    }
                    return;
                }

                // Reached only by clicks that are not right clicks while transfer mode is off.
                // TableObject may be null if the sender is not a display object, and the event is
                // raised with null in that case.
                ActiveFloorObject = TableObject;
                if (this.OnPropertyFloorDisplayObjectActivated != null)
                {
                    this.OnPropertyFloorDisplayObjectActivated(TableObject);
                }
            }
        }

        /// <summary>
        /// Resolves the clicked room by going from the menu item to its ContextMenuStrip and then
        /// to the SourceControl set in Room__MouseDown. Any step that fails to cast returns
        /// silently.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            var _ToolStripMenuItem = sender as ToolStripMenuItem;
            if (_ToolStripMenuItem == null) return;

            var _ContextMenuStrip = _ToolStripMenuItem.GetCurrentParent() as ContextMenuStrip;
            if (_ContextMenuStrip == null) return;

            var _TableObject = _ContextMenuStrip.SourceControl as IFloorDisplayObject;
            if (_TableObject == null) return;

            using (TransferTable _TransferTable = new TransferTable(_TableObject))
            {
                if (_TransferTable.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The dialog's source and target objects are cast to Button here. A context
                    // menu is cleared only on objects that cast successfully; the refresh, repaint
                    // and tab switch run in every case.
                    var _SourceFloorObject = _TransferTable.SourceFloorObject as Button;
                    if (_SourceFloorObject != null)         _SourceFloorObject.ContextMenuStrip = null;

                    var _TargetFloorObject = _TransferTable.TargetFloorObject as Button;
                    if (_TargetFloorObject != null)         _TargetFloorObject.ContextMenuStrip = null;


                    // The refresh and tab switch follow the same steps as after a room transfer in
                    // Room__MouseDown, with TransferTable's TargetFloorId used as the tab index.
                    this.RefreshFloor(new enPropertyReservationStatus[] {enPropertyReservationStatus.Seated });
                    this.Refresh();//force repaint = true;
                    if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                    {
                        var TabControlEx = this.Parent.Parent.Parent as TabControlEx;
                        if (TabControlEx != null)
                        {
                            TabControlEx.SelectedIndex = _TransferTable.TargetFloorId;
                        }
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
