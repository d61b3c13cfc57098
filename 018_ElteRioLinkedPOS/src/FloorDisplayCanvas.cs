/*
 * Shows one restaurant floor on a WinForms panel and handles clicks on its tables. SetFloor wraps
 * each floor object of a CRestaurantFloor in a button-based display object that shares its
 * Location and Size. RefreshFloor asks the LinkedPOS client for open table-service orders on this
 * floor and marks the matching tables occupied. Table_MouseDown routes clicks: in mode 1 it raises
 * OnFloorDisplayObjectSelected; otherwise a right-click on an occupied table opens a Transfer
 * menu, a left-click while the shared TransferTable button is checked opens the transfer dialog,
 * and any other click raises OnFloorDisplayObjectActivated.
 */
using ElteRio.LinkedPOS.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.IntegrationKit;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Base for the display objects the canvas places on the floor; Location and Size read and
    /// write straight through to FloorObject, so moving or resizing a display object changes the
    /// model, and both throw if FloorObject is null.
    /// </summary>
    public class FloorDisplayObject : IFloorDisplayObject
    {
        public FloorDisplayCanvas FloorDisplayCanvas { get; set; }
        public IFloorObject FloorObject { get; set; }
        public bool IsOccupied { get; set; }
        public bool IsNotInUse { get; set; }
        public bool IsActive { get; set; }

        public VMRestuOrder RestuOrder { get; set; }
        public MouseTracker MouseTrace;
        protected bool IsResizing;

        public Point Location
        {
            get
            {
                return FloorObject.Location;
            }
            set
            {
                FloorObject.Location = value;
            }
        }

        public Size Size
        {
            get
            {
                return FloorObject.Size;
            }
            set
            {
                FloorObject.Size = value;
            }
        }

        /// <summary>
        /// Protected constructors limit creation to derived display types; the canvas-taking form
        /// leaves IsActive false and FloorObject unset.
        /// </summary>
        protected FloorDisplayObject()
        {

        }

        protected FloorDisplayObject(FloorDisplayCanvas _FloorCanvas)
        {
            FloorDisplayCanvas = _FloorCanvas;
            IsActive = false;
        }

        /// <summary>
        /// Assigns only when a coordinate differs, so the FloorObject.Location setter is not called
        /// for an unchanged position.
        /// </summary>
        public virtual void SetLocation(int _X, int _Y)
        {
            if (Location.X != _X || Location.Y != _Y)
            {
                Location = new Point(_X, _Y);
            }

        }

        /// <summary>
        /// Sizes are clamped to at least 25 by 25, but only when the request differs from the
        /// current size: with a current 80x60, a request of 10x40 becomes 25x40, while a request
        /// equal to the current size is left as it is.
        /// </summary>
        public virtual void SetSize(int _Width, int _Height)
        {
            if (_Width != FloorObject.Size.Width || _Height != FloorObject.Size.Height)
            {
                if (_Width < 25)
                {
                    _Width = 25;
                }
                if (_Height < 25)
                {
                    _Height = 25;
                }

                Size = new Size(_Width, _Height);
            }
        }
    }

    /// <summary>
    /// Its OrderId and FloorName are copied from the CRestaurantFloor in SetFloor, and OrderId
    /// doubles as the FloorId used to query orders.
    /// </summary>
    public class FloorDisplayCanvas : Panel
    {
        public event FloorDisplayObjectSelected OnFloorDisplayObjectSelected;
        public event FloorDisplayObjectActivated OnFloorDisplayObjectActivated;

        public static readonly Color _TextColor = ColorTranslator.FromHtml("#FFFFFF");


        /// <summary>
        /// Border and two gradient colors for a vacant table; the three below are the occupied
        /// counterparts.
        /// </summary>
        public static readonly Color _VacantBorderColor = ColorTranslator.FromHtml("#986929");
        public static readonly Color _VacantBackgroundGradientTopColor = ColorTranslator.FromHtml("#D5A667");
        public static readonly Color _VacantBackgroundGradientBottomColor = ColorTranslator.FromHtml("#E8CDAA");

        public static readonly Color _OccupiedBorderColor = Color.FromArgb(46, 138, 25);
        public static readonly Color _OccupiedBackgroundGradientTopColor = Color.FromArgb(95, 219, 67);
        public static readonly Color _OccupiedBackgroundGradientBottomColor = Color.FromArgb(54, 165, 30);

        /// <summary>
        /// Static, so one toolbar toggle is shared by every canvas; when it is checked, the next
        /// left-click on a table on any canvas unchecks it and, for an occupied table, opens the
        /// transfer dialog.
        /// </summary>
        public static ToolStripButton TransferTable { get; set; }

        public IFloorDisplayObject SourceFloorObject { get; set; }
        public IFloorDisplayObject ActiveFloorObject { get; set; }
        public int OrderId { get; set; }

        public string FloorName { get; set; }

        /// <summary>
        /// Holds the display objects created by SetFloor in floor order; RefreshFloor and
        /// SetOccuppied search it for tables.
        /// </summary>
        private List<IFloorDisplayObject> m_FloorObjectList = new List<IFloorDisplayObject>();

        public List<IFloorDisplayObject> FloorObjectList
        {
            get
            {
                return m_FloorObjectList;
            }
        }

        /// <summary>
        /// A value of 1 gives selection behaviour, where occupied tables are hidden and a click
        /// raises OnFloorDisplayObjectSelected; any other value gives the transfer and activation
        /// behaviour.
        /// </summary>
        private int m_Mode;
        /// <summary>
        /// Serializes RefreshFloor so that two refreshes cannot interleave their occupancy updates.
        /// </summary>
        private object m_FloorRefreshLocker = new object();

        private ContextMenuStrip ctxPopupMenu;

        public FloorDisplayCanvas()
        {

            // Double buffering avoids flicker when the panel repaints on resize; Selectable and
            // TabStop let the panel take focus.
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.TabStop = true;
            this.AllowDrop = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
            this.BackColor = Color.White;
            Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);

            ctxPopupMenu = new ContextMenuStrip();
            ctxPopupMenu.RenderMode = ToolStripRenderMode.Professional;
            ctxPopupMenu.Renderer = new ToolStripProfessionalRenderer(new MenuStripExProfessionalColorTable());
            // The only menu item; its handler finds the table through the menu's SourceControl,
            // which is set when Table_MouseDown shows the menu on that table's button.
            ctxPopupMenu.Items.Add(new ToolStripMenuItem(CLocale.GetTextByName("TRANSFER", "Transfer"), LinkedPOS.Properties.Resources.transfer_24x24, new EventHandler(btnTransfer_Click)));
        }

        public FloorDisplayCanvas(IFloorDisplayObject _SourceFloorObject)
        : this()
        {
            SourceFloorObject = _SourceFloorObject;
        }

        /// <summary>
        /// Appends display objects without clearing the list or Controls, so calling it again adds
        /// a second set; a null floor leaves the canvas unchanged.
        /// </summary>
        public void SetFloor(CRestaurantFloor _Floor, int _Mode = 0)
        {
            if (_Floor == null)
            {
                return;
            }

            m_Mode = _Mode;
            OrderId = _Floor.OrderId;
            FloorName = _Floor.FloorName;

            IFloorObject floorObject = null;

            IFloorDisplayObject floorDisplayObject = null;

            int iCount = _Floor.FloorObjectList.Count;

            for (int i = 0; i < iCount; i++)
            {
                floorObject = _Floor.FloorObjectList[i];
                floorDisplayObject = null;

                // Line objects and any type not listed get no display object and are skipped.
                switch (floorObject.ObjectType)
                {
                    case enRestaurantFloorObjectType.RectangleTable:
                        floorDisplayObject = new FloorDisplayRectangleTable(this, floorObject as RectangleTable);
                        break;

                    case enRestaurantFloorObjectType.OvalHorizontalTable:
                        floorDisplayObject = new FloorDisplayOvalHorizontalTable(this, floorObject as OvalHorizontalTable);
                        break;

                    case enRestaurantFloorObjectType.OvalVerticalTable:
                        floorDisplayObject = new FloorDisplayOvalVerticalTable(this, floorObject as OvalVerticalTable);
                        break;

                    case enRestaurantFloorObjectType.Line:
                        break;
                }

                if (floorDisplayObject != null)
                {
                    floorDisplayObject.SetSize(floorObject.Size.Width, floorObject.Size.Height);
                    m_FloorObjectList.Add(floorDisplayObject);

                    //only for floor element they will be clickable
                    if (floorDisplayObject.FloorObject.ObjectType != enRestaurantFloorObjectType.Line)
                    {
                        // Each display type created above must derive from Button, or btn is null
                        // and setting Text throws.
                        var btn = (floorDisplayObject as Button);
                        btn.Text = floorDisplayObject.FloorObject.Text;
                        // Both modes share this handler; m_Mode decides what a click does.
                        btn.MouseDown += Table_MouseDown;

                        Controls.Add(btn);
                    }
                }
            }

            // Only mode 1 loads occupancy here; in other modes the tables stay vacant until
            // RefreshFloor is called.
            if (_Mode == 1)
            {
                RefreshFloor();
            }
        }

        /// <summary>
        /// Builds three equality filters (order source TableService, FloorId equal to this canvas's
        /// OrderId, status OPEN), fetches the matching orders, marks each order's table occupied,
        /// then clears occupancy on tables that no longer have an order. Tables are matched by
        /// TableOrRoomId against FloorObject.OrderId, which CRestaurantFloor.Save sets to the
        /// object's list position, so reordering objects and saving changes which table an existing
        /// order points to.
        /// </summary>
        public void RefreshFloor()
        {
            lock (m_FloorRefreshLocker)
            {
                List<VMRestuOrder> vmOrders = null;

                List<CFilter> searchFilters = new List<CFilter>();

                CFilter sf = null;

                sf = new CFilter() { 
                    CLRDataType = typeof(System.Int32).ToString(), 
                    ColumnName = "OrderSourceTypeIdFK", 
                    ContentType = enGridColumnContentType.Text, 
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };

                sf.Values.Add(((int)enRestuOrderSourceType.TableService).ToString());
                sf.Values.Add(((int)enRestuOrderSourceType.TableService).ToString());

                searchFilters.Add(sf);

                sf = new CFilter() {
                    CLRDataType = typeof(System.Int32).ToString(),
                    ColumnName = "FloorId",
                    ContentType = enGridColumnContentType.Text,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };

                sf.Values.Add(OrderId.ToString());
                sf.Values.Add(OrderId.ToString());

                searchFilters.Add(sf);

                sf = new CFilter() {
                    CLRDataType = typeof(System.Int32).ToString(),
                    ColumnName = "RestuOrderStatusIdFK",
                    ContentType = enGridColumnContentType.Text,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };

                sf.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
                sf.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());

                searchFilters.Add(sf);

                // vmOrders is filled through the ref parameter and may come back null or empty,
                // which the else branch treats as every table vacant.
                CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref vmOrders,
                     searchFilters == null ? null : searchFilters.Transform(),
                    false,
                    -1);

                if (vmOrders != null && vmOrders.Count > 0)
                {
                    foreach (VMRestuOrder order in vmOrders)
                    {
                        if (order.FloorId == OrderId)
                        {
                            //only ordersource with instore.  it is linked to floor.
                            SetOccuppied(order, order.TableOrRoomId, true);
                        }
                    }

                    // This second pass drops occupancy left from an earlier refresh: a table stays
                    // occupied only if some returned order still names its OrderId, so an order
                    // for table 3 that has closed since the last refresh is absent and table 3
                    // turns vacant.
                    foreach (var floorCanvasObject in m_FloorObjectList)
                    {
                        if (floorCanvasObject.IsOccupied)
                        {
                            if (floorCanvasObject.FloorObject == null)
                            {
                                floorCanvasObject.IsOccupied = false;
                            }
                            else if (!vmOrders.Exists(ro => ro.TableOrRoomId == floorCanvasObject.FloorObject.OrderId))
                            {
                                floorCanvasObject.IsOccupied = false;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var ni in m_FloorObjectList)
                    {
                        ni.IsOccupied = false;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the first display object whose FloorObject.OrderId equals _TableOrRoomId and
        /// stores the order on it; a negative id matches nothing.
        /// </summary>
        public void SetOccuppied(VMRestuOrder _Order, int _TableOrRoomId, bool _IsOccupied)
        {
            if (_TableOrRoomId >= 0)
            {
                foreach (var floorCanvasObject in m_FloorObjectList)
                {
                    if (floorCanvasObject.FloorObject.OrderId == _TableOrRoomId)
                    {
                        floorCanvasObject.IsOccupied = _IsOccupied;
                        floorCanvasObject.RestuOrder = _Order;

                        // In mode 1 the matched button is disabled and hidden whatever _IsOccupied
                        // is; RefreshFloor passes only true, so occupied tables disappear from the
                        // selection view.
                        if (m_Mode == 1)
                        {
                            var btnFloorCanvasObject = floorCanvasObject as Button;
                            if (btnFloorCanvasObject != null)
                            {
                                btnFloorCanvasObject.Enabled = false;
                                btnFloorCanvasObject.Visible = false;
                            }
                        }
                        break;
                    }
                }
            }
        }

        private void Table_MouseDown(object sender, MouseEventArgs e)
        {
            // Mode 1 raises the selection event for any mouse button.
            if (m_Mode == 1)
            {
                IFloorDisplayObject floorDisplayObject = sender as IFloorDisplayObject;
                if (floorDisplayObject != null)
                {
                    if (OnFloorDisplayObjectSelected != null)
                    {
                        OnFloorDisplayObjectSelected(floorDisplayObject);
                    }
                }
            }
            else
            {
                IFloorDisplayObject floorDisplayObject = sender as IFloorDisplayObject;

                // A right-click on an occupied table attaches the Transfer menu and shows it at
                // the click point; vacant tables get no menu.
                if (e.Button == MouseButtons.Right)
                {
                    if (floorDisplayObject != null)
                    {
                        if (floorDisplayObject.IsOccupied)
                        {
                            Button floorCanvasObject = sender as Button;
                            if (floorCanvasObject != null)
                            {
                                // Once attached, the button's own right-click handling also shows
                                // the menu on later clicks, which is why a completed transfer
                                // detaches it again.
                                floorCanvasObject.ContextMenuStrip = ctxPopupMenu;
                                ctxPopupMenu.Show(floorCanvasObject, e.Location);
                            }
                        }
                    }
                }
                else
                {
                    //pass the floor object by clicking it, and transferring button is checked.
                    if (TransferTable != null && TransferTable.Checked)
                    {
                        // The toggle is unchecked before the checks below, so a click on a vacant
                        // table still ends transfer mode without opening the dialog.
                        TransferTable.Checked = false;
                        if (floorDisplayObject == null)
                        {
                            return;
                        }

                        if (!floorDisplayObject.IsOccupied)
                        {
                            return;
                        }

                        Button targetFloorObject = sender as Button;
                        if (targetFloorObject == null)
                        {
                            return;
                        }

                        using (var frm = new TransferTable(floorDisplayObject))
                        {
                            if (frm.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                Button b = frm.SourceFloorObject as Button;
                                if (b != null)
                                {
                                    // The source and target buttons lose the attached menu, so it
                                    // no longer pops up on them after their occupancy has changed.
                                    b.ContextMenuStrip = null;
                                }

                                b = frm.TargetFloorObject as Button;
                                if (b != null)
                                {
                                    b.ContextMenuStrip = null;
                                }
                                // RefreshFloor reloads occupancy from the order list and Refresh
                                // repaints the panel.
                                RefreshFloor();
                                Refresh();

                                //do this if needed to transfer floor
                                if (Parent != null
                                    && Parent.Parent != null
                                    && Parent.Parent.Parent != null)
                                {
                                    // Expects the canvas to sit two containers below a
                                    // TabControlEx; TargetFloorId is used directly as the tab
                                    // index, so the tabs must follow floor OrderId order for the
                                    // target floor to be selected.
                                    TabControlEx tab = Parent.Parent.Parent as TabControlEx;
                                    if (tab != null)
                                    {
                                        tab.SelectedIndex = frm.TargetFloorId;
                                    }
                                }
                            }
                        }

                    }
                    else if (floorDisplayObject != null)
                    {
                        // Any other click on a table records it as the active object and raises
                        // OnFloorDisplayObjectActivated.
                        ActiveFloorObject = floorDisplayObject;

                        if (OnFloorDisplayObjectActivated != null)
                        {
                            OnFloorDisplayObjectActivated(floorDisplayObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Transfer menu item: the menu's SourceControl is the table button it was
        /// shown on, and the rest repeats the left-click transfer flow, including detaching menus,
        /// refreshing and switching tabs.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuTransfer = sender as ToolStripMenuItem;
            if (mnuTransfer == null)
            {
                return;
            }
            ContextMenuStrip menu = mnuTransfer.GetCurrentParent() as ContextMenuStrip;
            if (menu == null)
            {
                return;
            }

            IFloorDisplayObject floorDisplayObject = menu.SourceControl as IFloorDisplayObject;
            if (floorDisplayObject == null)
            {
                return;
            }

            using (var frm = new TransferTable(floorDisplayObject))
            {
                if (frm.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Button b = frm.SourceFloorObject as Button;
                    if (b != null)
                    {
                        b.ContextMenuStrip = null;
                    }

                    b = frm.TargetFloorObject as Button;
                    if (b != null)
                    {
                        b.ContextMenuStrip = null;
                    }
                    RefreshFloor();
                    Refresh();
                    //do this if needed to transfer floor
                    if (Parent != null
                        && Parent.Parent != null
                        && Parent.Parent.Parent != null)
                    {
                        TabControlEx tab = Parent.Parent.Parent as TabControlEx;
                        if (tab != null)
                        {
                            tab.SelectedIndex = frm.TargetFloorId;
                        }
                    }
                }
            }

        }
    }
}
