/*
 * Lets the user move an open order from one table or room to another by picking the target on a
 * floor plan. Loading reads the stored floor plan setting and builds one tab per floor, and each
 * tab holds a display canvas whose selection event feeds a single handler. That handler records
 * the target and checks that the source holds an order, that the target has no open table-service
 * order and that the source order is still OPEN. It then asks the server to transfer the order. On
 * success it moves the order reference and occupied flag from source to target and sets
 * DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using ElteRio;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Drawing;
namespace ElteRio.LinkedPOS
{
    public class TransferRoom : ThemedForm
    {
        //---------------------------------------------------------------------
        // Members
        //---------------------------------------------------------------------
        private IContainer components;
        private TabControlEx ctrlTablPropertyFloorLayout;

        //---------------------------------------------------------------------
        // Properties
        //---------------------------------------------------------------------
        public IPropertyFloorDisplayObject SourceFloorObject { get; set; }
        public IPropertyFloorDisplayObject TargetFloorObject { get; set; }

        /// <summary>
        /// Filled by the selection handler from the clicked object and the selected tab, then
        /// passed to the transfer call; they keep the last clicked values even when a later check
        /// fails.
        /// </summary>
        public int TargetFloorId { get; set; }
        public string TargetFloorName { get; set; }
        public int TargetTableOrRoomId { get; set; }
        public string TargetTableOrRoomName { get; set; }

        //---------------------------------------------------------------------
        // Constructors
        //---------------------------------------------------------------------
        protected TransferRoom()
        {
            // The public constructor chains here, so the designer layout exists before the source
            // object is stored.
            InitializeComponent();
        }

        public TransferRoom(IPropertyFloorDisplayObject _SourceFloorObject):this()
        {
            this.SourceFloorObject = _SourceFloorObject;
        }

        //---------------------------------------------------------------------
        // UI events
        //---------------------------------------------------------------------
        private void TransferRoom_Load(object sender, EventArgs e)
        {
            // Skips loading settings and building tabs while the form is hosted in the designer.
            if (DesignMode)
            {
                return;
            }
            VMSettings _Settings = new VMSettings();

            // Load settings.
            if (_Settings.LoadSetting("PROPERTY FLOOR PLAN") && !string.IsNullOrWhiteSpace(_Settings.SettingValueEx))
            {
                // Parses the saved setting text into a floor list; no tabs are added when the
                // setting is missing or blank.
                CPropertyFloorPlan _Layout = new CPropertyFloorPlan();
                _Layout.Open(_Settings.SettingValueEx);

                // Prepare floor plan
                int floorCount = _Layout.Floors.Count;
                for (int ii = 0; ii < floorCount; ii++)
                {
                    // The tab text is the floor name, which the selection handler later stores as
                    // TargetFloorName.
                    TabPage _Tab = new TabPage() { Padding = new Padding(0), Text = _Layout.Floors[ii].PropertyFloorName };
                    this.ctrlTablPropertyFloorLayout.TabPages.Add(_Tab);

                    PropertyFloorDisplayCanvas _Canvas = new PropertyFloorDisplayCanvas(0);
                    _Canvas.SetFloor(_Layout.Floors[ii], 1);
                    _Tab.Controls.Add(_Canvas);
                    _Canvas.Dock = DockStyle.Fill;
                    // Every floor canvas reports selections to the same handler, which takes the
                    // floor name from the currently selected tab.
                    _Canvas.OnPropertyFloorDisplayObjectSelected += OnPropertyFloorDisplayObjectSelected_Handler;
                }
            }

        }
        private void ctrlTablFloorTableLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The refresh runs only when the selected tab's first control has a child of its own;
            // that child is cast to a canvas, and anything else is ignored.
            if (this.ctrlTablPropertyFloorLayout.SelectedTab != null
                && this.ctrlTablPropertyFloorLayout.SelectedTab.Controls.Count > 0
                && this.ctrlTablPropertyFloorLayout.SelectedTab.Controls[0].Controls.Count > 0)
            {
                var canvas = this.ctrlTablPropertyFloorLayout.SelectedTab.Controls[0].Controls[0] as PropertyFloorDisplayCanvas;
                if (canvas != null)
                {
                    try
                    {
                        // Redraws the floor for the checked-in reservation status; any exception
                        // is logged rather than shown to the user.
                        canvas.RefreshFloor(new[] { enPropertyReservationStatus.STATUS_CHECKED_IN });
                    }
                    catch (Exception _Exception)
                    {
                        CLoggingHelper.INSTANCE.Write(_Exception);
                    }
                }
            }
        }

        //-------------------------------------------------
        // Event handler: Floor object selected
        //-------------------------------------------------
        private void OnPropertyFloorDisplayObjectSelected_Handler(IPropertyFloorDisplayObject _FloorObject)
        {
            this.TargetFloorId = _FloorObject.FloorObject.PropertyFloorId;
            this.TargetFloorName = this.ctrlTablPropertyFloorLayout.SelectedTab.Text;
            this.TargetTableOrRoomId = _FloorObject.FloorObject.PropertyUnitId;
            this.TargetTableOrRoomName = _FloorObject.FloorObject.Text;

            // Check whether the table/room already has opened order on it.
            if (this.SourceFloorObject == null || this.SourceFloorObject.RestuOrder == null)
            {
                Msg.Err(CLocale.GetTextByName("ROOM_STATE_INVALID", "Room state is invalid. Please try again."));
                return;
            }

            // Four EqualTo filters select orders already open on the target: order source type
            // (table service), target floor, target table or room, and status OPEN.
            List<CFilter> _FilterList = new List<CFilter>();
            CFilter _Filter = new CFilter();
            _Filter.CLRDataType = typeof(int).ToString();
            _Filter.ColumnName = "OrderSourceTypeIdFK";
            _Filter.ContentType = enGridColumnContentType.Number;
            _Filter.Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString();
            _Filter.Values.Add(((int)enRestuOrderSourceType.TableService).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.TableService).ToString());
            _FilterList.Add(_Filter);

            _Filter = new CFilter();
            _Filter.CLRDataType = typeof(int).ToString();
            _Filter.ColumnName = "FloorId";
            _Filter.ContentType = enGridColumnContentType.Number;
            _Filter.Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString();
            _Filter.Values.Add(this.TargetFloorId.ToString());
            _Filter.Values.Add(this.TargetFloorId.ToString());
            _FilterList.Add(_Filter);

            _Filter = new CFilter();
            _Filter.CLRDataType = typeof(int).ToString();
            _Filter.ColumnName = "TableOrRoomId";
            _Filter.ContentType = enGridColumnContentType.Number;
            _Filter.Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString();
            _Filter.Values.Add(this.TargetTableOrRoomId.ToString());
            _Filter.Values.Add(this.TargetTableOrRoomId.ToString());
            _FilterList.Add(_Filter);

            _Filter = new CFilter();
            _Filter.CLRDataType = typeof(int).ToString();
            _Filter.ColumnName = "RestuOrderStatusIdFK";
            _Filter.ContentType = enGridColumnContentType.Number;
            _Filter.Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString();
            _Filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            _FilterList.Add(_Filter);

            List<VMRestuOrder> _ActiveOrders = null;
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _ActiveOrders, _FilterList.Transform(), false);
            // A null list makes the null-conditional comparison false, so the transfer continues
            // as if the target were free.
            if (_ActiveOrders?.Count > 0)
            {
                Msg.Err(CLocale.GetTextByName("ROOM_ALREADY_HAS_OPEN_ORDER", "Room already has open order."));
                return;
            }

            VMRestuOrder order = null;
            // Re-reads the source order from the server, so its current status is checked rather
            // than the copy held by the floor object.
            enReturnCode _Status = CClientContext.Current.LinkedPOS.GetRestuOrderOnly(this.SourceFloorObject.RestuOrder.RestuOrderIdPK, null, ref order);

            if (_Status != enReturnCode.SUCCESS)
            {
                Msg.Err(_Status.ToString());
                return;
            }

            // Only a non-null order whose status isn't OPEN stops here; a null order returned with
            // SUCCESS continues to the transfer.
            if (order != null
                && order.RestuOrderStatusIdFK != (int)enRestuOrderStatus.OPEN)
            {
                Msg.Err(CLocale.GetTextByName("ORDER_NOT_OPEN", "Oder not open."));
                return;
            }

            // Now transfer room.
            _Status = CClientContext.Current.LinkedPOS.TransferRestaurantTableOrRoom(
                this.SourceFloorObject.RestuOrder.RestuOrderIdPK,
                this.TargetFloorId,
                this.TargetFloorName,
                this.TargetTableOrRoomId,
                this.TargetTableOrRoomName,
                CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CClientContext.Current.LinkedPOS.CurrentUser.FullName);
            // A failed transfer reports the return code name and leaves both floor objects
            // unchanged.
            if (_Status != enReturnCode.SUCCESS)
            {
                Msg.Err(_Status.ToString());
                return;
            }

            // Refresh the object state.
            _FloorObject.RestuOrder = SourceFloorObject.RestuOrder;
            // The target now holds the source's order and is marked occupied, so the local objects
            // mirror the server-side move.
            _FloorObject.IsOccupied = true;

            // Clear the object state.
            SourceFloorObject.RestuOrder = null;
            // The source is cleared only after its order was copied to the target above; clearing
            // it first would hand the target a null order.
            SourceFloorObject.IsOccupied = false;

            // Close the dialog
            DialogResult = DialogResult.OK;
        }

        //---------------------------------------------------------------------
        // Designer
        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the right-aligned, fixed-size tab control that fills the maximized form, and
        /// wires up the Load and tab-change handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TransferTable));
            this.ctrlTablPropertyFloorLayout = new TabControlEx();
            this.SuspendLayout();
            //
            // ctrlTablPropertyFloorLayout
            //
            this.ctrlTablPropertyFloorLayout._ActiveColor = Color.FromArgb(35, 168, 109);
            this.ctrlTablPropertyFloorLayout._BaseColor = Color.FromArgb(45, 47, 49);
            this.ctrlTablPropertyFloorLayout.Alignment = TabAlignment.Right;
            this.ctrlTablPropertyFloorLayout.Dock = DockStyle.Fill;
            this.ctrlTablPropertyFloorLayout.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTablPropertyFloorLayout.ItemSize = new Size(50, 150);
            this.ctrlTablPropertyFloorLayout.Location = new Point(1, 24);
            this.ctrlTablPropertyFloorLayout.Margin = new Padding(0);
            this.ctrlTablPropertyFloorLayout.Multiline = true;
            this.ctrlTablPropertyFloorLayout.Name = "ctrlTablFloorTableLayout";
            this.ctrlTablPropertyFloorLayout.RightToLeft = RightToLeft.No;
            this.ctrlTablPropertyFloorLayout.SelectedIndex = 0;
            this.ctrlTablPropertyFloorLayout.Size = new Size(798, 425);
            this.ctrlTablPropertyFloorLayout.SizeMode = TabSizeMode.Fixed;
            this.ctrlTablPropertyFloorLayout.TabIndex = 1;
            this.ctrlTablPropertyFloorLayout.SelectedIndexChanged += new EventHandler(this.ctrlTablFloorTableLayout_SelectedIndexChanged);
            //
            // TransferRoom
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.ctrlTablPropertyFloorLayout);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TransferTable";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TRANSFER_TABLE";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.TransferRoom_Load);
            this.ResumeLayout(false);
        }

    }
}
