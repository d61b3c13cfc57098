/*
 * Lets the user preview, pick and save a sales terminal layout for the current sales desk, plus
 * six checkbox options. On load, the checkboxes are filled from CRuntimeSettings and the saved
 * view name is mapped to a numeric index. DisplaySalesTerminalView turns that index into a live,
 * view-only UserControl inside pnlViewer. Previous and Next step CurrIndex, the size buttons
 * resize the view shown, and Save writes the view's type name and JSON settings to the desk
 * record, writes each option as a named setting, and only then copies the options back into
 * CRuntimeSettings.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class SalesTerminalSettings : ThemedForm
    {
        /// <summary>
        /// CurrIndex is the index of the view being shown; PrevIndex records it after each step.
        /// Both start at -1, meaning no view is selected yet, so the first Next lands on index 0.
        /// </summary>
        private int PrevIndex = -1, CurrIndex = -1;
        private const int MIN_VIEW_INDEX = 0;
        /// <summary>
        /// Highest index that Next can reach for each combination of the restaurant and property
        /// features. Retail views are 0-6, restaurant views 7-10, and the property front desk is
        /// 11, or 7 when it is the only extra feature.
        /// </summary>
        private const int MAX_RETAIL_SALES_TERMINAL_INDEX = 6;
        private const int MAX_PROPERTY_SALES_TERMINAL_INDEX = 7;
        private const int MAX_RESTU_SALES_TERMINAL_INDEX = 10;
        private const int MAX_RESTU_PROPERTY_SALES_TERMINAL_INDEX = 11;

        /// <summary>
        /// The view currently hosted in pnlViewer. The size buttons and Save cast it to
        /// ISalesTerminalView, so any view built here must implement that interface.
        /// </summary>
        UserControl SelectedView = null;

        public SalesTerminalSettings()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Skipped in the designer so no runtime services are called while the form is edited.
        /// </summary>
        private void SalesTerminalSettings_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            this.Text = CLocale.GetTextByName(this.Text);

            btnLarge.Text = CLocale.SetControlText(btnLarge.Text);
            btnLargest.Text = CLocale.SetControlText(btnLargest.Text);
            btnMedium.Text = CLocale.SetControlText(btnMedium.Text);
            btnSmall.Text = CLocale.SetControlText(btnSmall.Text);
            btnSmallest.Text = CLocale.SetControlText(btnSmallest.Text);
            btnNext.Text = CLocale.SetControlText(btnNext.Text);
            btnPrev.Text = CLocale.SetControlText(btnPrev.Text);
            btnSave.Text = CLocale.SetControlText(btnSave.Text);

            // The form covers the primary screen's working area from the top-left corner, so the
            // preview matches the size the real terminal will use.
            this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.Location = new Point(0, 0);

            cbMergeSameItemsInSaleOrder.Checked = CRuntimeSettings.MergeSameItemsInSaleOrder;
            cbShowCustomerBalanceOnSalesTerminal.Checked = CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal;
            cbOnDeleteItemSupervisorOverrideRequired.Checked = CRuntimeSettings.OnDeleteItemSupervisorOverrideRequired;
            cbOnDeleteOrderSupervisorOverrideRequired.Checked = CRuntimeSettings.OnDeleteOrderSupervisorOverrideRequired;
            cbAutoSaveInvoiceWhenFullPaymentDone.Checked = CRuntimeSettings.AutoSaveInvoiceWhenFullPaymentDone;
            cbEmailInvoice.Checked = CRuntimeSettings.EmailInvoice;

            string _viewName = "", _settings = "";

            // The view is looked up for the current sales desk first. The global
            // SalesTerminalViewName setting is used only when the desk has no record or its
            // ViewName is blank.
            VMOrgOfficeSalesDesks _VMOrgOfficeSalesDesks = new VMOrgOfficeSalesDesks();
            CClientContext.Current.LinkedPOS.GetClientStation(CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, ref _VMOrgOfficeSalesDesks);

            if (_VMOrgOfficeSalesDesks != null && !string.IsNullOrWhiteSpace(_VMOrgOfficeSalesDesks.ViewName))
            {
                _viewName = _VMOrgOfficeSalesDesks.ViewName;
                _settings = _VMOrgOfficeSalesDesks.Settings;
            }
            else
            {
                VMSettings _view = new VMSettings();

                if (_view.LoadSetting("SalesTerminalViewName") && !string.IsNullOrWhiteSpace(_view.SettingValue))
                {
                    _viewName = _view.SettingValue;
                    _settings = _view.SettingValueEx;
                }
            }

            // Names are compared without regard to case and must match the class names that Save
            // stores. A name that matches none of them, such as SalesTerminalDefaultView, leaves
            // CurrIndex at -1; the view is then built for index 0, because only the parameter is
            // clamped, and the Previous button is disabled.
            if (!string.IsNullOrWhiteSpace(_viewName))
            {
                if (string.Compare(_viewName, "SalesTerminalInvoiceGridRightImagesLeftView", true) == 0)
                    CurrIndex = 0;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridLeftImagesRightView", true) == 0)
                    CurrIndex = 1;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridRightImagesGroupsLeftView", true) == 0)
                    CurrIndex = 2;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridLeftImagesGroupsRightView", true) == 0)
                    CurrIndex = 3;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridRightView", true) == 0)
                    CurrIndex = 4;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridTopView", true) == 0)
                    CurrIndex = 5;
                else if (string.Compare(_viewName, "SalesTerminalInvoiceGridLeftView", true) == 0)
                    CurrIndex = 6;
                else if (string.Compare(_viewName, "RestaurantSalesTerminalView", true) == 0)
                    CurrIndex = 7;
                else if (string.Compare(_viewName, "RestaurantSalesTerminalView2", true) == 0)
                    CurrIndex = 8;
                else if (string.Compare(_viewName, "RestaurantSalesTerminalView3", true) == 0)
                    CurrIndex = 9;
                else if (string.Compare(_viewName, "RestaurantSalesTerminalView4", true) == 0)
                    CurrIndex = 10;
                else if (string.Compare(_viewName, "PropertyFrontDeskControl", true) == 0)
                {
                    // The property front desk is normally index 11. Without the restaurant
                    // feature, indexes 8-11 are not used, so it is moved to 7, which
                    // DisplaySalesTerminalView builds as PropertyFrontDeskControl when the
                    // property feature is on.
                    CurrIndex = 11;

                    if (!CRuntimeSettings.RestaurantSalesFeatureEnabled)
                    {
                        CurrIndex = 7;
                    }
                }

                // Starts as an empty dictionary so the ContainsKey checks below work when no
                // settings JSON was stored. A stored value that is not a JSON object of string
                // pairs throws here.
                Dictionary<string, string> Settings = new Dictionary<string, string>();

                if (!string.IsNullOrWhiteSpace(_settings))
                {
                    Settings = JsonConvert.DeserializeObject<Dictionary<string, string>>(_settings);
                }

                if (Settings.ContainsKey("ShowSaleOrderDiscountField"))
                {
                    bool _ShowSaleOrderDiscountField = CTypeHelper.ToBoolean(Settings["ShowSaleOrderDiscountField"], false).Value;
                }

                if (Settings.ContainsKey("ShowSaleOrderTaxField"))
                {
                    bool _ShowSaleOrderDiscountField = CTypeHelper.ToBoolean(Settings["ShowSaleOrderTaxField"], false).Value;
                }

                // Both indexes are set equal before the view is built, so the first Previous or
                // Next steps exactly one place from the saved view.
                PrevIndex = CurrIndex;
                DisplaySalesTerminalView(CurrIndex);
            }

            // With no saved view, a simulated Next click moves CurrIndex from -1 to 0 and shows
            // the first layout.
            if (string.IsNullOrWhiteSpace(_viewName))
            {
                btnNext_Click(sender, e);
            }
        }

        /// <summary>
        /// Each size button sets the view's size one level up from its caption: Largest gives Huge,
        /// Large gives ExtraLarge, Medium gives Large, Small gives Medium, and Smallest gives
        /// Small.
        /// </summary>
        private void btnLargest_Click(object sender, EventArgs e)
        {
            ((ISalesTerminalView)SelectedView)._ViewSize = enSize.Huge;
        }

        private void btnLarge_Click(object sender, EventArgs e)
        {
            ((ISalesTerminalView)SelectedView)._ViewSize = enSize.ExtraLarge;
        }

        private void btnMedium_Click(object sender, EventArgs e)
        {
            ((ISalesTerminalView)SelectedView)._ViewSize = enSize.Large;
        }

        private void btnSmall_Click(object sender, EventArgs e)
        {
            ((ISalesTerminalView)SelectedView)._ViewSize = enSize.Medium;
        }

        private void btnSmallest_Click(object sender, EventArgs e)
        {
            ((ISalesTerminalView)SelectedView)._ViewSize = enSize.Small;
        }

        /// <summary>
        /// When CurrIndex and PrevIndex differ by exactly one, CurrIndex is first moved back onto
        /// PrevIndex, so the step below always starts from the last index that was shown. For
        /// example, 4/4 becomes 3/3 and view 3 is displayed.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("Prev 1.  CurrIndex={0}, PrevIndex={1}", CurrIndex, PrevIndex));

            if (CurrIndex != PrevIndex)
            {
                if (CurrIndex == PrevIndex - 1)
                    CurrIndex = CurrIndex + 1;
                else if (CurrIndex == PrevIndex + 1)
                    CurrIndex = CurrIndex - 1;
            }

            System.Diagnostics.Trace.WriteLine(string.Format("Prev 2.  CurrIndex={0}, PrevIndex={1}", CurrIndex, PrevIndex));

            // PrevIndex is kept equal to the new index, so the next click again starts from a
            // settled position.
            CurrIndex = CurrIndex - 1;
            PrevIndex = CurrIndex;

            DisplaySalesTerminalView(CurrIndex);
        }

        /// <summary>
        /// Mirrors btnPrev_Click but steps forward. Starting from -1/-1, the check is skipped,
        /// CurrIndex becomes 0 and view 0 is displayed.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("Next 1.  CurrIndex={0}, PrevIndex={1}", CurrIndex, PrevIndex));

            if (CurrIndex != PrevIndex)
            {
                if (CurrIndex == PrevIndex + 1)
                    CurrIndex = CurrIndex - 1;
                else if (CurrIndex == PrevIndex - 1)
                    CurrIndex = CurrIndex + 1;
            }

            System.Diagnostics.Trace.WriteLine(string.Format("Next 2.  CurrIndex={0}, PrevIndex={1}", CurrIndex, PrevIndex));

            CurrIndex = CurrIndex + 1;
            PrevIndex = CurrIndex;

            DisplaySalesTerminalView(CurrIndex);
        }

        /// <summary>
        /// Rebuilds the preview for the given index. It sets the enabled state of the navigation
        /// buttons from CurrIndex and the feature flags, creates a new view instance, replaces the
        /// content of pnlViewer, and sets splitter positions for the layouts that have one.
        /// </summary>
        private void DisplaySalesTerminalView(int _ViewIndex)
        {
            // Both buttons are re-enabled first, so a limit reached earlier does not leave a
            // button disabled after moving away from it.
            this.btnPrev.Enabled = true;
            this.btnNext.Enabled = true;

            // Only the local index is clamped to 0; the button checks below still read CurrIndex,
            // so an index of -1 shows view 0 with Previous disabled.
            if (_ViewIndex < 0)
            {
                _ViewIndex = 0;
            }

            if (CurrIndex <= 0)
            {
                this.btnPrev.Enabled = false;
            }

            // The upper limit depends on which features are on. For example, with only the
            // property feature, Next turns off at index 7, where PropertyFrontDeskControl is
            // shown.
            if (CRuntimeSettings.RestaurantSalesFeatureEnabled && CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                if (CurrIndex >= MAX_RESTU_PROPERTY_SALES_TERMINAL_INDEX)
                {
                    this.btnNext.Enabled = false;
                }
            }
            else if (CRuntimeSettings.RestaurantSalesFeatureEnabled)
            {
                if (CurrIndex >= MAX_RESTU_SALES_TERMINAL_INDEX)
                {
                    this.btnNext.Enabled = false;
                }
            }
            else if (CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                if (CurrIndex >= MAX_PROPERTY_SALES_TERMINAL_INDEX)
                {
                    this.btnNext.Enabled = false;
                }
            }
            else
            {
                if (CurrIndex >= MAX_RETAIL_SALES_TERMINAL_INDEX)
                {
                    this.btnNext.Enabled = false;
                }
            }

            // Indexes 7-11 check the feature flags again and fall back to
            // SalesTerminalInvoiceGridLeftView when the feature for that slot is off. Any index
            // above 11 gets SalesTerminalDefaultView.
            switch (_ViewIndex)
            {
                case 0: SelectedView = new SalesTerminalInvoiceGridRightImagesLeftView(true, true, false, true); break;
                case 1: SelectedView = new SalesTerminalInvoiceGridLeftImagesRightView(true, true, false, true); break;
                case 2: SelectedView = new SalesTerminalInvoiceGridRightImagesGroupsLeftView(true, true, true, true); break;
                case 3: SelectedView = new SalesTerminalInvoiceGridLeftImagesGroupsRightView(true, true, true, true); break;
                case 4: SelectedView = new SalesTerminalInvoiceGridRightView(true, true, false, true); break;
                case 5: SelectedView = new SalesTerminalInvoiceGridTopView(true, true, false, true); break;
                case 6: SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true); break;
                case 7:
                    if (CRuntimeSettings.RestaurantSalesFeatureEnabled)
                        SelectedView = new RestaurantSalesTerminalView();
                    else if (CRuntimeSettings.PropertyManagementFeatureEnabled)
                        SelectedView = new PropertyFrontDeskControl();
                    else
                        SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true);
                    break;
                case 8:
                    if (CRuntimeSettings.RestaurantSalesFeatureEnabled)
                        SelectedView = new RestaurantSalesTerminalView2();
                    else
                        SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true);
                    break;
                case 9:
                    if (CRuntimeSettings.RestaurantSalesFeatureEnabled)
                        SelectedView = new RestaurantSalesTerminalView3();
                    else
                        SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true);
                    break;
                case 10:
                    if (CRuntimeSettings.RestaurantSalesFeatureEnabled)
                        SelectedView = new RestaurantSalesTerminalView4();
                    else
                        SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true);
                    break;
                case 11:
                    if (CRuntimeSettings.PropertyManagementFeatureEnabled)
                        SelectedView = new PropertyFrontDeskControl();
                    else
                        SelectedView = new SalesTerminalInvoiceGridLeftView(true, true, false, true);
                    break;
                default: SelectedView = new SalesTerminalDefaultView(true, true, false, true); break;
            }

            // The old view is removed before the new one is added, so only one view is hosted at a
            // time.
            this.pnlViewer.Controls.Clear();

            ((ISalesTerminalView)SelectedView)._ViewOnly = true;
            this.pnlViewer.Controls.Add(SelectedView);
            SelectedView.Dock = DockStyle.Fill;

            // Splitters are placed as a share of the screen's working width, which is the width
            // the form was given on load. For example, a 1920-pixel width gives 1344 for the 0.70
            // layouts and 576 for the 0.30 layouts. The top-grid, restaurant, property and default
            // views are not adjusted.
            if (SelectedView is SalesTerminalInvoiceGridRightImagesLeftView)
            {
                SalesTerminalInvoiceGridRightImagesLeftView _SelectedView = SelectedView as SalesTerminalInvoiceGridRightImagesLeftView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.70));
                }
            }
            else if (SelectedView is SalesTerminalInvoiceGridLeftImagesRightView)
            {
                SalesTerminalInvoiceGridLeftImagesRightView _SelectedView = SelectedView as SalesTerminalInvoiceGridLeftImagesRightView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.30));
                }
            }
            else if (SelectedView is SalesTerminalInvoiceGridRightImagesGroupsLeftView)
            {
                SalesTerminalInvoiceGridRightImagesGroupsLeftView _SelectedView = SelectedView as SalesTerminalInvoiceGridRightImagesGroupsLeftView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.70));
                }
            }
            else if (SelectedView is SalesTerminalInvoiceGridLeftImagesGroupsRightView)
            {
                SalesTerminalInvoiceGridLeftImagesGroupsRightView _SelectedView = SelectedView as SalesTerminalInvoiceGridLeftImagesGroupsRightView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.30));
                }
            }
            else if (SelectedView is SalesTerminalInvoiceGridRightView)
            {
                SalesTerminalInvoiceGridRightView _SelectedView = SelectedView as SalesTerminalInvoiceGridRightView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.25));
                }
            }
            else if (SelectedView is SalesTerminalInvoiceGridLeftView)
            {
                SalesTerminalInvoiceGridLeftView _SelectedView = SelectedView as SalesTerminalInvoiceGridLeftView;

                if (_SelectedView != null && _SelectedView.splitterMain != null)
                {
                    _SelectedView.splitterMain.SplitterDistance = ((int)(((float)Screen.PrimaryScreen.WorkingArea.Width) * 0.75));
                }
            }
        }

        /// <summary>
        /// The desk record is saved first, then the six option settings, and only after all of them
        /// succeed are the in-memory runtime values updated. If any save throws, the runtime values
        /// stay as they were, while settings saved before the failure remain saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                VMOrgOfficeSalesDesks _VMOrgOfficeSalesDesks = new VMOrgOfficeSalesDesks();

                _VMOrgOfficeSalesDesks.SalesDeskIdPK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                // The stored name is the class name of the view, which is the form Load compares
                // against. It falls back to SalesTerminalInvoiceGridLeftView only if no view
                // exists.
                _VMOrgOfficeSalesDesks.ViewName = SelectedView?.GetType()?.Name ?? typeof(SalesTerminalInvoiceGridLeftView).Name;
                // The view's own settings are stored as JSON so that Load can read them back as a
                // string dictionary.
                _VMOrgOfficeSalesDesks.Settings = SelectedView == null ? "" : JsonConvert.SerializeObject(((ISalesTerminalView)SelectedView).GetViewSettings());

                CClientContext.Current.LinkedPOS.SaveUpdateSalesTerminalSettings(_VMOrgOfficeSalesDesks);

                new VMSettings()
                {
                    // Each option is stored as the text of a bool, "True" or "False", under its
                    // setting name.
                    SettingName = "MergeSameItemsInSaleOrder",
                    SettingValue = this.cbMergeSameItemsInSaleOrder.Checked.ToString()
                }.SaveChanges();

                new VMSettings()
                {
                    SettingName = "ShowCustomerBalanceOnSalesTerminal",
                    SettingValue = this.cbShowCustomerBalanceOnSalesTerminal.Checked.ToString()
                }.SaveChanges();

                new VMSettings()
                {
                    SettingName = "OnDeleteItemSupervisorOverrideRequired",
                    SettingValue = this.cbOnDeleteItemSupervisorOverrideRequired.Checked.ToString()
                }.SaveChanges();

                new VMSettings()
                {
                    SettingName = "OnDeleteOrderSupervisorOverrideRequired",
                    SettingValue = this.cbOnDeleteOrderSupervisorOverrideRequired.Checked.ToString()
                }.SaveChanges();

                new VMSettings()
                {
                    SettingName = "AutoSaveInvoiceWhenFullPaymentDone",
                    SettingValue = this.cbAutoSaveInvoiceWhenFullPaymentDone.Checked.ToString()
                }.SaveChanges();

                new VMSettings()
                {
                    SettingName = "EmailInvoice",
                    SettingValue = this.cbEmailInvoice.Checked.ToString()
                }.SaveChanges();

                CRuntimeSettings.MergeSameItemsInSaleOrder = this.cbMergeSameItemsInSaleOrder.Checked;
                CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal = this.cbShowCustomerBalanceOnSalesTerminal.Checked;
                CRuntimeSettings.OnDeleteItemSupervisorOverrideRequired = this.cbOnDeleteItemSupervisorOverrideRequired.Checked;
                CRuntimeSettings.OnDeleteOrderSupervisorOverrideRequired = this.cbOnDeleteOrderSupervisorOverrideRequired.Checked;
                CRuntimeSettings.AutoSaveInvoiceWhenFullPaymentDone = this.cbAutoSaveInvoiceWhenFullPaymentDone.Checked;
                CRuntimeSettings.EmailInvoice = this.cbEmailInvoice.Checked;
            }
            catch (Exception ex)
            {
                // Errors are reported to the user with a localized message and then logged. The
                // form stays open so the user can retry.
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SETTINGS", "Settings")), null);
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog. Any changes
            // that were not saved are discarded.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
