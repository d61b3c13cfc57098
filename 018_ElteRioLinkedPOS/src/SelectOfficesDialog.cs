using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Lets a user who works for more than one office tick the offices an action or a report
    /// applies to. Only the offices of the current user are listed, all ticked at first.
    /// </summary>
    public partial class SelectOfficesDialog : ThemedForm
    {
        public SelectOfficesDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> m_SelectedOffices = new List<int>();
        /// <summary>
        /// The ids of the ticked offices, filled on OK.
        /// </summary>
        public List<int> SelectedOffices
        {
            get { return m_SelectedOffices; }
        }

        private void SelectOfficesDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            List<VMOrgOffices> offices = null;
            CClientContext.Current.LinkedPOS.GetOfficesList(ref offices, (List<CDFilter>)null);
            List<int> userOffices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
            if (offices?.Count > 0)
            {
                foreach (var office in offices)
                {
                    if (userOffices.Contains(office.OfficeIdPK))
                    {
                        clbOffices.Items.Add(new CListBoxInt32Item() { Text = office.OfficeName, Value = office.OfficeIdPK, Tag = office }, true);
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_SelectedOffices = new List<int>();
            foreach (object item in clbOffices.CheckedItems)
            {
                m_SelectedOffices.Add(((CListBoxInt32Item)item).Value);
            }
            // At least one office must be ticked.
            if (m_SelectedOffices.Count == 0)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_SELECT_AT_LEAST_ONE_OFFICE", "Please select at least one office."), this);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
