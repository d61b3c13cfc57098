/*
 * Scopes clipping on a Graphics. The public constructor records the current clip bounds and then
 * intersects the clip with a given rectangle, and Dispose restores the recorded bounds, so it fits
 * a using block around the drawing of one element. A prior clip is recorded only when it is not
 * empty; otherwise Dispose leaves the narrowed clip in place. With a null Graphics the helper does
 * nothing.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElteRio.Barcoder
{
    public sealed class GraphicsClipHelper : IDisposable
    {
        #region Members
        private Graphics m_Graphics;
        private RectangleF m_ClippedRegion = new RectangleF(0, 0, 0, 0);
        private bool m_HasClippedRegion;
        #endregion
        #region Public Methods
        public Graphics Graphics { get { return m_Graphics; } }
        public bool HasClippedRegion { get { return m_HasClippedRegion; } }
        public RectangleF ClippedRegion { get { return m_ClippedRegion; } }
        #endregion
        #region Constructor
        private GraphicsClipHelper() { } 
        private GraphicsClipHelper(Graphics _Graphics)
        {
            if (_Graphics == null)
                return;

            m_Graphics = _Graphics;
            if (!_Graphics.IsClipEmpty)
            {
                // ClipBounds is a bounding rectangle, so a non-rectangular prior clip is restored
                // as its bounds.
                m_ClippedRegion = _Graphics.ClipBounds;
                m_HasClippedRegion = true;
            }
        }
        public GraphicsClipHelper(Graphics _Graphics, Rectangle _SetClipRegion)
            : this(_Graphics)
        {
            if (_Graphics == null)
                return;
            // Intersect narrows rather than replaces: a prior clip of 0,0,100,100 and a rectangle
            // of 50,50,100,100 leave 50,50,50,50.
            m_Graphics.SetClip(_SetClipRegion, CombineMode.Intersect);
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Call to restore the initial clipping state for the Graphics context
        /// </summary>
        public void Dispose()
        {
            if (!HasClippedRegion)
                return;

            m_Graphics.SetClip(ClippedRegion, CombineMode.Replace);
        }
        #endregion
    }
}
