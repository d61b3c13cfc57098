// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Text, picture, line and container objects as plain holders of what the program sets.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Format;

namespace FastReport
{
    /// <summary>An object showing text. Text may hold [expressions] naming parameters or data columns.</summary>
    public class TextObjectBase : BreakableComponent
    {
        public string Text { get; set; } = "";
        public Padding Padding { get; set; } = new Padding(2, 0, 2, 0);
        public FormatBase Format { get; set; }
    }

    public class TextObject : TextObjectBase
    {
        public Font Font { get; set; } = new Font("Arial", 10f);
        public HorzAlign HorzAlign { get; set; } = HorzAlign.Left;
        public VertAlign VertAlign { get; set; } = VertAlign.Top;
        public Color TextColor { get; set; } = Color.Black;
        public bool WordWrap { get; set; } = true;
    }

    public class PictureObject : ReportComponentBase
    {
        public Image Image { get; set; }
    }

    public class LineObject : ReportComponentBase
    {
    }

    /// <summary>Holds other objects (used for a text with a bottom line).</summary>
    public class ContainerObject : ReportComponentBase, IParent
    {
        public ContainerObject()
        {
            Objects = new ReportComponentCollection(this);
        }

        public ReportComponentCollection Objects { get; private set; }

        void IParent.AddChild(Base child)
        {
            if (child is ReportComponentBase component)
                Objects.Add(component);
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
}
