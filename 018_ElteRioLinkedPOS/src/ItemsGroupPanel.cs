/*
 * A scrolling flow panel that shows a list of ItemBox tiles and pushes one view size to all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsGroupPanel : UserControl
    {
        #region Private Members

        private IntegrationKit.enSize m_ViewSize = IntegrationKit.enSize.Size120x91;
        /// <summary>
        /// The list whose boxes are shown in tblItems after LoadItems. The GroupItems setter
        /// replaces it without touching the displayed controls.
        /// </summary>
        private List<ItemBox> m_GroupItems = new List<ItemBox>(0);

        #endregion

        #region Public Properties

        public IntegrationKit.enSize _ViewSize
        {
            get { return m_ViewSize; }
            set
            {
                // Applies only to boxes already in the list. Boxes passed later to LoadItems keep
                // their own size, so set this after loading.
                m_ViewSize = value;
                AdjustItemBoxSize();
            }
        }

        public List<ItemBox> GroupItems
        {
            get { return m_GroupItems; }
            set { m_GroupItems = value; }
        }

        #endregion

        #region Constructors

        public ItemsGroupPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.IsDesignMode())
                return;
        }

        private void AdjustItemBoxSize()
        {
            if (m_GroupItems == null)
                return;

            foreach (ItemBox item in m_GroupItems)
            {
                // Null entries in the list are skipped rather than throwing.
                if (item == null)
                    continue;

                item._ViewSize = _ViewSize;
            }
        }

        #endregion

        #region Public Methods

        public void LoadItems(List<ItemBox> _GroupItems)
        {
            m_GroupItems = _GroupItems;

            // A null or empty list still replaces m_GroupItems but leaves the previously shown
            // tiles in place. DoEvents lets the wait dialog and the new tiles paint before
            // returning.
            if (m_GroupItems?.Count > 0)
            {
                ElteRio.Windows.WaitDialog.UpdateWaitDialogMessage(ElteRio.Common.CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
                tblItems.Controls.Clear();
                tblItems.Controls.AddRange(m_GroupItems.ToArray());
                Application.DoEvents();
            }
        }
        #endregion
    }
}
