using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The property front desk opened from the back office as its own window: the front desk
    /// control fills a window the size of the primary screen's working area.
    /// </summary>
    public partial class PropertyFrontDeskWindow : ThemedForm
    {
        public PropertyFrontDeskWindow()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PropertyFrontDeskWindow_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("PROPERTY_FRONT_DESK", "Front Desk");
            Location = new Point(0, 0);
            Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }
    }
}
