using System;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Asks for one date. Callers may set SelectedDate before showing it and read it back after OK.
    /// </summary>
    public partial class SingleDateDialog : ThemedForm
    {
        public SingleDateDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_SelectedDate = DateTime.Today;
        /// <summary>
        /// The date part only is chosen; callers widen it to the end of the day themselves.
        /// </summary>
        public DateTime SelectedDate
        {
            get { return m_SelectedDate; }
            set { m_SelectedDate = value; }
        }

        private void SingleDateDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            fldDate._Value = m_SelectedDate;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_SelectedDate = CTypeHelper.ToStartOfDay(fldDate._Value ?? DateTime.Today).Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
