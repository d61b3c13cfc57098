/*
 * Lets the user edit a restaurant floor plan as one tab per floor, each tab holding a
 * RestaurantFloorLayoutControl. On load it reads the "FLOOR PLAN" setting, opens it into a
 * CRestaurantFloorPlan and builds a tab for each floor. The add and remove buttons only change the
 * tab pages, and save walks the tabs in order to rebuild the plan and store it under the same
 * setting name. The tab pages are the only state these handlers share, so tab order becomes floor
 * order on save.
 */
using System;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantFloorPlanControl : UserControl
    {
        public RestaurantFloorPlanControl()
        {
            InitializeComponent();
        }

        private void RestaurantFloorPlanControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
                return;

            // If neither permission code passes, the three editing buttons are disabled, but the
            // stored floors are still loaded and shown.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 64 }) != enReturnCode.Success)
            {
                btnNewFloor.Enabled = false;
                btnRemoveFloor.Enabled = false;
                btnSaveFloorPlan.Enabled = false;
            }

            CAppExtensionMethods.TranslateControls(this);

            VMSettings setting = new VMSettings();
            // The plan is read only when the setting loads and holds non-blank text; otherwise the
            // control starts with no tabs.
            if (CAppExtensionMethods.LoadSetting(setting, "FLOOR PLAN") && !string.IsNullOrWhiteSpace(setting.SettingValueEx))
            {
                CRestaurantFloorPlan floorPlan = new CRestaurantFloorPlan();
                floorPlan.Open(setting.SettingValueEx);

                int floorCount = floorPlan.Floors.Count;
                for (int i = 0; i < floorCount; i++)
                {
                    TabPage page = new TabPage();
                    ctrlTabFloorPlan.TabPages.Add(page);

                    RestaurantFloorLayoutControl layout = new RestaurantFloorLayoutControl(page);
                    layout.SetFloor(floorPlan.Floors[i]);
                    page.Controls.Add(layout);
                    layout.Dock = DockStyle.Fill;
                }
            }
        }

        private void btnSaveFloorPlan_Click(object sender, EventArgs e)
        {
            CRestaurantFloorPlan floorPlan = new CRestaurantFloorPlan();

            int pageCount = ctrlTabFloorPlan.TabPages.Count;
            for (int i = 0; i < pageCount; i++)
            {
                // Only the first control on each page is checked, and a page whose first control
                // is not a layout is left out of the saved plan.
                RestaurantFloorLayoutControl layout = ctrlTabFloorPlan.TabPages[i].Controls[0] as RestaurantFloorLayoutControl;
                if (layout != null)
                    floorPlan.Floors.Add(layout.GetFloor());
            }

            // Saving goes ahead even with no tabs, storing whatever an empty CRestaurantFloorPlan
            // produces.
            CAppExtensionMethods.SaveChanges(new VMSettings() { SettingName = "FLOOR PLAN", SettingValueEx = floorPlan.Save() });
        }

        private void btnNewFloor_Click(object sender, EventArgs e)
        {
            CRestaurantFloor floor = new CRestaurantFloor();
            floor.FloorName = GetFloorName();

            TabPage page = new TabPage();
            ctrlTabFloorPlan.TabPages.Add(page);

            RestaurantFloorLayoutControl layout = new RestaurantFloorLayoutControl(page);
            layout.SetFloor(floor);
            page.Controls.Add(layout);
            layout.Dock = DockStyle.Fill;

            ctrlTabFloorPlan.SelectedTab = page;
        }

        private void btnRemoveFloor_Click(object sender, EventArgs e)
        {
            // SelectedIndex is negative when no tab is selected, for example after the last tab is
            // removed.
            if (ctrlTabFloorPlan.SelectedIndex < 0)
                return;

            // Removal only drops the tab; the stored plan changes only when save is pressed.
            ctrlTabFloorPlan.TabPages.RemoveAt(ctrlTabFloorPlan.SelectedIndex);
        }

        /// <summary>
        /// Returns the lowest "Floor N", for N from 1 to 99, that matches no tab text, ignoring
        /// case; with tabs "Floor 1" and "floor 3" it returns "Floor 2". If all 99 names are taken,
        /// it returns an empty string.
        /// </summary>
        private string GetFloorName()
        {
            string name = "";
            int pageCount = ctrlTabFloorPlan.TabPages.Count;

            for (int number = 1; number < 100; number++)
            {
                name = string.Format("Floor {0}", number);
                for (int i = 0; i < pageCount; i++)
                {
                    if (string.Compare(name, ctrlTabFloorPlan.TabPages[i].Text, true) == 0)
                    {
                        // Clearing the name marks this number as taken, so the outer loop goes on
                        // to the next one.
                        name = string.Empty;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(name))
                    break;
            }

            return name;
        }
    }
}
