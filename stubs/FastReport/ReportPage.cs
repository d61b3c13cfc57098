// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// A report page: paper size and margins in millimetres, and its bands.
using System.Collections.Generic;
using FastReport.Utils;

namespace FastReport
{
    public class PageBase : ComponentBase
    {
    }

    public class ReportPage : PageBase, IParent
    {
        private bool m_Landscape;
        private ReportTitleBand m_ReportTitle;
        private PageHeaderBand m_PageHeader;
        private PageFooterBand m_PageFooter;
        private ReportSummaryBand m_ReportSummary;

        public ReportPage()
        {
            Bands = new BandCollection(this);
        }

        public float PaperWidth { get; set; } = 210;
        public float PaperHeight { get; set; } = 297;
        public float LeftMargin { get; set; } = 10;
        public float TopMargin { get; set; } = 10;
        public float RightMargin { get; set; } = 10;
        public float BottomMargin { get; set; } = 10;
        public bool PrintOnRollPaper { get; set; }

        /// <summary>Turning the page swaps its paper width and height.</summary>
        public bool Landscape
        {
            get { return m_Landscape; }
            set
            {
                if (m_Landscape != value)
                {
                    float width = PaperWidth;
                    PaperWidth = PaperHeight;
                    PaperHeight = width;
                }
                m_Landscape = value;
            }
        }

        public float WidthInPixels
        {
            get { return PaperWidth * Units.Millimeters; }
        }

        public ReportTitleBand ReportTitle { get { return m_ReportTitle; } set { m_ReportTitle = SetBand(m_ReportTitle, value); } }
        public PageHeaderBand PageHeader { get { return m_PageHeader; } set { m_PageHeader = SetBand(m_PageHeader, value); } }
        public PageFooterBand PageFooter { get { return m_PageFooter; } set { m_PageFooter = SetBand(m_PageFooter, value); } }
        public ReportSummaryBand ReportSummary { get { return m_ReportSummary; } set { m_ReportSummary = SetBand(m_ReportSummary, value); } }

        public BandCollection Bands { get; private set; }

        private T SetBand<T>(T _Old, T _New) where T : BandBase
        {
            _Old?.ClearParentCore();
            _New?.SetParentCore(this);
            return _New;
        }

        /// <summary>The bands in the order they print: title, page header, data bands, summary, page footer.</summary>
        internal IEnumerable<BandBase> BandsInPrintOrder
        {
            get
            {
                if (ReportTitle != null) yield return ReportTitle;
                if (PageHeader != null) yield return PageHeader;
                foreach (BandBase band in Bands) yield return band;
                if (ReportSummary != null) yield return ReportSummary;
                if (PageFooter != null) yield return PageFooter;
            }
        }

        void IParent.AddChild(Base child)
        {
            if (child is ReportTitleBand title) ReportTitle = title;
            else if (child is PageHeaderBand header) PageHeader = header;
            else if (child is PageFooterBand footer) PageFooter = footer;
            else if (child is ReportSummaryBand summary) ReportSummary = summary;
            else if (child is BandBase band) Bands.Add(band);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child == ReportTitle) ReportTitle = null;
            else if (child == PageHeader) PageHeader = null;
            else if (child == PageFooter) PageFooter = null;
            else if (child == ReportSummary) ReportSummary = null;
            else if (child is BandBase band) Bands.Remove(band);
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            return BandsInPrintOrder;
        }
    }

    /// <summary>The pages of a report.</summary>
    public class PageCollection : System.Collections.ObjectModel.Collection<PageBase>
    {
        private readonly Base m_Owner;

        internal PageCollection(Base _Owner)
        {
            m_Owner = _Owner;
        }

        protected override void InsertItem(int index, PageBase item)
        {
            item.SetParentCore(m_Owner);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].ClearParentCore();
            base.RemoveItem(index);
        }
    }
}
