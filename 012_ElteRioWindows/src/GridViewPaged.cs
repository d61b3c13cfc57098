using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    /// <summary>
    /// GridViewSimple that asks its host for one page of _RecordsPerPage rows at a time. The host
    /// answers _OnGridViewLoad for the first page, _OnGridViewPageDataNeeded for the others and
    /// _OnGridViewFilter while a toolbar filter is on, and reports the page count through
    /// totalPages. First, previous, next and last page buttons sit on the paging bar.
    /// </summary>
    [DefaultEvent("_OnGridViewLoad")]
    public class GridViewPaged : GridViewSimple
    {
        private int m_RecordsPerPage = 50;
        private int m_CurrentPage = 1;
        private int m_TotalPages = 1;
        private List<CFilter> m_Filters;
        private bool m_KeepPage;
        private bool m_SkipNextLoad;

        private ToolStripButton btnFirstPage;
        private ToolStripButton btnPrevPage;
        private ToolStripLabel lblPage;
        private ToolStripButton btnNextPage;
        private ToolStripButton btnLastPage;

        public new event GridViewPagedLoad _OnGridViewLoad;
        public new event GridViewPagedFilter _OnGridViewFilter;
        public event GridViewPagedDataNeeded _OnGridViewPageDataNeeded;

        public GridViewPaged()
        {
            base._OnGridViewLoad += OnLoadNeeded;
            base._OnGridViewFilter += OnFilterNeeded;

            btnFirstPage = new ToolStripButton(Properties.Resources.firstpage_24x24) { ToolTipText = "First Page", DisplayStyle = ToolStripItemDisplayStyle.Image };
            btnPrevPage = new ToolStripButton(Properties.Resources.prevpage_24x24) { ToolTipText = "Previous Page", DisplayStyle = ToolStripItemDisplayStyle.Image };
            lblPage = new ToolStripLabel("1 / 1") { ToolTipText = "Page" };
            btnNextPage = new ToolStripButton(Properties.Resources.nextpage_24x24) { ToolTipText = "Next Page", DisplayStyle = ToolStripItemDisplayStyle.Image };
            btnLastPage = new ToolStripButton(Properties.Resources.lastpage_24x24) { ToolTipText = "Last Page", DisplayStyle = ToolStripItemDisplayStyle.Image };
            btnFirstPage.Click += (sender, e) => GoToPage(1);
            btnPrevPage.Click += (sender, e) => GoToPage(m_CurrentPage - 1);
            btnNextPage.Click += (sender, e) => GoToPage(m_CurrentPage + 1);
            btnLastPage.Click += (sender, e) => GoToPage(m_TotalPages);

            Control[] pagingBar = Controls.Find("tbPagingToolbar", true);
            if (pagingBar.Length > 0)
            {
                ((ToolStrip)pagingBar[0]).Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), btnFirstPage, btnPrevPage, lblPage, btnNextPage, btnLastPage });
            }
            UpdatePagingButtons();
        }

        [Category("Custom")]
        [DefaultValue(50)]
        public int _RecordsPerPage
        {
            get { return m_RecordsPerPage; }
            set { m_RecordsPerPage = value; }
        }

        /// <summary>
        /// Off, the grid does not fetch its first page by itself when it is shown; it waits for
        /// RefreshFirstPage or RefreshCurrentPage.
        /// </summary>
        [Category("Custom")]
        [DefaultValue(true)]
        public bool _AutoRefresh { get; set; } = true;

        protected override void OnLoad(EventArgs e)
        {
            m_SkipNextLoad = !_AutoRefresh;
            base.OnLoad(e);
        }

        /// <summary>
        /// Reloads the page on show, with the filter in force.
        /// </summary>
        public new void RefreshCurrentPage(bool _ForceRefresh = false)
        {
            m_KeepPage = true;
            m_SkipNextLoad = false;
            base.RefreshCurrentPage(_ForceRefresh);
        }

        /// <summary>
        /// Drops the filter and loads page 1.
        /// </summary>
        public void RefreshFirstPage()
        {
            m_CurrentPage = 1;
            m_Filters = null;
            RefreshCurrentPage();
        }

        private void GoToPage(int _PageNumber)
        {
            if (_PageNumber < 1 || _PageNumber > m_TotalPages || _PageNumber == m_CurrentPage)
            {
                return;
            }

            m_CurrentPage = _PageNumber;
            RefreshCurrentPage();
        }

        /// <summary>
        /// Runs on the loader thread. The refresh button and the first load start again from page
        /// 1 without a filter; page moves and RefreshCurrentPage keep both.
        /// </summary>
        private void OnLoadNeeded(bool includeImages, ref DataTable dataSource)
        {
            if (m_SkipNextLoad)
            {
                m_SkipNextLoad = false;
                return;
            }

            if (!m_KeepPage)
            {
                m_CurrentPage = 1;
                m_Filters = null;
            }
            m_KeepPage = false;

            int totalPages = m_TotalPages;
            if (m_Filters != null)
            {
                if (_OnGridViewFilter != null) _OnGridViewFilter(m_Filters, includeImages, m_CurrentPage, ref totalPages, ref dataSource);
            }
            else if (m_CurrentPage == 1)
            {
                if (_OnGridViewLoad != null) _OnGridViewLoad(includeImages, ref totalPages, ref dataSource);
            }
            else if (_OnGridViewPageDataNeeded != null)
            {
                _OnGridViewPageDataNeeded(includeImages, m_CurrentPage, ref totalPages, ref dataSource);
            }
            SetTotalPages(totalPages);
        }

        /// <summary>
        /// A new toolbar filter starts at its page 1.
        /// </summary>
        private void OnFilterNeeded(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            m_Filters = filtersList;
            m_CurrentPage = 1;

            int totalPages = m_TotalPages;
            if (_OnGridViewFilter != null) _OnGridViewFilter(filtersList, includeImages, m_CurrentPage, ref totalPages, ref dataSource);
            SetTotalPages(totalPages);
        }

        private void SetTotalPages(int _TotalPages)
        {
            m_TotalPages = Math.Max(1, _TotalPages);
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(UpdatePagingButtons));
            }
        }

        private void UpdatePagingButtons()
        {
            lblPage.Text = string.Format("{0} / {1}", m_CurrentPage, m_TotalPages);
            btnFirstPage.Enabled = btnPrevPage.Enabled = m_CurrentPage > 1;
            btnNextPage.Enabled = btnLastPage.Enabled = m_CurrentPage < m_TotalPages;
        }
    }
}
