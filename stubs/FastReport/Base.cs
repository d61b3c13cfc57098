// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// It holds the objects the program puts into a report; there is no layout engine.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace FastReport
{
    /// <summary>An object that holds child objects (pages, bands, tables, rows).</summary>
    internal interface IParent
    {
        void AddChild(Base child);
        void RemoveChild(Base child);
        IEnumerable<Base> GetChildObjects();
    }

    /// <summary>Base of every report object: a name, a parent and a search by name.</summary>
    public class Base : Component
    {
        private Base m_Parent;

        public string Name { get; set; } = "";

        public Base Parent
        {
            get { return m_Parent; }
            set
            {
                if (value == m_Parent)
                    return;
                (m_Parent as IParent)?.RemoveChild(this);
                m_Parent = null;
                (value as IParent)?.AddChild(this);
            }
        }

        internal void SetParentCore(Base _Parent)
        {
            if (m_Parent != null && m_Parent != _Parent)
                (m_Parent as IParent)?.RemoveChild(this);
            m_Parent = _Parent;
        }

        internal void ClearParentCore()
        {
            m_Parent = null;
        }

        /// <summary>Every object below this one, depth first.</summary>
        internal IEnumerable<Base> AllObjects
        {
            get
            {
                IParent parent = this as IParent;
                if (parent == null)
                    yield break;
                foreach (Base child in new List<Base>(parent.GetChildObjects()))
                {
                    if (child == null)
                        continue;
                    yield return child;
                    foreach (Base grandChild in child.AllObjects)
                        yield return grandChild;
                }
            }
        }

        /// <summary>Finds the object with the given name among the objects below this one; null if none.</summary>
        public Base FindObject(string name)
        {
            foreach (Base descendant in AllObjects)
            {
                if (descendant.Name == name)
                    return descendant;
            }
            return null;
        }
    }

    /// <summary>An object with a position and a size (in pixels, 96 per inch).</summary>
    public class ComponentBase : Base
    {
        private float m_Width;
        private float m_Height;

        public float Left { get; set; }
        public float Top { get; set; }
        public virtual float Width { get { return m_Width; } set { m_Width = value; } }
        public virtual float Height { get { return m_Height; } set { m_Height = value; } }
        public bool Visible { get; set; } = true;

        public RectangleF Bounds
        {
            get { return new RectangleF(Left, Top, Width, Height); }
            set
            {
                Left = value.Left;
                Top = value.Top;
                Width = value.Width;
                Height = value.Height;
            }
        }

        /// <summary>The bottom edge measured from the top of the page (the tops of the parents added up).</summary>
        public float AbsBottom
        {
            get
            {
                float top = Top;
                for (ComponentBase parent = Parent as ComponentBase; parent != null; parent = parent.Parent as ComponentBase)
                    top += parent.Top;
                return top + Height;
            }
        }
    }

    /// <summary>A printable object: border, fill and growing options.</summary>
    public class ReportComponentBase : ComponentBase
    {
        public Border Border { get; set; } = new Border();
        public FillBase Fill { get; set; } = new SolidFill(Color.Transparent);
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public string EvenStyle { get; set; } = "";
    }

    /// <summary>An object that may be split across pages.</summary>
    public class BreakableComponent : ReportComponentBase
    {
    }

    /// <summary>The objects of a band or a container.</summary>
    public class ReportComponentCollection : System.Collections.ObjectModel.Collection<ReportComponentBase>
    {
        private readonly Base m_Owner;

        internal ReportComponentCollection(Base _Owner)
        {
            m_Owner = _Owner;
        }

        protected override void InsertItem(int index, ReportComponentBase item)
        {
            if (item.Parent != m_Owner || !Contains(item))
            {
                item.SetParentCore(m_Owner);
                base.InsertItem(index, item);
            }
        }

        protected override void RemoveItem(int index)
        {
            this[index].ClearParentCore();
            base.RemoveItem(index);
        }
    }
}
