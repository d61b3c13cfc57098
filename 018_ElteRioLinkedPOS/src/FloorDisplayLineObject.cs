/*
 * Displays a line on the floor canvas by wrapping a LineObject. Width, color and dash style are
 * read from and written to that wrapped object. One constructor makes a new LineObject at a point
 * and then sizes it. The other adopts an existing LineObject and copies its location and size onto
 * the display. SetSize clamps negative sizes to zero.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElteRio.LinkedPOS
{
    public class FloorDisplayLineObject : FloorDisplayObject
    {
        private LineObject LineOjbect { get;  }
        public float LineWidth { get { return this.LineOjbect.LineWidth; } set { this.LineOjbect.LineWidth = value; } }
        public Color LineColor { get { return this.LineOjbect.LineColor; } set { this.LineOjbect.LineColor = value; } }
        public DashStyle LineStyle { get { return this.LineOjbect.LineStyle; } set { this.LineOjbect.LineStyle = value; } }

        private FloorDisplayLineObject()
        {
        }
        
        public FloorDisplayLineObject(FloorDisplayCanvas _FloorCanvas, int _X, int _Y, int _Width, int _Height) : base(_FloorCanvas)
        {
            // FloorObject and LineOjbect get the same instance, so base-class changes and the
            // pass-through properties act on one object.
            FloorObject = LineOjbect = new LineObject(_X, _Y);
            SetSize(_Width, _Height);
        }

        public FloorDisplayLineObject(FloorDisplayCanvas _FloorCanvas, LineObject _FloorObject) : base(_FloorCanvas)
        {
            FloorObject = LineOjbect = _FloorObject;
            this.SetLocation(FloorObject.Location.X, FloorObject.Location.Y);
            this.SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        public override void SetSize(int _Width, int _Height)
        {
            // The change test runs before clamping, so a negative request still counts as a change
            // when the current size is non-zero.
            if (_Width != Size.Width || _Height != Size.Height)
            {
                if (_Width < 0) { _Width = 0; } 
                if (_Height < 0) { _Height = 0; } 
                Size = new System.Drawing.Size(_Width, _Height);
            }
        }

    }
}
