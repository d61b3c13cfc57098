using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Designer of the property (rooms) floor plan, one tab per floor: place rooms and walls (pick
    /// the tool, then click the canvas), rename floors, and open a room's properties (type, guests,
    /// nightly charges, taxes, amenities) by double-clicking it. Save stores the plan in the
    /// "PROPERTY FLOOR PLAN" setting the front desk reads, and the unit definitions with it.
    /// </summary>
    public partial class PropertyFloorPlanControl : UserControl
    {
        public PropertyFloorPlanControl()
        {
            InitializeComponent();
        }

        private void PropertyFloorPlanControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // Without either permission the plan is shown but cannot be changed.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 136 }) != enReturnCode.OK)
            {
                btnSaveFloorPlan.Enabled = false;
                btnNewFloor.Enabled = false;
                btnRemoveFloor.Enabled = false;
            }

            CAppExtensionMethods.TranslateControls(this);
            lblHeading.Text = CLocale.GetTextByName(lblHeading.Text);

            try
            {
                VMSettings setting = new VMSettings();
                if (CAppExtensionMethods.LoadSetting(setting, "PROPERTY FLOOR PLAN") && !string.IsNullOrWhiteSpace(setting.SettingValueEx))
                {
                    CPropertyFloorPlan floorPlan = new CPropertyFloorPlan();
                    floorPlan.Open(setting.SettingValueEx);
                    foreach (CPropertyFloor floor in floorPlan.Floors)
                    {
                        AddFloorTab(floor);
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private PropertyFloorDesignCanvas AddFloorTab(CPropertyFloor _Floor)
        {
            TabPage page = new TabPage() { Text = _Floor.PropertyFloorName, Tag = _Floor.PropertyFloorId };
            ctrlTabFloorPlan.TabPages.Add(page);

            PropertyFloorDesignCanvas canvas = new PropertyFloorDesignCanvas() { Dock = DockStyle.Fill, AutoScroll = true };
            canvas.SetFloor(_Floor);
            canvas.FloorName = _Floor.PropertyFloorName;
            canvas.OnOnFloorObjectDoubleClick += Canvas_OnFloorObjectDoubleClick;
            page.Controls.Add(canvas);
            return canvas;
        }

        private PropertyFloorDesignCanvas ActiveCanvas
        {
            get
            {
                TabPage page = ctrlTabFloorPlan.SelectedTab;
                return (page != null && page.Controls.Count > 0) ? page.Controls[0] as PropertyFloorDesignCanvas : null;
            }
        }

        /// <summary>
        /// The floor of a tab with its id (kept in the tab's Tag) and name.
        /// </summary>
        private CPropertyFloor GetFloor(TabPage _Page)
        {
            PropertyFloorDesignCanvas canvas = _Page.Controls.Count > 0 ? _Page.Controls[0] as PropertyFloorDesignCanvas : null;
            if (canvas == null)
                return null;

            CPropertyFloor floor = canvas.GetFloor();
            floor.PropertyFloorId = (int)_Page.Tag;
            floor.PropertyFloorName = _Page.Text;
            return floor;
        }

        private void Canvas_OnFloorObjectDoubleClick(IPropertyFloorCanvasObject _FloorObject, MouseEventArgs e)
        {
            OpenUnitProperties(_FloorObject);
        }

        private void btnUnitProperties_Click(object sender, EventArgs e)
        {
            OpenUnitProperties(ActiveCanvas?.ActiveFloorObject);
        }

        /// <summary>
        /// Walls have no properties. The edits land in the unit's definition and are stored with
        /// the next save of the plan.
        /// </summary>
        private void OpenUnitProperties(IPropertyFloorCanvasObject _FloorObject)
        {
            if (_FloorObject?.PropertyUnitObject == null || _FloorObject.PropertyUnitObject.PropertyUnitType == enPropertyUnitType.Wall)
                return;

            using (PropertyObjectPropertiesWindow dlg = new PropertyObjectPropertiesWindow()
            {
                ActiveFloor = GetFloor(ctrlTabFloorPlan.SelectedTab),
                ActiveFloorObject = _FloorObject
            })
            {
                dlg.ShowDialog(this.FindForm());
            }
        }

        private void btnSaveFloorPlan_Click(object sender, EventArgs e)
        {
            CPropertyFloorPlan floorPlan = new CPropertyFloorPlan();
            foreach (TabPage page in ctrlTabFloorPlan.TabPages)
            {
                CPropertyFloor floor = GetFloor(page);
                if (floor != null)
                    floorPlan.Floors.Add(floor);
            }

            // Saving the plan numbers new units, so the definitions are collected afterwards.
            string planXml = floorPlan.Save();

            List<VMPropertyDefinitions> definitions = new List<VMPropertyDefinitions>();
            foreach (CPropertyFloor floor in floorPlan.Floors)
            {
                foreach (IPropertyUnit unit in floor.FloorObjectList)
                {
                    if (unit.PropertyUnitType == enPropertyUnitType.Wall || unit.PropertyDefinition == null)
                        continue;

                    unit.PropertyDefinition.PropertyFloorId = floor.PropertyFloorId;
                    unit.PropertyDefinition.PropertyFloorName = floor.PropertyFloorName;
                    unit.PropertyDefinition.PropertyUnitId = unit.PropertyUnitId;
                    unit.PropertyDefinition.PropertyUnitName = unit.Text;
                    definitions.Add(unit.PropertyDefinition);
                }
            }

            enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdatePropertyUnit(definitions);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]), this.FindForm());
                return;
            }

            CAppExtensionMethods.SaveChanges(new VMSettings() { SettingName = "PROPERTY FLOOR PLAN", SettingValueEx = planXml });
        }

        private void btnNewFloor_Click(object sender, EventArgs e)
        {
            // A new floor gets the next id after the highest one on the plan.
            int floorId = 0;
            foreach (TabPage page in ctrlTabFloorPlan.TabPages)
            {
                floorId = Math.Max(floorId, (int)page.Tag);
            }

            AddFloorTab(new CPropertyFloor() { PropertyFloorId = floorId + 1, PropertyFloorName = GetFloorName() });
            ctrlTabFloorPlan.SelectedIndex = ctrlTabFloorPlan.TabPages.Count - 1;
        }

        private void btnRemoveFloor_Click(object sender, EventArgs e)
        {
            if (ctrlTabFloorPlan.SelectedIndex < 0)
                return;

            ctrlTabFloorPlan.TabPages.RemoveAt(ctrlTabFloorPlan.SelectedIndex);
        }

        private void btnRenameFloor_Click(object sender, EventArgs e)
        {
            TabPage page = ctrlTabFloorPlan.SelectedTab;
            if (page == null)
                return;

            string name = page.Text;
            if (InputBox.ShowInputBox(ref name, "", false, CLocale.GetTextByName("FLOOR_NAME", "Floor Name"), CLocale.GetTextByName("RENAME_FLOOR", "Rename Floor")) == DialogResult.OK
                && !string.IsNullOrWhiteSpace(name))
            {
                page.Text = name.Trim();
                if (ActiveCanvas != null)
                    ActiveCanvas.FloorName = page.Text;
            }
        }

        private void SelectTool(enPropertyUnitType _UnitType)
        {
            if (ActiveCanvas != null)
                ActiveCanvas.SelectedObjectType = _UnitType;
        }

        private void btnWall_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.Wall); }
        private void btnRectangleRoom_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.RectangleRoom); }
        private void btnTriangleTopRoom_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.TriangleTopRoom); }
        private void btnTriangleBottomRoom_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.TriangleBottomRoom); }
        private void btnTriangleLeftRoom_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.TriangleLeftRoom); }
        private void btnTriangleRightRoom_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.TriangleRightRoom); }
        private void btnPolygon5Room_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.Polygon5Room); }
        private void btnPolygon6Room_Click(object sender, EventArgs e) { SelectTool(enPropertyUnitType.Polygon6Room); }

        private void btnDeleteUnit_Click(object sender, EventArgs e)
        {
            ActiveCanvas?.DeleteActiveObject();
        }

        /// <summary>
        /// The first of "Floor 1" .. "Floor 99" that no tab has, ignoring case.
        /// </summary>
        private string GetFloorName()
        {
            for (int number = 1; number < 100; number++)
            {
                string name = string.Format("Floor {0}", number);
                bool taken = false;
                foreach (TabPage page in ctrlTabFloorPlan.TabPages)
                {
                    if (string.Compare(name, page.Text, true) == 0)
                    {
                        taken = true;
                        break;
                    }
                }
                if (!taken)
                    return name;
            }
            return string.Empty;
        }
    }
}
