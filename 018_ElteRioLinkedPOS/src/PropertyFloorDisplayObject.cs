/*
 * Wraps an IPropertyUnit so that a floor canvas can place and size it. Location and Size read and
 * write straight through to FloorObject, and the two setter methods change them only when the
 * requested value differs. Both constructors are protected, so only derived types create it.
 * FloorObject must be assigned before Location, Size, SetLocation or SetSize is used, because each
 * one dereferences it.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class PropertyFloorDisplayObject : IPropertyFloorDisplayObject
    {
        #region Properties

        public PropertyFloorDisplayCanvas FloorCanvas { get; set; }

        public IPropertyUnit FloorObject { get; set; }
        public bool IsOccupied { get; set; }

        public bool IsReserved { get; set; }

        public bool IsNotInUse { get; set; }

        public bool IsActive { get; set; }
        public VMRestuOrder RestuOrder { get; set; }

        public Point Location
        {
            get
            {
                return FloorObject.Location;
            }
            set
            {
                FloorObject.Location = value;
            }
        }

        public Size Size
        {
            get
            {
                return FloorObject.Size;
            }
            set
            {
                FloorObject.Size = value;
            }
        }

        protected bool IsResizing;

        public MouseTracker MouseTrace;

        #endregion Properties

        #region Constructor

        protected PropertyFloorDisplayObject()
        {

        }

        /// <summary>
        /// Leaves FloorObject null, so a derived class has to set it.
        /// </summary>
        protected PropertyFloorDisplayObject(PropertyFloorDisplayCanvas _HotelFloorCanvas)
        {
            FloorCanvas = _HotelFloorCanvas;
            IsActive = false;
        }

        #endregion Constructor

        #region Method

        public virtual void SetLocation(int _X, int _Y)
        {
            if (Location.X != _X || Location.Y != _Y)
            {
                Location = new Point(_X, _Y);
            }
        }

        /// <summary>
        /// Compares against the raw request before clamping, so each side is raised to at least 25
        /// only when something changed. For a 30x40 unit, SetSize(10, 40) stores 25x40, while
        /// SetSize(30, 40) writes nothing.
        /// </summary>
        public virtual void SetSize(int _Width, int _Height)
        {
            if (_Width != FloorObject.Size.Width || _Height != FloorObject.Size.Height)
            {
                if (_Width < 25)
                {
                    _Width = 25;
                }
                if (_Height < 25)
                {
                    _Height = 25;
                }
                Size = new Size(_Width, _Height);
            }
        }

        #endregion Method

    }
}
