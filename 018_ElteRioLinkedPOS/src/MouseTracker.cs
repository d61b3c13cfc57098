/*
 * Bundles a mouse gesture's state: the button, whether it is held, where it was pressed, current,
 * previous and released positions, and the X and Y change. Being a struct, it is copied on
 * assignment, so changing a copy read from a property or variable does not alter the stored
 * original.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public struct MouseTracker
    {
        public MouseButtons MouseButton { get; set; }
        public bool IsMouseDown { get; set; }
        public Point MousePressedAtPostion { get; set; }
        public Point MouseCurrentPostion { get; set; }
        public Point MousePreviousPosition { get; set; }
        public Point MouseReleasedAtPostion { get; set; }
        public int MousePositionChangeX { get; set; }
        public int MousePositionChangeY { get; set; }

        /// <summary>
        /// Stores all eight values exactly as passed; the X and Y change are not worked out from
        /// the positions, so the caller must keep them consistent.
        /// </summary>
        public MouseTracker(MouseButtons _MouseButton, bool _IsMouseDown, Point _MousePressedAtPostion, Point _MouseCurrentPostion, Point _MousePreviousPosition, Point _MouseReleasedAtPostion, int _MousePositionChangeX, int _MousePositionChangeY)
        {
            this.MouseButton = _MouseButton;
            this.IsMouseDown = _IsMouseDown;
            this.MousePressedAtPostion = _MousePressedAtPostion;
            this.MouseCurrentPostion = _MouseCurrentPostion;
            this.MousePreviousPosition = _MousePreviousPosition;
            this.MouseReleasedAtPostion = _MouseReleasedAtPostion;
            this.MousePositionChangeX = _MousePositionChangeX;
            this.MousePositionChangeY = _MousePositionChangeY;
        }
    }
}
