/*
 * Records a Graphics object's clip bounds on construction and puts them back on Dispose, so a
 * using block can narrow the clip for a while.
 */
namespace ElteRio.Windows
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public sealed class GraphicsClipHelper : IDisposable
	{
		private Graphics m_Graphics = null;
		public Graphics Graphics { get { return m_Graphics; } }

		private bool m_HasClippedRegion = false;
		public bool HasClippedRegion { get { return m_HasClippedRegion; } }

		private RectangleF m_ClippedRegion = new RectangleF(0f, 0f, 0f, 0f);
		public RectangleF ClippedRegion { get { return m_ClippedRegion; } }

		private GraphicsClipHelper() { }

		public GraphicsClipHelper(Graphics _Graphics)
		{
			if (_Graphics == null) return;

			m_Graphics = _Graphics;
			if (!_Graphics.IsClipEmpty)
			{
				m_ClippedRegion = _Graphics.ClipBounds;
				m_HasClippedRegion = true;
			}
		}

		public void Dispose()
		{
			// A null Graphics or an empty clip leaves nothing to restore; otherwise only the
			// clip's bounding rectangle is reapplied.
			if (!HasClippedRegion) return;

			m_Graphics.SetClip(ClippedRegion, CombineMode.Replace);
		}
	}
}
