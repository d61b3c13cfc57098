using System;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One floor of the restaurant floor plan, on its own tab: the design canvas with a toolbar to
    /// name the floor, place tables (click the tool, then click the canvas), rename or delete the
    /// selected table. The tab caption follows the floor name.
    /// </summary>
    public partial class RestaurantFloorLayoutControl : UserControl
    {
        private readonly TabPage m_TabPage;
        private bool m_Loading = false;

        public RestaurantFloorLayoutControl()
        {
            InitializeComponent();
        }

        public RestaurantFloorLayoutControl(TabPage _TabPage) : this()
        {
            m_TabPage = _TabPage;
        }

        private void RestaurantFloorLayoutControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            lblFloorName.Text = CLocale.GetTextByName("FLOOR_NAME", "Floor Name");
            lblTableName.Text = CLocale.GetTextByName("TABLE_NAME", "Table Name");
            btnRectangleTable.Text = CLocale.GetTextByName("RECTANGLE_TABLE", "Rectangle");
            btnOvalHorizontalTable.Text = CLocale.GetTextByName("OVAL_HORIZONTAL_TABLE", "Oval (H)");
            btnOvalVerticalTable.Text = CLocale.GetTextByName("OVAL_VERTICAL_TABLE", "Oval (V)");
            btnDeleteTable.Text = CLocale.GetTextByName("DELETE", "Delete");
        }

        public void SetFloor(CRestaurantFloor _Floor)
        {
            if (_Floor == null)
                return;

            m_Loading = true;
            txtFloorName.Text = _Floor.FloorName;
            m_Loading = false;
            if (m_TabPage != null)
                m_TabPage.Text = _Floor.FloorName;

            ctrlCanvas.SetFloor(_Floor);
        }

        /// <summary>
        /// The floor as it stands on the canvas; its tables are the objects the canvas edits.
        /// </summary>
        public CRestaurantFloor GetFloor()
        {
            ctrlCanvas.FloorName = txtFloorName.Text.Trim();
            return ctrlCanvas.GetFloor();
        }

        private void txtFloorName_TextChanged(object sender, EventArgs e)
        {
            if (m_Loading)
                return;

            ctrlCanvas.FloorName = txtFloorName.Text.Trim();
            if (m_TabPage != null)
                m_TabPage.Text = ctrlCanvas.FloorName;
        }

        private void btnRectangleTable_Click(object sender, EventArgs e)
        {
            ctrlCanvas.SelectedObjectType = enRestaurantFloorObjectType.RectangleTable;
        }

        private void btnOvalHorizontalTable_Click(object sender, EventArgs e)
        {
            ctrlCanvas.SelectedObjectType = enRestaurantFloorObjectType.OvalHorizontalTable;
        }

        private void btnOvalVerticalTable_Click(object sender, EventArgs e)
        {
            ctrlCanvas.SelectedObjectType = enRestaurantFloorObjectType.OvalVerticalTable;
        }

        private void btnDeleteTable_Click(object sender, EventArgs e)
        {
            ctrlCanvas.DeleteActiveObject();
            m_Loading = true;
            txtTableName.Text = "";
            m_Loading = false;
        }

        private void ctrlCanvas_OnFloorObjectActivated(IRestaurantFloorCanvasObject _FloorObject)
        {
            m_Loading = true;
            txtTableName.Text = _FloorObject?.FloorObject?.Text ?? "";
            m_Loading = false;
        }

        /// <summary>
        /// Renames the selected table when the name box is left. A blank name or one another table
        /// of this floor already has is refused and the old name comes back.
        /// </summary>
        private void txtTableName_Leave(object sender, EventArgs e)
        {
            IRestaurantFloorCanvasObject table = ctrlCanvas.ActiveFloorObject;
            Button button = table as Button;
            if (m_Loading || table == null || button == null)
                return;

            string newName = txtTableName.Text.Trim();
            string oldName = table.FloorObject.Text;
            if (string.Compare(newName, oldName, false) == 0)
                return;

            if (string.IsNullOrWhiteSpace(newName) ||
                (ctrlCanvas.FloorObjectNamedCollection.ContainsKey(newName) && ctrlCanvas.FloorObjectNamedCollection[newName] != table))
            {
                txtTableName.Text = oldName;
                return;
            }

            ctrlCanvas.FloorObjectNamedCollection.Remove(button.Text);
            table.FloorObject.Text = newName;
            button.Text = newName;
            ctrlCanvas.FloorObjectNamedCollection[newName] = table;
        }
    }
}
