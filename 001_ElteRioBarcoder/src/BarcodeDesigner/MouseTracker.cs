/*
 * A value-type snapshot of a mouse drag: button, pressed state, the pressed, current, previous and
 * released positions, and the step delta. Because it is a struct, each assignment or event
 * argument is a copy, so changes a handler makes never reach the sender's tracker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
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
        /// Chains to this() so the whole struct is assigned before its auto-property setters run.
        /// </summary>
        public MouseTracker(MouseButtons _MouseButton, bool _IsMouseDown, Point _MousePressedAtPostion, Point _MouseCurrentPostion, Point _MousePreviousPosition, Point _MouseReleasedAtPostion, int _MousePositionChangeX, int _MousePositionChangeY) : this()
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
