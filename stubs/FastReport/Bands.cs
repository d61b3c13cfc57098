// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Bands are rows of a page holding objects; a data band repeats once per row of its data source.
using System.Collections.Generic;
using FastReport.Data;

namespace FastReport
{
    public class BandBase : BreakableComponent, IParent
    {
        public BandBase()
        {
            Objects = new ReportComponentCollection(this);
        }

        public ReportComponentCollection Objects { get; private set; }

        void IParent.AddChild(Base child)
        {
            if (child is ReportComponentBase component && !(child is BandBase))
                Objects.Add(component);
            else if (child is BandBase band && Parent is IParent page)
                page.AddChild(band);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child is ReportComponentBase component)
                Objects.Remove(component);
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            return Objects;
        }
    }

    public class ReportTitleBand : BandBase
    {
    }

    public class PageHeaderBand : BandBase
    {
    }

    public class PageFooterBand : BandBase
    {
    }

    public class ReportSummaryBand : BandBase
    {
    }

    public class DataBand : BandBase
    {
        public DataSourceBase DataSource { get; set; }

        /// <summary>The data source name read from a report file, resolved when the report is prepared.</summary>
        internal string DataSourceName { get; set; }
    }

    /// <summary>The bands of a page other than its title, header, footer and summary.</summary>
    public class BandCollection : System.Collections.ObjectModel.Collection<BandBase>
    {
        private readonly Base m_Owner;

        internal BandCollection(Base _Owner)
        {
            m_Owner = _Owner;
        }

        protected override void InsertItem(int index, BandBase item)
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
