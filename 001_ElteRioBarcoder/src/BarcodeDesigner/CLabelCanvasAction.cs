/*
 * Supporting types for the label designer: a record of one canvas edit, an undo/redo list of those
 * records, a list-box wrapper for paper sizes, a tree node that pairs an object type with a canvas
 * object, an owner-drawn tab control, and a rectangle canvas object. The tracker keeps two cursors
 * into its list. Add points the undo cursor at the newest action and the redo cursor just past it,
 * Undo walks backward and ReDo walks forward. The tab control paints every tab itself and follows
 * its form's right-to-left settings. RectangleControl keeps its geometry in a RectangleObject and,
 * whenever a value changes, moves its rubber band handles and asks the canvas to redraw.
 */
namespace ElteRio.Barcoder.BarcodeDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	
	/// <summary>
	/// Property bag describing one canvas edit. Nothing here validates the fields or ties them
	/// together, so callers decide which fields are filled for a given Action.
	/// </summary>
	public class CLabelCanvasAction
	{
		public enLabelCanvasAction Action { get; set; }
		public ILabelCanvasObject CanvasObject { get; set; }
		public Point Location { get; set; }
		public SizeF Size { get; set; }
		public float LineHeight { get; set; }
		public Color LineColor { get; set; }
		public DashStyle LineStyle { get; set; }
		public float LineWidth { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public float BorderWidth { get; set; }
		public DashStyle BorderStyle { get; set; }
		public enContentType ContentType { get; set; }
		public enBarcodeType BarcodeType { get; set; }
		public int BarWidth { get; set; }
		public Color BarsColor { get; set; }
		public string Text { get; set; }
		public enLabelPosition LabelPosition { get; set; }
		public ContentAlignment TextPosition { get; set; }
		public string FontFamily { get; set; }
		public float FontSize { get; set; }
		public FontStyle FontStyle { get; set; }
		public PictureBoxSizeMode ImageStyle { get; set; }
		public Image Image { get; set; }
	}
	
	/// <summary>
	/// Undo/redo history kept as a plain list plus two cursors. Add always appends at the end and
	/// resets both cursors there, wherever Undo had moved them.
	/// </summary>
	public class CLabelActionTracker : List<CLabelCanvasAction>
	{
		/// <summary>
		/// -1 means there is nothing to undo, which is the state of an empty tracker.
		/// </summary>
		private int m_UndoActionIndex = -1;
		private int m_RedoActionIndex = -1;
		public int UndoActionIndex {
			get {
				return m_UndoActionIndex;
			}
			private set {
				m_UndoActionIndex = value;
			}
		}
		public int RedoActionIndex {
			get {
				return m_RedoActionIndex;
			}
			private set {
				m_RedoActionIndex = value;
			}
		}
		public CLabelActionTracker() : base()
		{
		}
		
		/// <summary>
		/// Null is ignored and leaves both cursors unchanged. With 3 stored actions, adding a
		/// fourth gives UndoActionIndex 3 and RedoActionIndex 4.
		/// </summary>
		public void Add(CLabelCanvasAction _LabelCanvasAction)
		{
			if ((_LabelCanvasAction == null)) {
				return;
			}
			base.Add(_LabelCanvasAction);
			UndoActionIndex = this.Count - 1;
			RedoActionIndex = this.Count;
		}
		
		/// <summary>
		/// Returns the action at the undo cursor and steps both cursors back by one. With Count 3
		/// and cursors 2/3, successive calls return items 2, 1 and 0 and leave the cursors at -1/0.
		/// A fourth call finds -1 out of range, returns null, and is clamped back to -1/0.
		/// </summary>
		public CLabelCanvasAction Undo()
		{
			CLabelCanvasAction functionReturnValue = null;
			if (((UndoActionIndex >= 0) && (UndoActionIndex < this.Count))) {
				functionReturnValue = this[UndoActionIndex];
			}
			RedoActionIndex = UndoActionIndex;
			UndoActionIndex -= 1;
			// On an empty list the cursors would drift to -2/-1, so both are reset to -1.
			if ((this.Count > 0)) {
				if ((UndoActionIndex < -1)) {
					UndoActionIndex = -1;
					RedoActionIndex = 0;
				}
			} else if ((UndoActionIndex <= 0)) {
				UndoActionIndex = -1;
				RedoActionIndex = -1;
			}
			return functionReturnValue;
		}
		
		/// <summary>
		/// Returns the action at the redo cursor and moves both cursors forward. After undoing all
		/// 3 of 3 actions (cursors -1/0), calls return items 0, 1 and 2 and end at 2/3. One more
		/// call returns null, pushes Redo to 4, and is clamped back to 2/3. On an empty list the
		/// first call returns null and leaves the cursors at -1/0.
		/// </summary>
		public CLabelCanvasAction ReDo()
		{
			CLabelCanvasAction functionReturnValue = null;
			if ((RedoActionIndex >= 0 && RedoActionIndex < this.Count)) {
				functionReturnValue = this[RedoActionIndex];
			}
			RedoActionIndex += 1;
			UndoActionIndex = RedoActionIndex - 1;
			if ((RedoActionIndex > this.Count)) {
				UndoActionIndex = this.Count - 1;
				RedoActionIndex = this.Count;
			}
			return functionReturnValue;
		}
	}
	
	/// <summary>
	/// Wraps a PaperSize for a list box. ToString returns Text, so the box shows Text while Value
	/// carries the size.
	/// </summary>
	public class CListBoxItemPaperSize
	{
		public string Text { get; set; }
		public System.Drawing.Printing.PaperSize Value { get; set; }
		public override string ToString()
		{
			return Text;
		}
	}
	
	/// <summary>
	/// Both properties can only be set through the two-argument constructor. The parameterless one
	/// leaves LabelCanvasObject null.
	/// </summary>
	public class TreeViewNode
	{
		public enObjectType ObjectType { get; private set; }
		public ILabelCanvasObject LabelCanvasObject { get; private set; }
		public TreeViewNode()
		{
		}
		
		public TreeViewNode(enObjectType _ObjectType, ILabelCanvasObject _LabelCanvasObject)
		{
			this.ObjectType = _ObjectType;
			this.LabelCanvasObject = _LabelCanvasObject;
		}
	}
	
	/// <summary>
	/// Tab control whose tabs and border are painted entirely in OnPaint using the colour and
	/// format properties below.
	/// </summary>
	public class TabPagesControl : TabControl
	{
		private Color m_BaseColor = SystemColors.InactiveBorder;
		private Color m_ActiveColor = SystemColors.ActiveBorder;
		private int W;
		private int H;
		[System.ComponentModel.Category("Colors")]
		public Color BaseColor {
			get { return m_BaseColor; }
			set { m_BaseColor = value; }
		}
		[System.ComponentModel.Category("Colors")]
		public Color ActiveColor {
			get { return m_ActiveColor; }
			set { m_ActiveColor = value; }
		}
		[System.ComponentModel.Category("Colors")]
		public Color TabControlBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabControlBorderColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabPageBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabPageBorderColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonGradientTopBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonGradientBottomBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonForeColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonSelectedGradientTopBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonSelectedGradientBottomBackColor { get; set; }
		[System.ComponentModel.Category("Colors")]
		public Color TabButtonSelectedForeColor { get; set; }
		[System.ComponentModel.Category("Formatting")]
		public StringFormat TabButtonTextFormat { get; set; }
		[System.ComponentModel.Category("Formatting")]
		public StringFormat TabButtonTextFormatRightToLeft { get; set; }
		private bool m_ShowBorder = true;
		[System.ComponentModel.DefaultValue(true)]
		public bool _ShowBorder {
			get {
				return m_ShowBorder;
			}
			// Invalidate plus Refresh repaints at once, so the border toggle shows immediately.
			set {
				m_ShowBorder = value;
				Invalidate();
				Refresh();
			}
		}
		private int m_ShadowLength = 0;
		[System.ComponentModel.DefaultValue(0)]
		public int _ShadowLength {
			get {
				return m_ShadowLength;
			}
			set {
				m_ShadowLength = value;
				Invalidate();
			}
		}
		System.Windows.Forms.TabPage m_DesignViewPage;
		System.Windows.Forms.TabPage m_PrintViewPage;
		public System.Windows.Forms.TabPage DesignViewPage {
			get {
				return m_DesignViewPage;
			}
		}
		public System.Windows.Forms.TabPage PrintViewPage {
			get {
				return m_PrintViewPage;
			}
		}
		/// <summary>
		/// UserPaint hands all drawing to OnPaint. Fixed size mode makes every tab 100x40, which
		/// suits the fixed pixel offsets used for the tab shapes.
		/// </summary>
		public TabPagesControl() : base()
		{
			//Set control styles to avoid flicker
			this.SetStyle((ControlStyles.UserPaint | (ControlStyles.ResizeRedraw | (ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer))), true);
			DoubleBuffered = true;
			//Set the back color and font
			BackColor = Color.FromArgb(255, 255, 255);
			Font = new System.Drawing.Font("Segoe UI", 10);
			
			this.SizeMode = TabSizeMode.Fixed;
			ItemSize = new Size(100, 40);
			
			this.TabControlBackColor = Color.FromArgb(255, 255, 255);
			this.TabControlBorderColor = Color.FromArgb(240, 240, 240);
			this.TabPageBackColor = Color.FromArgb(255, 255, 255);
			this.TabPageBorderColor = Color.FromArgb(113, 186, 240);
			this.TabButtonForeColor = Color.FromArgb(8, 8, 8);
			this.TabButtonGradientTopBackColor = Color.FromArgb(255, 255, 255);
			this.TabButtonGradientBottomBackColor = Color.FromArgb(240, 240, 240);
			this.TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
			this.TabButtonSelectedGradientTopBackColor = Color.FromArgb(240, 240, 240);
			this.TabButtonSelectedGradientBottomBackColor = Color.FromArgb(255, 255, 255);
			
			this.TabButtonTextFormat = new StringFormat();
			this.TabButtonTextFormat.Alignment = StringAlignment.Center;
			this.TabButtonTextFormat.LineAlignment = StringAlignment.Center;
			
			// Matches the left-to-right format. Mirroring for right-to-left text comes from the
			// transform applied in OnPaint, not from this format.
			this.TabButtonTextFormatRightToLeft = new StringFormat();
			this.TabButtonTextFormatRightToLeft.Alignment = StringAlignment.Center;
			this.TabButtonTextFormatRightToLeft.LineAlignment = StringAlignment.Center;
		}
		protected override void CreateHandle()
		{
			base.CreateHandle();
			// Forces tabs to the top after the handle exists. The painted shapes are narrow at the
			// top and full width at the bottom.
			this.Alignment = TabAlignment.Top;
		}
		/// <summary>
		/// Copies RightToLeft and RightToLeftLayout from the containing form and subscribes to the
		/// form's change events so later changes are copied too. Without a form, it takes
		/// RightToLeft from the parent and turns the layout on only when that is Yes.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			Form form = this.FindForm();
			if ((form != null)) {
				bool changed = false;
				if ((this.RightToLeftLayout != form.RightToLeftLayout)) {
					this.RightToLeftLayout = form.RightToLeftLayout;
					changed = true;
				}
				if ((this.RightToLeft != form.RightToLeft)) {
					this.RightToLeft = form.RightToLeft;
					changed = true;
				}
				if (changed) {
					Invalidate();
					Refresh();
				}
				form.RightToLeftChanged += RightToLeftChange_Handler;
				form.RightToLeftLayoutChanged += RightToLeftChange_Handler;
			} else if ((this.Parent != null)) {
				this.RightToLeft = this.Parent.RightToLeft;
				this.RightToLeftLayout = (this.Parent.RightToLeft == RightToLeft.Yes);
			}
		}
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			base.OnRightToLeftChanged(e);
		}
		protected override void OnRightToLeftLayoutChanged(EventArgs e)
		{
			base.OnRightToLeftLayoutChanged(e);
		}
		/// <summary>
		/// Clears to TabControlBackColor, draws each tab as a gradient trapezoid with centred text,
		/// then the optional border. Any exception stops the paint silently.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			try {
				Graphics G = e.Graphics;
				W = (this.Width - 1);
				H = (this.Height - 1);
				
				G.SmoothingMode = SmoothingMode.HighQuality;
				G.PixelOffsetMode = PixelOffsetMode.HighQuality;
				G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				G.Clear(TabControlBackColor);
				
				for (int i = 0; i <= TabCount - 1; i++) {
					// Each tab rectangle is shifted 2 pixels right of the rectangle TabControl
					// reports.
					Rectangle Rec = new Rectangle(new Point(GetTabRect(i).Location.X + 2, GetTabRect(i).Location.Y), new Size(GetTabRect(i).Width, GetTabRect(i).Height));
					// An empty rectangle ends the whole paint, including the remaining tabs and
					// the border.
					if ((Rec.Width <= 0 || Rec.Height <= 0)) {
						//Avoid not needed repaints while minimizing
						//or maximizing forms
						return;
					}
					Rectangle Btn = new Rectangle(Rec.Location, new Size(Rec.Width, Rec.Height));
					SizeF size = G.MeasureString(TabPages[i].Text, this.Font);
					size.Height += this.m_ShadowLength;
					if ((i == SelectedIndex)) {
						G.SmoothingMode = SmoothingMode.AntiAlias;
						using (LinearGradientBrush GrBrush = new LinearGradientBrush(Btn, TabButtonSelectedGradientTopBackColor, TabButtonSelectedGradientBottomBackColor, LinearGradientMode.ForwardDiagonal)) {
							float[] relativeIntensities = { 0.0f, 0.08f, 1.0f};
							float[] relativePositions = { 0.0f, 0.8f, 1.0f};
							// Blend factors 0, 0.08 and 1 at positions 0, 0.8 and 1 keep the fill
							// close to the top colour for the first 80% of the diagonal. Only 8%
							// of the bottom colour is mixed in by then, and the full shift happens
							// in the last 20%.
							GrBrush.Blend = new Blend { Factors = relativeIntensities, Positions = relativePositions };
							
							// Selected tab trapezoid: the top edge runs from 3 px in to 10 px
							// short of the right edge, and the bottom edge spans the full width.
							// For Btn at X=10, Y=0, 100x40 the corners are (13,0), (100,0),
							// (110,40) and (10,40).
							PointF P1 = new PointF(Btn.X + 3, Btn.Y);
							PointF P2 = new PointF((Btn.X + Btn.Width) - 10, Btn.Y);
							PointF P3 = new PointF((Btn.X + Btn.Width), (Btn.Y + Btn.Height));
							PointF P4 = new PointF(Btn.X, Btn.Y + Btn.Height);
							
							using (GraphicsPath GrPath = new GraphicsPath()) {
								GrPath.AddLine(P1, P2);
								GrPath.AddLine(P2, P3);
								GrPath.AddLine(P3, P4);
								GrPath.AddLine(P4, P1);
								
								G.FillPath(GrBrush, GrPath);
							}
							
							using (SolidBrush TextBr = new SolidBrush(TabButtonSelectedForeColor)) {
								if ((this.RightToLeft == RightToLeft.Yes)) {
									// Matrix(Rectangle, Point[]) maps the rectangle's upper-left,
									// upper-right and lower-left corners to these points. Swapping
									// left and right flips the text horizontally within the
									// button, 1 px inside each edge.
									Point[] destPara = {new Point(Btn.Right - 1, Btn.Top),
														new Point(Btn.Left + 1, Btn.Top),
														new Point(Btn.Right - 1, Btn.Bottom)};
									using (Matrix trans = new Matrix(Btn, destPara)) {
										// The transform is restored in finally, so later tabs and
										// the border draw unflipped even if DrawString throws.
										Matrix save = G.Transform;
										try {
											G.Transform = trans;
											G.DrawString(TabPages[i].Text, this.Font, TextBr, Btn, TabButtonTextFormatRightToLeft);
										} finally {
											G.Transform = save;
										}
									}
								} else {
									G.DrawString(TabPages[i].Text, this.Font, TextBr, Btn, TabButtonTextFormat);
								}
							}
						}
					} else {
						G.SmoothingMode = SmoothingMode.AntiAlias;
						
						using (LinearGradientBrush GrBrush = new LinearGradientBrush(Btn, TabButtonGradientTopBackColor, TabButtonGradientBottomBackColor, LinearGradientMode.ForwardDiagonal)) {
							float[] relativeIntensities = { 0.0f, 0.08f, 1.0f};
							float[] relativePositions = { 0.0f, 0.8f, 1.0f};
							GrBrush.Blend = new Blend { Factors = relativeIntensities, Positions = relativePositions };
							
							// Unselected tabs start 5 px lower and narrow more at the top (5 px
							// in, 15 px short), so they sit below the selected tab.
							PointF P1 = new PointF(Btn.X + 5, Btn.Y + 5);
							PointF P2 = new PointF((Btn.X + Btn.Width) - 15, Btn.Y + 5);
							PointF P3 = new PointF((Btn.X + Btn.Width), (Btn.Y + Btn.Height));
							PointF P4 = new PointF(Btn.X, Btn.Y + Btn.Height);
							
							using (GraphicsPath GrPath = new GraphicsPath()) {
								GrPath.AddLine(P1, P2);
								GrPath.AddLine(P2, P3);
								GrPath.AddLine(P3, P4);
								GrPath.AddLine(P4, P1);
								
								G.FillPath(GrBrush, GrPath);
							}
							
							using (SolidBrush TextBr = new SolidBrush(TabButtonForeColor)) {
								if ((this.RightToLeft == RightToLeft.Yes)) {
									Point[] destPara = {new Point(Btn.Right - 1, Btn.Top),
														new Point(Btn.Left + 1, Btn.Top),
														new Point(Btn.Right - 1, Btn.Bottom)};
									using (Matrix trans = new Matrix(Btn, destPara)) {
										Matrix save = G.Transform;
										try {
											G.Transform = trans;
											G.DrawString(TabPages[i].Text, this.Font, TextBr, Btn, TabButtonTextFormatRightToLeft);
										} finally {
											G.Transform = save;
										}
									}
								} else {
									// The left-to-right text box starts at P1 and is 5 px shorter,
									// so text centres in the lowered shape. It keeps the full Btn
									// width.
									G.DrawString(TabPages[i].Text, this.Font, TextBr, new Rectangle(Convert.ToInt32(P1.X), Convert.ToInt32(P1.Y), Btn.Width, Btn.Height - 5), TabButtonTextFormat);
								}
							}
						}
					}
				}
				
				// Drawn last, so the border lies over the tabs.
				if (_ShowBorder) {
					using (Pen p = new Pen(TabControlBorderColor)) {
						G.DrawRectangle(p, this.ClientRectangle);
					}
				}
				
			} catch { }
		}
		
		/// <summary>
		/// Same synchronisation as OnParentChanged, run when the subscribed form's right-to-left
		/// settings change.
		/// </summary>
		private void RightToLeftChange_Handler(object sender, EventArgs e)
		{
			Form form = sender as Form;
			if ((form != null)) {
				bool changed = false;
				if ((this.RightToLeftLayout != form.RightToLeftLayout)) {
					this.RightToLeftLayout = form.RightToLeftLayout;
					changed = true;
				}
				if ((this.RightToLeft != form.RightToLeft)) {
					this.RightToLeft = form.RightToLeft;
					changed = true;
				}
				if (changed) {
					Invalidate();
					Refresh();
				}
			}
		}
		private void SelectedIndexChanged_Handler(object sender, EventArgs e)
		{
			
		}
		
	}
	
	/// <summary>
	/// Rectangle shape on the label canvas. Visible, Location and Size read and write m_Rectangle
	/// directly, so the control keeps no separate copy of its geometry.
	/// </summary>
	public class RectangleControl : RubberBand, ILabelCanvasObject
	{
		public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;
		public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;
		private RectangleObject m_Rectangle = new RectangleObject();
		public override ILabelObject LabelObject {
			get {
				return m_Rectangle;
			}
		}
		public RectangleObject Rectangle {
			get {
				return m_Rectangle;
			}
		}
		public override bool Visible {
			get {
				return m_Rectangle.Visible;
			}
			set {
				m_Rectangle.Visible = value;
			}
		}
		public override System.Drawing.Point Location {
			get {
				return m_Rectangle.Location;
			}
			protected set {
				m_Rectangle.Location = value;
			}
		}
		public override System.Drawing.Size Size {
			get {
				return m_Rectangle.Size;
			}
			set {
				m_Rectangle.Size = value;
			}
		}
		private RectangleControl()
		{
			Init(null, 0, 0);
		}
		/// <summary>
		/// Base and Init both use a default size of 100x50.
		/// </summary>
		public RectangleControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y) : base(_LabelCanvasControl, _X, _Y, 100, 50)
		{
			Init(_LabelCanvasControl, _X, _Y);
		}
		/// <summary>
		/// m_Rectangle is replaced first. SetLocation and SetSize then compare against the passed
		/// object's own values and act only where _X, _Y or the clamped size differ from it.
		/// </summary>
		public RectangleControl(LabelDrawingCanvasControl _LabelCanvasControl, RectangleObject _Rectangle, int _X, int _Y) : base(_LabelCanvasControl, _X, _Y, 200, 50)
		{
			m_Rectangle = _Rectangle;
			this.LabelCanvasObject = this;
			this.Visible = m_Rectangle.Visible;
			SetLocation(_X, _Y);
			SetSize(m_Rectangle.Size.Width, m_Rectangle.Size.Height);
		}
		
		private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
		{
			LabelCanvasObject = this;
			this.Visible = true;
			SetLocation(_X, _Y);
			SetSize(100, 50);
		}
		
		/// <summary>
		/// No-op when the position is unchanged. Otherwise it moves, repositions the handles, then
		/// redraws the canvas.
		/// </summary>
		public override void SetLocation(int _X, int _Y)
		{
			if (LabelObject.Location.X != _X || LabelObject.Location.Y != _Y) {
				base.SetLocation(_X, _Y);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}
		public override void MoveLocationByPixels(int _XPixels, int _YPixels)
		{
			if (_XPixels != 0 || _YPixels != 0) {
				base.MoveLocationByPixels(_XPixels, _YPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}
		/// <summary>
		/// Both sides are clamped to at least 10 px before the change check. SetSize(4, 30) becomes
		/// 10x30.
		/// </summary>
		public override void SetSize(int _WIDTH, int _HEIGHT)
		{
			if ((_WIDTH < 10)) {
				_WIDTH = 10;
			}
			if ((_HEIGHT < 10)) {
				_HEIGHT = 10;
			}
			if ((LabelObject.Size.Width != _WIDTH || LabelObject.Size.Height != _HEIGHT)) {
				base.SetSize(_WIDTH, _HEIGHT);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}
		public override void ResizeByPixels(int _WIDTHPixels, int _HEIGHTPixels)
		{
			if (_WIDTHPixels != 0 || _HEIGHTPixels != 0) {
				base.ResizeByPixels(_WIDTHPixels, _HEIGHTPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}
		
		/// <summary>
		/// Dragging any left-side handle, the top-middle handle or the top-right handle moves the
		/// rectangle by the mouse delta without resizing it.
		/// </summary>
		protected override void MoveControl(Band _Band, MouseTracker _MouseTrace)
		{
			switch (_Band.BandType) {
				case enRubberBandType.LeftTop:
				case enRubberBandType.LeftMid:
				case enRubberBandType.LeftBot:
				case enRubberBandType.MiddleTop:
				case enRubberBandType.RightTop:

					SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Right and bottom handles resize through SetSize, so the 10 px minimum applies. A width
		/// of 100 dragged by -95 ends at 10, not 5. The top-right handle never resizes, because it
		/// moves the rectangle instead.
		/// </summary>
		protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
		{
			switch (_Band.BandType) {
				case enRubberBandType.RightMid:
					SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
					break;
				case enRubberBandType.MiddleBot:
					SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
					break;
				case enRubberBandType.RightBot:
					SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height + _MouseTrace.MousePositionChangeY);
					break;
				case enRubberBandType.RightTop:
					break;
				default:
					break;
			}
			
		}
		/// <summary>
		/// Paints the rectangle at its own location (zero offset), then its handles. Any exception
		/// is swallowed so one bad object does not stop the canvas.
		/// </summary>
		public virtual void Draw(Graphics Gfx)
		{
			if ((Gfx == null) || (Visible == false))
				return;
			try {
				LabelPaintHelper.Paint(Gfx, Rectangle, Point.Empty, false);
				DrawRubberBand(Gfx);
			} catch { }
		}
		/// <summary>
		/// Checks run in order: handles first, then an ongoing drag, then the bounding box. Mouse
		/// positions are taken from Cursor.Position in screen coordinates, not from _X/_Y.
		/// </summary>
		public virtual bool HitTest(int _X, int _Y)
		{
			if (Visible == false)
				return false;
			bool result = false;

			if ((result = HitTestRubberBand(_X, _Y))) {
				return result;
			}
			
			// While the left button stays down, a drag keeps going even if the pointer has left
			// the bounds. Any other button ends it.
			if (MouseTrace.IsMouseDown) {
				if (Control.MouseButtons == MouseButtons.Left) {
					HandleMouseDown(Control.MouseButtons, Cursor.Position);
					return result = true;
				} else {
					MouseTrace.IsMouseDown = false;
				}
			}
			
			result = BoundingRectangle.Contains(_X, _Y);
			if (result) {
				if (CanvasControl.Cursor != System.Windows.Forms.Cursors.Hand) {
					CanvasControl.Cursor = System.Windows.Forms.Cursors.Hand;
				}
				if (Control.MouseButtons == MouseButtons.Left) {
					Point mousePoint = new Point(Cursor.Position.X, Cursor.Position.Y);
					// The first left press inside records the start point, zeroes the deltas and
					// activates the rectangle. Later calls in the same press go to
					// HandleMouseDown.
					if (!MouseTrace.IsMouseDown) {
						MouseTrace.MousePressedAtPostion = new Point(mousePoint.X, mousePoint.Y);
						MouseTrace.MouseCurrentPostion = new Point(mousePoint.X, mousePoint.Y);
						MouseTrace.MousePreviousPosition = new Point(mousePoint.X, mousePoint.Y);
						MouseTrace.MousePositionChangeX = 0;
						MouseTrace.MousePositionChangeY = 0;
						MouseTrace.IsMouseDown = true;
						Activate();
						return result;
					} else {
						HandleMouseDown(Control.MouseButtons, mousePoint);
					}
				}
			} else {
				// A miss clears the pressed state, so the next press inside starts a fresh drag.
				MouseTrace.IsMouseDown = false;
			}
			return result;
		}
		
		/// <summary>
		/// The event is raised only on the change from inactive to active. Repeated calls do
		/// nothing, and Deactivate mirrors this.
		/// </summary>
		public virtual void Activate()
		{
			if (Active == false) {
				Active = true;
				if ((OnLabelCanvasObjectActivated != null)) {
					OnLabelCanvasObjectActivated(this);
				}
			}
		}
		public virtual void Deactivate()
		{
			if (Active == true) {
				Active = false;
				if ((OnLabelCanvasObjectDeactivated != null)) {
					OnLabelCanvasObjectDeactivated(this);
				}
			}
		}
	}
}
