/*
 * Defines RECTANGLE, a mutable value type that stores a rectangle as four edge coordinates rather
 * than a position and a size, so Width and Height are always derived as Right minus Left and
 * Bottom minus Top. Setters either move one edge, which resizes, or move the whole rectangle,
 * which keeps the size. Inflate, Deflate, Grow, Shrink, Offset, Scale and the Align family all
 * rewrite the edges in place. Implicit conversions and mixed equality operators let it stand in
 * for System.Drawing Rectangle and RectangleF, and ToWINRECT hands the same four edges to WINRECT.
 */
using System;
using System.Drawing;

namespace ElteRio.Common {
/************************************************************
 * m_EMPTY
 * Structure RECTANGLE
 * Manipulation de Coordonnées de position en X Y W H
 * Greffon de chez lui :
 *     Rectangle .Net
 * Greffon de chez m$ :
 *     struct RECT
 ************************************************************/
public struct RECTANGLE {
	// Variables internes m_XXXXXXX
	// ----------------------------
			internal int m_Left;
			internal int m_Top;
			internal int m_Right;
			internal int m_Bottom;

	// Variables de manipulation MXXX I M m_
	// -------------------------------------
			public int X {get {return m_Left;} set {m_Right = value + ( m_Right - m_Left ); m_Left = value;}}
			public int Left {get {return m_Left;} set {m_Left = value;}}
			public int Y {get {return m_Top;} set {m_Bottom = value + ( m_Bottom - m_Top ); m_Top = value;}}
			public int Top {get {return m_Top;} set {m_Top = value;}}
			public int Right {get {return m_Right;} set {m_Right = value;}}
			public int Bottom {get {return m_Bottom;} set {m_Bottom = value;}}
			/// <summary>
			/// TopLeft moves only the two edges it names and so resizes, while Location shifts all
			/// four and keeps the size; Location reads the old width and height before replacing
			/// m_Left and m_Top.
			/// </summary>
			public POINT TopLeft { get { return new POINT ( m_Left, m_Top ); } set { m_Left = value.X; m_Top = value.Y; } }
			public POINT Location { get { return new POINT ( m_Left, m_Top ); } set { m_Right = value.X + ( m_Right - m_Left ); m_Bottom = value.Y + ( m_Bottom - m_Top ); m_Left = value.X; m_Top = value.Y; } }
			public POINT TopRight { get { return new POINT ( m_Right, m_Top ); } set { m_Right = value.X; m_Top = value.Y; } }
			public POINT BottomRight { get { return new POINT ( m_Right, m_Bottom ); } set { m_Right = value.X; m_Bottom = value.Y; } }
			public POINT BottomLeft { get { return new POINT ( m_Left, m_Bottom ); } set { m_Left = value.X; m_Bottom = value.Y; } }
			public Size Size { get { return new Size ( m_Right - m_Left, m_Bottom - m_Top ); } set { m_Right = m_Left + value.Width; m_Bottom = m_Top + value.Height; } }
			public int Width { get { return m_Right - m_Left; } set { m_Right = m_Left + value; } }
			public int Height { get { return m_Bottom - m_Top; } set { m_Bottom = m_Top + value; } }
			/// <summary>
			/// Zero-edged instance returned by EMPTY; as a struct, each read of EMPTY yields a
			/// copy.
			/// </summary>
			internal static RECTANGLE m_EMPTY = new RECTANGLE ( 0, 0, 0, 0 );

	// Accesseurs
	// ----------
			public static RECTANGLE EMPTY { get { return m_EMPTY; } }

	// Construteurs()
	// --------------
			public RECTANGLE ( int _Left, int _Top, int _Right, int _Bottom ) {
				m_Left = _Left;
				m_Top = _Top;
				m_Right = _Right;
				m_Bottom = _Bottom;
			}
			/// <summary>
			/// Position-plus-size constructors add the size to the origin to get the far edges,
			/// e.g. point (3,4) with size 10x20 gives edges (3,4,13,24).
			/// </summary>
			public RECTANGLE ( POINT _POINT, Size _Size ) {
				m_Left = _POINT.X;
				m_Top = _POINT.Y;
				m_Right = m_Left + _Size.Width;
				m_Bottom = m_Top + _Size.Height;
			}
			public RECTANGLE ( int x, int y, Size _Size ) {
				m_Left = x;
				m_Top = y;
				m_Right = m_Left + _Size.Width;
				m_Bottom = m_Top + _Size.Height;
			}
			public RECTANGLE ( POINT _POINT, int w, int h ) {
				m_Left = _POINT.X;
				m_Top = _POINT.Y;
				m_Right = m_Left + w;
				m_Bottom = m_Top + h;
			}
			/// <summary>
			/// Constructors without a position anchor the rectangle at the origin; the POINT form
			/// treats the point as the bottom-right corner.
			/// </summary>
			public RECTANGLE ( int w, int h ) {
				m_Left = 0;
				m_Top = 0;
				m_Right = w;
				m_Bottom = h;
			}
			public RECTANGLE ( int wh ) {
				m_Left = 0;
				m_Top = 0;
				m_Right = wh;
				m_Bottom = wh;
			}
			public RECTANGLE ( POINT p1 ) {
				m_Left = 0;
				m_Top = 0;
				m_Right = p1.X;
				m_Bottom = p1.Y;
			}
			public RECTANGLE ( Size s ) {
				m_Left = 0;
				m_Top = 0;
				m_Right = s.Width;
				m_Bottom = s.Height;
			}

	// Operateurs public
	// -----------------
			public override string ToString () { return string.Format ( "X={0} Y={1} Width={2} Height={3}", m_Left, m_Top, ( m_Right - m_Left ), ( m_Bottom - m_Top ) ); }
			/// <summary>
			/// Only a boxed RECTANGLE can match, so a boxed System.Drawing Rectangle with the same
			/// bounds returns false even though the mixed == operators return true.
			/// </summary>
			public override bool Equals ( object obj ) {
				if ( obj is RECTANGLE )
				{
					RECTANGLE r = ( RECTANGLE )obj;
					return m_Left == r.m_Left &&
						m_Top == r.m_Top &&
						m_Right == r.m_Right &&
						m_Bottom == r.m_Bottom;
				}
				return false;
			}
			/// <summary>
			/// XORs X with Y, Width and Height shifted by 13, 26 and 7 bits so that swapped values
			/// rarely collide; the inputs come from the same edges Equals compares, so equal
			/// rectangles hash alike.
			/// </summary>
			public override int GetHashCode () {
				return X ^ ( ( Y << 13 ) | ( Y >> 19 ) ) ^ ( ( Width << 26 ) | ( Width >> 6 ) ) ^ ( ( Height << 7 ) | ( Height >> 25 ) );
			}
			public static bool operator == ( RECTANGLE r1, RECTANGLE r2 ) {
				return r1.m_Left == r2.m_Left &&
					r1.m_Top == r2.m_Top &&
					r1.m_Right == r2.m_Right &&
					r1.m_Bottom == r2.m_Bottom;
			}
			/// <summary>
			/// The mixed operators compare edges using Rectangle's Right and Bottom, which are X
			/// plus Width and Y plus Height.
			/// </summary>
			public static bool operator == ( Rectangle r1, RECTANGLE r2 ) {
				return r1.Left == r2.m_Left &&
					r1.Top == r2.m_Top &&
					r1.Right == r2.m_Right &&
					r1.Bottom == r2.m_Bottom;
			}
			public static bool operator == ( RECTANGLE r1, Rectangle r2 ) {
				return r2.Left == r1.m_Left &&
					r2.Top == r1.m_Top &&
					r2.Right == r1.m_Right &&
					r2.Bottom == r1.m_Bottom;
			}
			public static bool operator != ( RECTANGLE r1, RECTANGLE r2 ) {
				return r1.m_Left != r2.m_Left ||
					r1.m_Top != r2.m_Top ||
					r1.m_Right != r2.m_Right ||
					r1.m_Bottom != r2.m_Bottom;
			}
			public static bool operator != ( RECTANGLE r1, Rectangle r2 ) {
				return r2.Left != r1.m_Left ||
					r2.Top != r1.m_Top ||
					r2.Right != r1.m_Right ||
					r2.Bottom != r1.m_Bottom;
			}
			public static bool operator != ( Rectangle r1, RECTANGLE r2 ) {
				return r1.Left != r2.m_Left ||
					r1.Top != r2.m_Top ||
					r1.Right != r2.m_Right ||
					r1.Bottom != r2.m_Bottom;
			}

			public static implicit operator Rectangle ( RECTANGLE r1 ) {
				return new Rectangle ( r1.m_Left, r1.m_Top,
					r1.m_Right - r1.m_Left, r1.m_Bottom - r1.m_Top );
			}
			public static implicit operator RectangleF ( RECTANGLE r1 ) {
				return new RectangleF ( r1.m_Left, r1.m_Top,
					r1.m_Right - r1.m_Left, r1.m_Bottom - r1.m_Top );
			}
			public static implicit operator RECTANGLE ( Rectangle r1 ) {
				return new RECTANGLE ( r1.Left, r1.Top, r1.Right, r1.Bottom );
			}
			/// <summary>
			/// Each float edge is cast to int, which truncates toward zero, so Left 1.7 and Right
			/// 3.2 become 1 and 3, and the width grows from 1.5 to 2.
			/// </summary>
			public static implicit operator RECTANGLE ( RectangleF r1 ) {
				return new RECTANGLE ( ( int ) r1.Left, ( int ) r1.Top,
					( int ) r1.Right, ( int ) r1.Bottom );
			}

			/// <summary>
			/// IsEmpty is true only for all-zero edges, so a zero-size rectangle at (5,5) is not
			/// empty. IsValid instead requires a positive width and height.
			/// </summary>
			public bool IsEmpty { get { return m_Left == 0 && m_Top == 0 && m_Right == 0 && m_Bottom == 0; } }
			public bool IsValid { get { return m_Right - m_Left > 0 && m_Bottom - m_Top > 0; } }
			/// <summary>
			/// Right and Bottom must be reduced before Left and Top are zeroed, so (10,20,30,50)
			/// becomes (0,0,20,30).
			/// </summary>
			public void Normalize () {
				m_Right -= m_Left;
				m_Bottom -= m_Top;
				m_Left = 0;
				m_Top = 0;
			}
			/// <summary>
			/// Point tests include the Right and Bottom edges, so (10,10) lies in (0,0,10,10).
			/// </summary>
			public bool Contains ( POINT p1 ) { return p1.X >= m_Left && p1.X <= m_Right && p1.Y >= m_Top && p1.Y <= m_Bottom; }
			public bool Contains ( int x, int y ) { return x >= m_Left && x <= m_Right && y >= m_Top && y <= m_Bottom; }
			public bool Contains ( RECTANGLE r1 ) { return r1.m_Left >= m_Left && r1.m_Right <= m_Right && r1.m_Top >= m_Top && r1.m_Bottom <= m_Bottom; }
			/// <summary>
			/// The comparisons are strict, so rectangles that only share an edge, such as Right 10
			/// against Left 10, do not intersect, unlike with Contains.
			/// </summary>
			public bool IntersectsWith ( RECTANGLE rect ) {
				return ( rect.X < m_Right ) &&
					( m_Left < rect.m_Right ) &&
					( rect.Y < m_Bottom ) &&
					( m_Top < rect.m_Bottom );
			}
			/// <summary>
			/// The overlap takes the larger left and top and the smaller right and bottom. Because
			/// &gt;= is used, rectangles that only touch give a zero-size result rather than EMPTY:
			/// (0,0,10,10) and (10,0,20,10) give (10,0,10,10). The Rectangle built here reaches the
			/// return type through the implicit conversion.
			/// </summary>
			public static RECTANGLE Intersect ( RECTANGLE a, RECTANGLE b ) {
				int x1 = Math.Max ( a.X, b.X );
				int x2 = Math.Min ( a.m_Right, b.m_Right );
				int y1 = Math.Max ( a.Y, b.Y );
				int y2 = Math.Min ( a.m_Bottom, b.m_Bottom );

				if ( ( x2 >= x1 ) && ( y2 >= y1 ) )
				{
					return new Rectangle ( x1, y1, x2 - x1, y2 - y1 );
				}
				return EMPTY;
			}

			/// <summary>
			/// Inflate moves each chosen edge outward, so each amount counts twice in the size:
			/// Inflate(2) on (0,0,10,10) gives (-2,-2,12,12), width 14.
			/// </summary>
			public void Inflate ( int nUnits ) {
				m_Left -= nUnits;
				m_Top -= nUnits;
				m_Right += nUnits;
				m_Bottom += nUnits;
			}
			public void Inflate ( int nX, int nY ) {
				m_Left -= nX;
				m_Top -= nY;
				m_Right += nX;
				m_Bottom += nY;
			}
			public void Inflate ( int l, int t, int r, int b ) {
				m_Left -= l;
				m_Top -= t;
				m_Right += r;
				m_Bottom += b;
			}
			public void Inflate ( Size sizDelta ) {
				m_Left -= sizDelta.Width;
				m_Top -= sizDelta.Height;
				m_Right += sizDelta.Width;
				m_Bottom += sizDelta.Height;
			}
			public void Inflate ( MARGIN margins ) {
				m_Left -= margins.Left;
				m_Top -= margins.Top;
				m_Right += margins.Right;
				m_Bottom += margins.Bottom;
			}
			/// <summary>
			/// Deflate mirrors Inflate and does not clamp: Deflate(6) on a width-10 rectangle at 0
			/// leaves Left 6 and Right 4, width -2, which IsValid reports as false.
			/// </summary>
			public void Deflate ( int nUnits ) {
				m_Left += nUnits;
				m_Top += nUnits;
				m_Right -= nUnits;
				m_Bottom -= nUnits;
			}
			public void Deflate ( int nX, int nY ) {
				m_Left += nX;
				m_Top += nY;
				m_Right -= nX;
				m_Bottom -= nY;
			}
			public void Deflate ( int l, int t, int r, int b ) {
				m_Left += l;
				m_Top += t;
				m_Right -= r;
				m_Bottom -= b;
			}
			public void Deflate ( Size sizDelta ) {
				m_Left += sizDelta.Width;
				m_Top += sizDelta.Height;
				m_Right -= sizDelta.Width;
				m_Bottom -= sizDelta.Height;
			}
			public void Deflate ( MARGIN margins ) {
				m_Left += margins.Left;
				m_Top += margins.Top;
				m_Right -= margins.Right;
				m_Bottom -= margins.Bottom;
			}

			/// <summary>
			/// Scales the edges, not only the size, so the position moves relative to the origin
			/// too. Each edge is rounded on its own, halves to even, so Left 1 and Right 4 at 0.5
			/// become 0 and 2, width 2 rather than 1.5.
			/// </summary>
			public void Scale ( double fRatio ) {
				m_Left = ( int ) Math.Round ( m_Left * fRatio );
				m_Top = ( int ) Math.Round ( m_Top * fRatio );
				m_Right = ( int ) Math.Round ( m_Right * fRatio );
				m_Bottom = ( int ) Math.Round ( m_Bottom * fRatio );
			}

			/// <summary>
			/// Grow and Shrink with deltas keep the top-left corner and move only Right and Bottom;
			/// their four-value overloads act like Inflate and Deflate.
			/// </summary>
			public void Grow ( int nDx, int nDy ) {
				m_Right += nDx;
				m_Bottom += nDy;
			}
			public void Grow ( POINT delta ) {
				m_Right += delta.X;
				m_Bottom += delta.Y;
			}
			public void Grow ( Point delta ) {
				m_Right += delta.X;
				m_Bottom += delta.Y;
			}
			public void Grow ( Size sizDelta ) {
				m_Right += sizDelta.Width;
				m_Bottom += sizDelta.Height;
			}
			public void Grow ( int l, int t, int r, int b ) {
				m_Left -= l;
				m_Top -= t;
				m_Right += r;
				m_Bottom += b;
			}
			public void Shrink ( int nDx, int nDy ) {
				m_Right -= nDx;
				m_Bottom -= nDy;
			}
			public void Shrink ( Size sizDelta ) {
				m_Right -= sizDelta.Width;
				m_Bottom -= sizDelta.Height;
			}
			public void Shrink ( int l, int t, int r, int b ) {
				m_Left += l;
				m_Top += t;
				m_Right -= r;
				m_Bottom -= b;
			}

			public void Offset ( int nDx, int nDy ) {
				m_Left += nDx;
				m_Top += nDy;
				m_Right += nDx;
				m_Bottom += nDy;
			}
			public void Offset ( POINT p1 ) {
				m_Left += p1.X;
				m_Top += p1.Y;
				m_Right += p1.X;
				m_Bottom += p1.Y;
			}
			public void Offset ( Size sizDelta ) {
				m_Left += sizDelta.Width;
				m_Top += sizDelta.Height;
				m_Right += sizDelta.Width;
				m_Bottom += sizDelta.Height;
			}

			/// <summary>
			/// Each Align method keeps this rectangle's size and copies edges from rcSrc. The size
			/// is saved first because the edge it is measured from gets overwritten.
			/// </summary>
			public void AlignL ( RECTANGLE rcSrc ) {
				int l = m_Right - m_Left;
				m_Left = rcSrc.m_Left;
				m_Right = m_Left + l;
			}
			public void AlignT ( RECTANGLE rcSrc ) {
				int t = m_Bottom - m_Top;
				m_Top = rcSrc.m_Top;
				m_Bottom = m_Top + t;
			}
			public void AlignR ( RECTANGLE rcSrc ) {
				int r = m_Right - m_Left;
				m_Right = rcSrc.m_Right;
				m_Left = m_Right - r;
			}
			public void AlignB ( RECTANGLE rcSrc ) {
				int b = m_Bottom - m_Top;
				m_Bottom = rcSrc.m_Bottom;
				m_Top = m_Bottom - b;
			}

			public void AlignTL ( RECTANGLE rcSrc ) {
				int x = m_Right - m_Left, y = m_Bottom - m_Top;
				m_Left = rcSrc.m_Left;
				m_Top = rcSrc.m_Top;
				m_Right = m_Left + x;
				m_Bottom = m_Top + y;
			}
			public void AlignTR ( RECTANGLE rcSrc ) {
				int x = m_Right - m_Left, y = m_Bottom - m_Top;
				m_Right = rcSrc.m_Right;
				m_Top = rcSrc.m_Top;
				m_Left = m_Right - x;
				m_Bottom = m_Top + y;
			}
			public void AlignBR ( RECTANGLE rcSrc ) {
				int x = m_Right - m_Left, y = m_Bottom - m_Top;
				m_Right = rcSrc.m_Right;
				m_Bottom = rcSrc.m_Bottom;
				m_Left = m_Right - x;
				m_Top = m_Bottom - y;
			}
			public void AlignBL ( RECTANGLE rcSrc ) {
				int x = m_Right - m_Left, y = m_Bottom - m_Top;
				m_Left = rcSrc.m_Left;
				m_Bottom = rcSrc.m_Bottom;
				m_Right = m_Left + x;
				m_Top = m_Bottom - y;
			}

			/// <summary>
			/// Centering uses integer division, which truncates toward zero: width 4 in a width-11
			/// source starts 3 in, and width 15 in a width-10 source starts at (10 - 15) / 2 = -2.
			/// </summary>
			public void AlignHC ( RECTANGLE rcSrc ) {
				int w = m_Right - m_Left;
				m_Left = rcSrc.m_Left + ( rcSrc.Width - w ) / 2;
				m_Right = m_Left + w;
			}
			public void AlignVC ( RECTANGLE rcSrc ) {
				int h = m_Bottom - m_Top;
				m_Top = rcSrc.m_Top + ( rcSrc.Height - h ) / 2;
				m_Bottom = m_Top + h;
			}
			public void AlignCC ( RECTANGLE rcSrc ) {
				int w = m_Right - m_Left, h = m_Bottom - m_Top;
				m_Top = rcSrc.m_Top + ( rcSrc.Height - h ) / 2;
				m_Bottom = m_Top + h;
				m_Left = rcSrc.m_Left + ( rcSrc.Width - w ) / 2;
				m_Right = m_Left + w;
			}
			/// <summary>
			/// ContentAlignment puts the Top, Middle and Bottom rows in the first, second and third
			/// nibbles, with 1, 2 and 4 meaning left, center and right. After the row is aligned, v
			/// is shifted to bring the column into the low nibble: MiddleRight (0x40) becomes 4 and
			/// calls AlignR.
			/// </summary>
			public void Align ( RECTANGLE rcSrc, ContentAlignment eAlignment ) {
				int v = ( int ) eAlignment;
				if ( ( v & 0xF ) != 0 ) AlignT ( rcSrc );
				else if ( ( v & 0xF00 ) != 0 ) {
					v >>= 8; AlignB ( rcSrc );
				}
				else { v >>= 4; AlignVC ( rcSrc ); }

				if ( v == 1 ) AlignL ( rcSrc );
				else if ( v == 4 ) AlignR ( rcSrc );
				else if ( v == 2 ) AlignHC ( rcSrc );
			}

			/// <summary>
			/// Both pass the edges to WINRECT in left, top, right, bottom order; FromRectangle is
			/// the static form of ToWINRECT.
			/// </summary>
			public WINRECT ToWINRECT() {
				return new WINRECT(Left, Top, Right, Bottom);
			}
			public static WINRECT FromRectangle(RECTANGLE _RECTANGLE) {
				return new WINRECT(_RECTANGLE.Left, _RECTANGLE.Top, _RECTANGLE.Right, _RECTANGLE.Bottom);
			}
}
}
