using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Floor-plan dialog that moves the source table's open order to a free table the user picks,
    /// one tab per restaurant floor (the tables already taken are not offered). It sets
    /// DialogResult to OK only after the server transfer succeeds, so any other close means
    /// nothing was moved.
    /// </summary>
    public class TransferTable : ThemedForm
    {
        private IContainer components;
        private TabControlEx ctrlTablFloorTableLayout;

        public IFloorDisplayObject SourceFloorObject { get; set; }
        public IFloorDisplayObject TargetFloorObject { get; set; }

        /// <summary>
        /// The target floor's position in the plan, which is also its tab index.
        /// </summary>
        public int TargetFloorId { get; set; }
        public string TargetFloorName { get; set; }
        public int TargetTableOrRoomId { get; set; }
        public string TargetTableOrRoomName { get; set; }

        protected TransferTable()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// SourceFloorObject must carry a RestuOrder, or every pick is refused.
        /// </summary>
        public TransferTable(IFloorDisplayObject _SourceFloorObject) : this()
        {
            SourceFloorObject = _SourceFloorObject;
        }

        private void TransferTable_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Text = CLocale.GetTextByName("TRANSFER_TABLE", "Transfer Table");

            VMSettings setting = new VMSettings();
            if (setting.LoadSetting("FLOOR PLAN") && !string.IsNullOrWhiteSpace(setting.SettingValueEx))
            {
                CRestaurantFloorPlan floorPlan = new CRestaurantFloorPlan();
                floorPlan.Open(setting.SettingValueEx);

                int floorCount = floorPlan.Floors.Count;
                for (int i = 0; i < floorCount; i++)
                {
                    TabPage page = new TabPage() { Padding = new Padding(0), Text = floorPlan.Floors[i].FloorName };
                    ctrlTablFloorTableLayout.TabPages.Add(page);

                    // Picker mode: the occupied tables are hidden.
                    FloorDisplayCanvas canvas = new FloorDisplayCanvas(SourceFloorObject);
                    canvas.SetFloor(floorPlan.Floors[i], 1);
                    page.Controls.Add(canvas);
                    canvas.Dock = DockStyle.Fill;
                    canvas.OnFloorDisplayObjectSelected += OnFloorDisplayObjectSelected_Handler;
                }
            }
        }

        private void OnFloorDisplayObjectSelected_Handler(IFloorDisplayObject _FloorObject)
        {
            FloorDisplayCanvas canvas = _FloorObject.FloorDisplayCanvas;
            TargetFloorId = canvas != null ? canvas.OrderId : ctrlTablFloorTableLayout.SelectedIndex;
            TargetFloorName = ctrlTablFloorTableLayout.SelectedTab?.Text ?? canvas?.FloorName;
            TargetTableOrRoomId = _FloorObject.FloorObject.OrderId;
            TargetTableOrRoomName = _FloorObject.FloorObject.Text;

            if (SourceFloorObject == null || SourceFloorObject.RestuOrder == null)
            {
                Msg.Err(CLocale.GetTextByName("TABLE_STATE_INVALID", "Table state is invalid. Please try again."));
                return;
            }

            // An open order already on the target table stops the transfer.
            List<CDFilter> filters = new List<CDFilter>();
            filters.Add(IntFilter("FloorId", TargetFloorId));
            filters.Add(IntFilter("TableOrRoomId", TargetTableOrRoomId));
            filters.Add(IntFilter("RestuOrderStatusIdFK", (int)enRestuOrderStatus.OPEN));

            List<VMRestuOrder> activeOrders = null;
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref activeOrders, filters, false);
            if (activeOrders?.Count > 0)
            {
                Msg.Err(CLocale.GetTextByName("TABLE_ALREADY_HAS_OPEN_ORDER", "Table already has open order."));
                return;
            }

            // The source order is read again, so an order closed elsewhere meanwhile is not moved.
            VMRestuOrder order = null;
            enReturnCode status = CClientContext.Current.LinkedPOS.GetRestuOrderOnly(SourceFloorObject.RestuOrder.RestuOrderIdPK, null, ref order);
            if (status != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(status.ToString(), status.ToString()));
                return;
            }
            if (order != null && order.RestuOrderStatusIdFK != (int)enRestuOrderStatus.OPEN)
            {
                Msg.Err(CLocale.GetTextByName("ORDER_NOT_OPEN", "Order not open."));
                return;
            }

            status = CClientContext.Current.LinkedPOS.TransferRestaurantTableOrRoom(
                SourceFloorObject.RestuOrder.RestuOrderIdPK,
                TargetFloorId,
                TargetFloorName,
                TargetTableOrRoomId,
                TargetTableOrRoomName,
                CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CClientContext.Current.LinkedPOS.CurrentUser.FullName);
            if (status != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(status.ToString(), status.ToString()));
                return;
            }

            // The target takes the order before the source is cleared.
            TargetFloorObject = _FloorObject;
            _FloorObject.RestuOrder = SourceFloorObject.RestuOrder;
            _FloorObject.IsOccupied = true;
            SourceFloorObject.RestuOrder = null;
            SourceFloorObject.IsOccupied = false;

            DialogResult = DialogResult.OK;
        }

        private static CDFilter IntFilter(string _FieldName, int _Value)
        {
            CDFilter filter = new CDFilter()
            {
                FieldName = _FieldName,
                ContentType = enContentType.Number,
                CLRDataType = typeof(int).ToString(),
                Operator = CDFilter.EqualTo
            };
            filter.Values.Add(_Value.ToString());
            return filter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TransferTable));
            this.ctrlTablFloorTableLayout = new TabControlEx();
            this.SuspendLayout();
            //
            // ctrlTablFloorTableLayout
            //
            this.ctrlTablFloorTableLayout._ActiveColor = Color.FromArgb(35, 168, 109);
            this.ctrlTablFloorTableLayout._BaseColor = Color.FromArgb(45, 47, 49);
            this.ctrlTablFloorTableLayout.Alignment = TabAlignment.Right;
            this.ctrlTablFloorTableLayout.Dock = DockStyle.Fill;
            this.ctrlTablFloorTableLayout.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTablFloorTableLayout.ItemSize = new Size(50, 150);
            this.ctrlTablFloorTableLayout.Margin = new Padding(0);
            this.ctrlTablFloorTableLayout.Multiline = true;
            this.ctrlTablFloorTableLayout.Name = "ctrlTablFloorTableLayout";
            this.ctrlTablFloorTableLayout.SelectedIndex = 0;
            this.ctrlTablFloorTableLayout.Size = new Size(798, 425);
            this.ctrlTablFloorTableLayout.SizeMode = TabSizeMode.Fixed;
            this.ctrlTablFloorTableLayout.TabIndex = 1;
            //
            // TransferTable
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.ctrlTablFloorTableLayout);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TransferTable";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TRANSFER_TABLE";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.TransferTable_Load);
            this.ResumeLayout(false);
        }
    }
}
