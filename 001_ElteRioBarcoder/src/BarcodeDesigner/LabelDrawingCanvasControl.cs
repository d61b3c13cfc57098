/*
 * Implements a WinForms panel that works as a label design surface. It paints inch rulers, a
 * shadowed label rectangle with a tenth-inch grid, and a list of canvas objects clipped to that
 * rectangle. Mouse clicks either place a new object of the pending SelectedObjectType through
 * LabelObjectFactory or hit-test existing objects, and tree-node drops add field objects.
 * Keystrokes arrive from the shared KeyboardEvents source and nudge, resize or delete the active
 * object, or trigger undo and redo. Tracked changes push the prior state into CanvasActionTracker,
 * ApplyLabelCanvasAction writes such a state back, and SetLabel and GetLabel move objects between
 * canvas and label coordinates by a fixed 40-pixel offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Barcoder;
using ElteRio.Barcoder.Properties;

namespace ElteRio.Barcoder.BarcodeDesigner
  {
  [ToolboxItem(true)]
  [DefaultEvent("OnLabelCanvasActivated")]
  public class LabelDrawingCanvasControl : Panel
    {
    #region Data variables

    /// <summary>
    /// When true, OnPaint and UpdateCanvas both return at once, so several changes can be made
    /// without a repaint. ResumeDrawing only clears the flag; a later UpdateCanvas or invalidation
    /// is needed to show what changed meanwhile.
    /// </summary>
    private bool m_IsDrawingSuspend;
    /// <summary>
    /// Starts false. Mouse-down, drag and drop, hit testing and the activation handler all check
    /// it. OnMouseClick and OnLeave set it to true, and SetEditable sets it from outside.
    /// </summary>
    private bool m_IsEditable;
    /// <summary>
    /// The constructor sets it to true, and so do object placement, drops, arrow-key moves, deletes
    /// and applied undo or redo actions. SetLabel and ResetDirty clear it.
    /// </summary>
    private bool m_IsDirty;      // is the canvas is dirty? i.e. some changes has been made for e.g. some properties changed, new object added or removed
    /// <summary>
    /// Assigned only by SetLabel; the Label property reads through it. GetLabel builds a fresh
    /// CLabel and does not write back into this definition.
    /// </summary>
    private LabelDefinition m_LabelDefinition;

    /// <summary>
    /// Border width and style start at their type defaults (0 and Solid) until SetLabel, a property
    /// setter or an undo action assigns them.
    /// </summary>
    private float m_LabelBorderWidth;
    private DashStyle m_LabelBorderStyle;

    /// <summary>
    /// Holds prior states as CLabelCanvasAction entries. Ctrl+Z and Ctrl+Y pull an entry from here
    /// and hand it to ApplyLabelCanvasAction.
    /// </summary>
    private CLabelActionTracker m_CanvasActionTracker = new CLabelActionTracker();
    /// <summary>
    /// Label size in inches: the rulers multiply these values by the Graphics DPI to find the label
    /// edge, so the defaults give a 3 by 1.5 inch label.
    /// </summary>
    private float m_LabelWidth = 3f;
    private float m_LabelHeight = 1.50f;
    /// <summary>
    /// These initial rectangles are replaced in the constructor. The origin of 40,40 leaves room
    /// for the 20-pixel rulers, and the shadow sits 10 pixels lower and further right than the
    /// label so it shows as a strip along the right and bottom edges.
    /// </summary>
    private RectangleF m_LabelRectangle = new RectangleF(40, 40, 300, 150);
    private RectangleF m_LabelShadowRectangle = new RectangleF(50, 50, 300, 150);
    private Color m_LabelBackColor = Color.White;
    private Color m_LabelBorderColor = Color.Black;

    /// <summary>
    /// The two brushes and the grid pen are created lazily in OnPaint and released in CloseCanvas.
    /// Setting a brush to null makes the next paint build it again with the current color.
    /// </summary>
    private Brush m_LabelShadowBrush;
    private Brush m_LabelBackgroundBrush;

    private Pen m_LabelBackgroundGridPen;
    /// <summary>
    /// List order is drawing order, so later entries paint over earlier ones; the hit tests walk
    /// the list in reverse so that the topmost object wins.
    /// </summary>
    private List<ILabelCanvasObject> m_LabelCanvasObjectList = new List<ILabelCanvasObject>();

    #endregion Data variables

    #region Events

    /// <summary>
    /// Raised from OnMouseDown when a left click hits no object; deactivation is raised only
    /// through DeactiveLabelDrawingCanvasControl.
    /// </summary>
    public event LabelDrawingCanvasActivated OnLabelDrawingCanvasActivated;
    public event LabelDrawingCanvasDeActivated OnLabelDrawingCanvasDeActivated;

    /// <summary>
    /// Object events: added fires on placement, drop and re-adds from undo or redo; deleted fires
    /// on the Delete key and on removals from undo or redo; activated is relayed from objects
    /// through LabelCanvasObjectActivated_Handler.
    /// </summary>
    public event LabelCanvasObjectAdded OnLabelCanvasObjectAdded;
    public event LabelCanvasObjectDeleted OnLabelCanvasObjectDeleted;
    public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;

    #endregion Events

    #region Constructor / Destructor

    public LabelDrawingCanvasControl()
      {
      // UserPaint with the double-buffer styles keeps OnPaint's full redraw from flickering.
      // ResizeRedraw repaints the rulers, which depend on the control size, whenever the control
      // is resized.
      DoubleBuffered = true;
      SetStyle(ControlStyles.UserPaint | 
               ControlStyles.ResizeRedraw | 
               ControlStyles.Selectable |
               ControlStyles.AllPaintingInWmPaint | 
               ControlStyles.DoubleBuffer | 
               ControlStyles.OptimizedDoubleBuffer, 
               true);

      // TabStop and the Selectable style let the canvas take focus, which the key handler relies
      // on when it calls Focus after each keystroke.
      this.TabStop = true;
      // Drops are accepted only when editable and only for TreeNode data, as OnDragDrop checks.
      this.AllowDrop = true;
      this.Margin = new Padding(0);
      this.Padding = new Padding(0);
      this.BackColor = SystemColors.AppWorkspace;

      // Both rectangles are sized from LabelWidth and LabelHeight through CUtilMethods, at the
      // same offsets used everywhere else (40 for the label, 50 for the shadow).
      m_LabelRectangle = new RectangleF(40, 40, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
      m_LabelShadowRectangle = new RectangleF(50, 50, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
      // A newly built canvas counts as modified until SetLabel or ResetDirty clears the flag.
      this.IsDirty = true;
        }
    #endregion Constructor / Destructor

    #region Events Override / Handlers
    
    //### OVERRIDES

    protected override void OnPaint(PaintEventArgs e)
      {
      // While drawing is suspended nothing is painted at all, not even the background.
      if (m_IsDrawingSuspend)
        {
        return;
        }

      // Get the graphics object to use for drawing.
      Graphics Gfx = e.Graphics;
      Gfx.Clear(this.BackColor);

      // Lazy creation: the brushes and pen are built on first paint and again after a setter or
      // undo nulls them. The background brush takes the LabelBackColor in effect at that moment.
      if (m_LabelShadowBrush == null)
        {
        m_LabelShadowBrush = new SolidBrush(SystemColors.ControlDarkDark);
        }

      if (m_LabelBackgroundBrush == null)
        {
        m_LabelBackgroundBrush = new SolidBrush(LabelBackColor);
        }

      if (m_LabelBackgroundGridPen == null)
        {
        m_LabelBackgroundGridPen = new Pen(SystemColors.ControlDark, 0.25f);
        m_LabelBackgroundGridPen.DashStyle = DashStyle.Dot;
        }

      // Rulers are drawn first along the top and left 20 pixels. The label starts at 40,40, so it
      // never overlaps them.
      this.PaintHorizontalRuler(Gfx);
      this.PaintVerticalRuler(Gfx);

      // Shadow, background, then border: the background covers the shadow except for a 10-pixel
      // band on the right and bottom, and the border is drawn last so it stays visible.
      PaintHelper.PaintBackground(Gfx, m_LabelShadowBrush, LabelShadowRectangle.X, LabelShadowRectangle.Y, LabelShadowRectangle.Width, LabelShadowRectangle.Height);
      PaintHelper.PaintBackground(Gfx, m_LabelBackgroundBrush, LabelRectangle.X, LabelRectangle.Y, LabelRectangle.Width, LabelRectangle.Height);
      PaintHelper.PaintBorder(Gfx, LabelBorderWidth, LabelBorderStyle, LabelBorderColor, LabelRectangle.X, LabelRectangle.Y, LabelRectangle.Width, LabelRectangle.Height);

      // ThousandthInch holds DpiX / 10, the pixel spacing of one tenth of an inch; at 96 DPI that
      // is 9.6 pixels.
      float ThousandthInch = (Gfx.DpiX / 10);
      // The number of whole and part inches from the control's left side plus the 40-pixel offset.
      // Example: Width 600 at 96 DPI gives 640 / 96 = 6.67, so the outer loop runs for w = 0 to 6,
      // drawing 70 lines.
      float LabelWidthInch = (this.Width + Math.Abs(LabelRectangle.X)) / Gfx.DpiX;
      float TinthInch = 0;

      float PosY = 0;
      float PosY2 = LabelRectangle.Y;
      float PosX = LabelRectangle.X;
      // Despite its name, PosX2 holds the label's bottom y. Each vertical grid line runs from the
      // label's top (PosY2) down to its bottom.
      float PosX2 = LabelRectangle.Y + LabelRectangle.Height;

      // vertical lines
      for (int w = 0; w < LabelWidthInch; w++)
        {
        for (float thouInch = 0; thouInch < 10; thouInch++)
          {
          // Line x is the current inch start plus thouInch tenths; with a label x of 40 at 96 DPI
          // the first inch gives 40, 49.6, 59.2 and so on.
          TinthInch = PosX + (thouInch * ThousandthInch);
          Gfx.DrawLine(m_LabelBackgroundGridPen, TinthInch, PosY2, TinthInch, PosX2);
          }

        // Move to the next inch; the grid starts at the label's left edge and continues rightward
        // for LabelWidthInch inches.
        PosX += Gfx.DpiX;
        }

      // Same tenth-inch spacing, now on the vertical axis from DpiY, so a display with unequal
      // horizontal and vertical DPI still gets square tenths.
      float ThousandthThouInch = Gfx.DpiY / 10;
      float LabelHeightInch = (this.Height + Math.Abs(LabelRectangle.Y)) / Gfx.DpiY;



      // horizontal lines
      TinthInch = LabelRectangle.X;
      // For horizontal lines the variables change roles: TinthInch is the fixed left x, PosY2 the
      // label's right edge, PosY the top of the current inch, and PosX the y of each line.
      PosY = LabelRectangle.Y;
      PosY2 = LabelRectangle.X + LabelRectangle.Width;

      for (int h = 0; h < LabelHeightInch; h++)
        {
        for (float thouInch = 0; thouInch < 10; thouInch++)
          {
          // Line y is the inch top plus thouInch tenths; at 96 DPI with the label top at 40 the
          // first lines fall at 40, 49.6 and 59.2.
          PosX = PosY + (thouInch * ThousandthThouInch);
          Gfx.DrawLine(m_LabelBackgroundGridPen, TinthInch, PosX, PosY2, PosX);
          }

        PosY += Gfx.DpiY;
        }

      try
        {
        // Objects are clipped to the label rectangle, truncated to whole pixels, so parts lying
        // outside the label are not shown. The using block limits the clip helper to object
        // drawing.
        using (GraphicsClipHelper clip = new GraphicsClipHelper(Gfx, new Rectangle((int)LabelRectangle.X, (int)LabelRectangle.Y, (int)LabelRectangle.Width, (int)LabelRectangle.Height)))
          {
          int count = LabelCanvasObjectList.Count;
          for (int index = 0; index < count; index++)
            {
            LabelCanvasObjectList[index].Draw(Gfx);
            }
          }
        }
      catch { }
      }

    /// <summary>
    /// A left click places a pending object if a type is selected; otherwise it activates the
    /// object under the cursor or, on a miss, deactivates every object and raises the
    /// canvas-activated event.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
      {
      // When not editable, any pending tool choice is dropped and the press is otherwise ignored.
      if (!m_IsEditable)
        {
        SelectedObjectType = enObjectType.None;
        return;
        }

      if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
        ILabelCanvasObject LabelCanvasObject = null;

        // We should have the selected object type selected, only then proceed
        if (SelectedObjectType != enObjectType.None)
          {
          // The factory receives this canvas and the click point as the new object's location; a
          // null result means nothing is placed.
          LabelCanvasObject = LabelObjectFactory.CreateObject(this, SelectedObjectType, e.X, e.Y);
          if (LabelCanvasObject != null)
            {
            LabelCanvasObjectList.Add(LabelCanvasObject);
            // The ObjectAdded entry keeps the object reference, so undo can take this exact
            // instance out of the list and redo can put it back.
            CanvasActionTracker.Add(new CLabelCanvasAction()
              {
              Action = enLabelCanvasAction.ObjectAdded,
              CanvasObject = LabelCanvasObject
            });

            // This pushes a second entry, a property snapshot of the new object's starting values,
            // straight after the ObjectAdded entry.
            PropertyValueChanged(LabelCanvasObject);

            // Subscribing routes later activations of this object through the canvas handler,
            // which deactivates the others and raises OnLabelCanvasObjectActivated.
            LabelCanvasObject.OnLabelCanvasObjectActivated += new LabelCanvasObjectActivated(LabelCanvasObjectActivated_Handler);
            if (OnLabelCanvasObjectAdded != null)
              {
              OnLabelCanvasObjectAdded(LabelCanvasObject);
              }

            // Activate runs after the handler is attached, so any activation event it raises
            // reaches LabelCanvasObjectActivated_Handler.
            LabelCanvasObject.Activate();
            this.UpdateCanvas();
            this.SetDirty();
            }

          // The pending type is cleared after one placement attempt, whether or not the factory
          // returned an object, so each tool choice places at most one object.
          SelectedObjectType = enObjectType.None;
          return;
          }

        // ... get the hit test result
        bool HitTestResult = MouseHitTestLabelCanvasObjects(e.X, e.Y, ref LabelCanvasObject);
        if (HitTestResult == true)
          {
          if (LabelCanvasObject != null)
            {
            LabelCanvasObject.Activate();
            }
          }
        else // deactivate all the objects
          {
          // A miss deactivates every object, then tells listeners that the canvas itself is now
          // the active item.
          int index = 0;
          int count = m_LabelCanvasObjectList.Count;
          for (; index < count; index++)
            {
            m_LabelCanvasObjectList[index].Deactivate();
            }

          if (OnLabelDrawingCanvasActivated != null)
            {
            OnLabelDrawingCanvasActivated(this);
            }
          }
        }
      }

    protected override void OnMouseMove(MouseEventArgs e)
      {
      // Hover testing ignores the editable flag and checks all objects. On a miss the cursor is
      // put back to Default; this method never sets any other cursor.
      bool hitTestResult = MouseHoverTestLabelCanvasObjects(e.X, e.Y);
      if (!hitTestResult && this.Cursor != Cursors.Default)
        {
        this.Cursor = Cursors.Default;
        }
      }
    protected override void OnMouseClick(MouseEventArgs e)
      {
      base.OnMouseClick(e);

      // A click arrives after the mouse-down, so one click runs OnMouseDown twice. When the canvas
      // was not editable, the first run clears the pending type and the second, now editable,
      // hit-tests. After a placement, the second run hit-tests at the same point.
      this.SetEditable(true);
      this.OnMouseDown(e);
      }

    protected override void OnDragEnter(DragEventArgs drgevent)
      {
      if (!m_IsEditable)
        {
        return;
        }
      base.OnDragEnter(drgevent);

      // Move is the only effect offered, and only while the canvas is editable.
      drgevent.Effect = DragDropEffects.Move;
      }

    protected override void OnDragOver(DragEventArgs drgevent)
      {
      if (!m_IsEditable)
        {
        return;
        }
      base.OnDragOver(drgevent);

      drgevent.Effect = DragDropEffects.Move;
      }

    protected override void OnDragDrop(DragEventArgs drgevent)
      {
      if (!m_IsEditable)
        {
        return;
        }
      base.OnDragDrop(drgevent);

      // Only a TreeNode whose Tag is a TreeViewNode holding a Field-type canvas object is
      // accepted; any other drop returns quietly.
      TreeNode NodeData = drgevent.Data.GetData(typeof (TreeNode)) as TreeNode;
      if (NodeData == null)
        {
        return;
        }

      TreeViewNode TreeViewNodeData = NodeData.Tag as TreeViewNode;
      if (TreeViewNodeData == null || TreeViewNodeData.LabelCanvasObject == null)
        {
        return;
        }

      if (TreeViewNodeData.LabelCanvasObject.LabelObject.ObjectType != enObjectType.Field)
        {
        return;
        }

      // The Field check above decides the type; the instance comes from the tree node itself, so
      // the same object the tree holds is placed on the canvas.
      FieldControl CurrentLabelCanvasObject = TreeViewNodeData.LabelCanvasObject as FieldControl;

      // The cursor's screen position is converted to client coordinates and used as the new
      // location.
      Point Location = PointToClient(System.Windows.Forms.Cursor.Position);
      CurrentLabelCanvasObject.SetLocation(Location.X, Location.Y);

      // A dropped field is added to the list and announced, but no entry is pushed into
      // CanvasActionTracker for it.
      this.LabelCanvasObjectList.Add(CurrentLabelCanvasObject);
      CurrentLabelCanvasObject.OnLabelCanvasObjectActivated += new LabelCanvasObjectActivated(LabelCanvasObjectActivated_Handler);
      if (OnLabelCanvasObjectAdded != null)
        {
        OnLabelCanvasObjectAdded(CurrentLabelCanvasObject);
        }

      // The handler is called directly to make the dropped field the active object, deactivate the
      // rest, raise the activation event and repaint.
      LabelCanvasObjectActivated_Handler(CurrentLabelCanvasObject);
      this.UpdateCanvas();
      this.IsDirty = true;
      }

    protected override void OnHandleCreated(EventArgs e)
      {
      base.OnHandleCreated(e);
      // Keys come from the shared KeyboardEvents source rather than from this control's own key
      // events, so the handler checks for itself whether it should act.
      KeyboardEvents.OnBarcoderKeyDown += new BarcoderKeyDown(OnBarcoderKeyDown_Handler);
      }

    protected override void OnHandleDestroyed(EventArgs e)
      {
      base.OnHandleDestroyed(e);

      try
        {
        // Removing a new delegate instance detaches the one added earlier, because delegate
        // equality compares the target and the method. CloseCanvas makes the same removal.
        KeyboardEvents.OnBarcoderKeyDown -= new BarcoderKeyDown(OnBarcoderKeyDown_Handler);
        }
      catch { }
      }

    //Called when the control is entered.
    protected override void OnEnter(System.EventArgs e)
      {
      // Invalidate.
      Invalidate();
      // Enter and leave both repaint the canvas so that its look can follow focus changes.
      base.OnEnter(e);
      }

    protected override void OnLeave(System.EventArgs e)
      {
      // Invalidate.
      Invalidate();
      base.OnLeave(e);
      // Losing focus turns editing on, so the next mouse-down is acted on directly.
      this.SetEditable(true);
      }

    protected override bool IsInputKey(Keys keyData)
      {
      // Marking the arrow keys as input keys keeps WinForms from using them to move focus away, so
      // they reach the canvas.
      if (keyData == Keys.Up || keyData == Keys.Down)
        { return true; }

      if (keyData == Keys.Left || keyData == Keys.Right)
        { return true; }

      return base.IsInputKey(keyData);
      }
    #endregion Events Override / Handlers

  #region Drawing Methods
    //### LogicalRuler

    /// <summary>
    /// Paint the vertical ruler
    /// </summary>
    /// <param name="Gfx">Graphics Object</param>
    private void PaintVerticalRuler(Graphics Gfx)
      {
      // TopMost is 0, which makes the first gray fill below zero-height. TopGap matches the
      // label's 40-pixel top offset, so inch 0 of the ruler lines up with the label's top edge.
      int TopMost = 0;
      int TopGap = 40;

      // The vertical ruler is a 20-pixel strip along the full left edge of the control.
      Rectangle r = new Rectangle(0, 0, 20, this.Height);

      // draw the background
      Gfx.FillRectangle(Brushes.White, r);

      // get a pen
      enVerticalDocking GetVerticalDocking = enVerticalDocking.Left;

      float Pos1X = 0;
      float Pos1Y = TopGap;

      float Pos2X = 20;
      float Pos2Y = TopGap;

      float RulerPosY = TopGap;

      float DividerLeft = 0;
      float DividerRight = 20;
      float DividerMedium = 10;
      float DividerSmall = 5;

      float NumberLeft = 7;

      float UnUsedSpace = 0;
      // TopDistance counts the inches to draw: (Height + 40) / DpiY. With Height 400 at 96 DPI
      // that is 4.58, so inches 0 to 4 are drawn unless the UnUsedSpace check stops them earlier.
      float TopDistance = (this.Height + Math.Abs(TopGap)) / Gfx.DpiY;
      // One tenth of an inch in pixels; the nine ticks between inch marks are spaced by this
      // amount.
      float VertDiv = Gfx.DpiY / 10;

      // With TopMost 0, Pos2Y becomes 0 and this fill has zero height.
      Pos2Y = TopMost * Gfx.DpiY;
      Gfx.FillRectangle(Brushes.LightGray, Pos1X, Pos1Y, DividerRight, Pos2Y);

      // Pos1Y is the label's bottom, LabelHeight * DpiY + 40, and the strip from there to the
      // control's bottom is shaded. Example: 1.5 inches at 96 DPI gives 184, and with Height 400
      // the shaded height is 40 + 400 − 184 = 256.
      Pos1Y = (TopMost * Gfx.DpiY) + (LabelHeight * Gfx.DpiY) + TopGap;
      Pos2Y = Math.Abs(TopGap) + this.Height - Pos1Y;
      Gfx.FillRectangle(Brushes.LightGray, Pos1X, Pos1Y, DividerRight, Pos2Y);

      // The drawing limit is 40 + Height; inch marks and ticks past it are skipped.
      UnUsedSpace = Math.Abs(TopGap) + this.Height;

      // Pen width is the font size divided by 10, rounded up, so a normal UI font gives a 1-pixel
      // pen.
      using (Pen thinPen = new Pen(Brushes.Black,
      (float)Math.Ceiling(Font.Size / 10)))
        {
        for (int Index = 0; Index < TopDistance; Index++)
          {
          if (RulerPosY > UnUsedSpace)
            { break; }

          // Each inch gets a full-width mark across the 20-pixel strip.
          Gfx.DrawLine(thinPen, 0, RulerPosY, DividerRight, RulerPosY);

          for (float Val = 1; Val < 10; Val++)
            {
            // The half-inch tick (Val 5) is 10 pixels long and the others are 5.
            float LineSize = Val == 5 ? DividerMedium : DividerSmall;

            // With Left docking, each tick runs from DividerRight − LineSize to the right edge at
            // 20, so ticks hang from the strip's right side next to the label.
            Pos1X = (GetVerticalDocking == enVerticalDocking.Right ? Pos1X
              : DividerRight - LineSize);
            Pos2X = (GetVerticalDocking == enVerticalDocking.Right ? LineSize
              : Pos2X);
            Pos1Y = (Pos2Y = RulerPosY + (Val * VertDiv));

            // Ticks past the limit are skipped with continue, while the outer loop's check breaks
            // out for whole inches.
            if (Pos2Y > UnUsedSpace)
              { continue; }

            Gfx.DrawLine(thinPen, Pos1X, Pos1Y, Pos2X, Pos2Y);
            }

          // The inch number is drawn at x 7 beside the major mark.
          Gfx.DrawString(Index.ToString(),
          this.Font, Brushes.Black, NumberLeft, RulerPosY);
          RulerPosY += Gfx.DpiY;
          }
        }
      // After the border, the top 40 pixels of the strip are filled gray, covering the ruler above
      // the label's top edge.
      ControlPaint.DrawBorder(Gfx, r, Color.DarkGray, ButtonBorderStyle.Solid);
      Gfx.FillRectangle(Brushes.LightGray, 0, 0, 20, 40);
      }

    /// <summary>
    /// Paint the horizontal ruler
    /// </summary>
    /// <param name="Gfx">Graphics Object</param>
    private void PaintHorizontalRuler(Graphics Gfx)
      {
      int TopMost = 0;
      int TopGap = 40;

      Rectangle r = new Rectangle(0, 0, this.Width, 20);

      Gfx.FillRectangle(Brushes.White, r);

      enHorizontalDocking GetHorizontalDocking = enHorizontalDocking.Top;

      // In this ruler TopGap is the x offset: inch 0 starts at 40, level with the label's left
      // edge.
      float Pos1X = TopGap;
      float Pos1Y = 0;

      float Pos2X = 0;
      float Pos2Y = 20;

      float DividerLeft = TopGap;
      float DividerTop = 0;
      float DividerBottom = 20;
      float DividerMedium = 10;
      float DividerSmall = 5;

      float NumberLeft = 3;
      float UnUsedSpace = 0;

      // TopDistance = (Width + 40) / DpiX; for Width 600 at 96 DPI that is 6.67, so inches 0 to 6
      // are drawn up to the UnUsedSpace limit.
      float TopDistance = (this.Width + Math.Abs(TopGap)) / Gfx.DpiX;
      float HoriDiv = Gfx.DpiX / 10;

      Pos2X = TopMost * Gfx.DpiX;
      // With TopMost 0, Pos2X is 0 and this first gray fill has zero width.
      Gfx.FillRectangle(Brushes.LightGray, Pos1X, Pos1Y, Pos2X, DividerBottom);

      UnUsedSpace = this.Width + Math.Abs(TopGap);
      // Pos1X is the label's right edge, 40 + LabelWidth * DpiX; for 3 inches at 96 DPI that is
      // 328, and with Width 600 the gray fill to its right is 40 + 600 − 328 = 312 pixels wide.
      Pos1X = TopGap + (TopMost * Gfx.DpiX) + (LabelWidth * Gfx.DpiX);
      Pos2X = Math.Abs(TopGap) + this.Width - Pos1X;
      Gfx.FillRectangle(Brushes.LightGray, Pos1X, Pos1Y, Pos2X, DividerBottom);

      using (Pen thinPen = new Pen(Brushes.Black,
       (float)Math.Ceiling(Font.Size / 10)))
        {
        for (int Index = 0; Index < TopDistance; Index++)
          {
          // DividerLeft holds the current inch's x; drawing stops once it passes 40 + Width.
          if (DividerLeft > UnUsedSpace)
            { break; }

          Gfx.DrawLine(thinPen, DividerLeft, 0, DividerLeft, DividerBottom);

          for (float Val = 1; Val < 10; Val++)
            {
            float LineSize = Val == 5 ? DividerMedium : DividerSmall;

            // With Top docking, ticks rise from the strip's bottom at 20 to 20 − LineSize, giving
            // 10 for the half-inch tick and 15 for the rest.
            Pos1Y = GetHorizontalDocking == enHorizontalDocking.Top ? DividerBottom : LineSize;
            Pos2Y = (GetHorizontalDocking == enHorizontalDocking.Top ? DividerBottom : LineSize)
              - LineSize;

            Pos1X = (Pos2X = DividerLeft + (Val * HoriDiv));
            if (Pos2X > UnUsedSpace)
              { continue; }

            Gfx.DrawLine(thinPen, Pos1X, Pos1Y, Pos2X, Pos2Y);
            }

          // Inch numbers are drawn at y 3, at the inch mark's x.
          Gfx.DrawString(Index.ToString(),
            Font, Brushes.Black, DividerLeft, NumberLeft);

          DividerLeft += Gfx.DpiX;
          }
        }
      ControlPaint.DrawBorder(Gfx, r, Color.DarkGray, ButtonBorderStyle.Solid);
      // The left 40 pixels of the strip are then covered gray, masking the ruler area left of the
      // label's edge.
      Gfx.FillRectangle(Brushes.LightGray, 0, 0, 40, 20);
      }
    #endregion Drawing Methods

    #region Private Methods

    /// <summary>
    /// Refresh repaints right away; while drawing is suspended nothing happens and no repaint is
    /// queued for later.
    /// </summary>
    public void UpdateCanvas()
      {
      if (m_IsDrawingSuspend)
        {
        return;
        }

      this.Refresh();
      }

    /// <summary>
    /// Builds a standalone CLabel from the current canvas. Each object is recreated through the
    /// factory and filled by SetValues, so the result does not share object instances with the
    /// canvas.
    /// </summary>
    public CLabel GetLabel()
      {
      CLabel OutLabel = new CLabel();

      // copy the LabelDefinitions
      OutLabel.SizeF = new SizeF(LabelWidth, LabelHeight);
      OutLabel.BackColor = LabelBackColor;
      OutLabel.BorderColor = LabelBorderColor;
      OutLabel.BorderWidth = LabelBorderWidth;
      OutLabel.BorderStyle = LabelBorderStyle;

      ILabelObject LabelObject = null;
      ILabelObject LabelObjectToSave = null;

      // Copy the LabelObjects
      int count = LabelCanvasObjectList.Count;
      for (int index = 0; index < count; index++)
        {
        // copy the labelobject
        LabelObject = LabelCanvasObjectList[index].LabelObject;

        LabelObjectToSave = LabelObjectFactory.CreateObject(LabelObject.ObjectType, LabelObject.Location.X, LabelObject.Location.Y);
        LabelObjectToSave.SetValues(LabelObject);

        // Actual Location of Label
        LabelObjectToSave.Location = new Point(LabelObject.Location.X - 40, LabelObject.Location.Y - 40);

        OutLabel.LabelObjectList.Add(LabelObjectToSave);
        }

      return OutLabel;
      }

    /// <summary>
    /// A null definition or a null Label is ignored, leaving the canvas as it was.
    /// </summary>
    public void SetLabel(LabelDefinition _LabelDefinition)
      {
      if (_LabelDefinition == null || _LabelDefinition.Label == null)
        {
        return;
        }

      // The fields are written directly instead of through the property setters, so loading a
      // label pushes no undo entries into CanvasActionTracker.
      m_LabelDefinition = _LabelDefinition;
      CLabel LabelDesign = _LabelDefinition.Label;

      // copy the LabelDefinitions
      m_LabelWidth = LabelDesign.SizeF.Width;
      m_LabelHeight = LabelDesign.SizeF.Height;
      m_LabelRectangle = new RectangleF(40, 40, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
      m_LabelShadowRectangle = new RectangleF(50, 50, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
      m_LabelBackColor = LabelDesign.BackColor;
      // Nulling the brush makes the next paint build one with the loaded back color.
      m_LabelBackgroundBrush = null;
      m_LabelBorderColor = LabelDesign.BorderColor;
      m_LabelBorderWidth = LabelDesign.BorderWidth;
      m_LabelBorderStyle = LabelDesign.BorderStyle;
      // This repaints with the new size and colors before the objects below are added.
      ApplyProperties();

      ILabelObject LabelObject = null;
      ILabelCanvasObject LabelCanvasObject = null;

      // Copy the LabelObjects
      List<ILabelObject> label = LabelDesign.LabelObjectList;
      int count = label.Count;
      for (int index = 0; index < count; index++)
        {
        LabelObject = label[index];
        // Stored locations are label-relative; adding 40 to each axis places them inside the label
        // rectangle on the canvas.
        int X = LabelObject.Location.X + 40;
        int Y = LabelObject.Location.Y + 40;
        // The factory receives the stored object itself, and SetValues then copies its values onto
        // the canvas object's LabelObject. Deactivate makes every loaded object start unselected.
        LabelCanvasObject = LabelObjectFactory.CreateObject(this, LabelObject, LabelObject.ObjectType, X, Y);
        if (LabelCanvasObject != null)
          {
          LabelCanvasObject.LabelObject.SetValues(LabelObject);
          LabelCanvasObject.Deactivate();

          // Loaded objects are appended to the list; the list is not cleared here.
          this.LabelCanvasObjectList.Add(LabelCanvasObject);
          LabelCanvasObject.OnLabelCanvasObjectActivated += new LabelCanvasObjectActivated(LabelCanvasObjectActivated_Handler);
          }
        }
      // Set to false last, after the fields and the list are filled; the loaded label starts out
      // unmodified.
      this.IsDirty = false;
      }

    /// <summary>
    /// Detaches the keyboard handler and releases the lazily created brushes and pen;
    /// PaintHelper.Dispose receives each field by ref.
    /// </summary>
    public void CloseCanvas()
      {
      try
        {
        KeyboardEvents.OnBarcoderKeyDown -= new BarcoderKeyDown(OnBarcoderKeyDown_Handler);
        }
      catch 
        { 
        }

      // free resources
      PaintHelper.Dispose(ref m_LabelShadowBrush);
      PaintHelper.Dispose(ref m_LabelBackgroundBrush);
      PaintHelper.Dispose(ref m_LabelBackgroundGridPen);
      }

    /// <summary>
    /// SuspendDrawing and ResumeDrawing only toggle the flag checked by OnPaint and UpdateCanvas.
    /// </summary>
    public void SuspendDrawing()
      {
      m_IsDrawingSuspend = true;
      }

    public void ResumeDrawing()
      {
      m_IsDrawingSuspend = false;
      }

    /// <summary>
    /// Editing is otherwise switched on by clicks and by losing focus; this is the way to set it
    /// from outside the control.
    /// </summary>
    public void SetEditable(bool _Editable)
      {
      m_IsEditable = _Editable;
      }

    /// <summary>
    /// SetDirty and ResetDirty give outside code access to the flag, whose property setter is
    /// private.
    /// </summary>
    public void SetDirty()
      {
      m_IsDirty = true;
      }


    public void ResetDirty()
      {
      m_IsDirty = false;
      }

    /// <summary>
    /// Only raises OnLabelDrawingCanvasDeActivated; object activation state and editability stay as
    /// they are.
    /// </summary>
    public void DeactiveLabelDrawingCanvasControl()
      {
      if (OnLabelDrawingCanvasDeActivated != null)
        {
        OnLabelDrawingCanvasDeActivated(this);
        }
      }

    #endregion Private Methods

    #region Protected Methods

    /// <summary>
    /// save setvalues that are called onselectedvaluechanged
    /// </summary>
    /// <param name="_LabelCanvasObject">Label Canvas Object</param>
    public void BeforePropertyValueChanged(ILabelCanvasObject _LabelCanvasObject)
      {
      // Pushes an ObjectPropertyChanged snapshot of the object's current values. The branch taken
      // depends on the control type, and a type matching no branch, or whose LabelObject is not
      // the expected type, pushes nothing. Its entries match those of PropertyValueChanged field
      // for field.
      if (_LabelCanvasObject == null)
        {
        return;
        }

      if (_LabelCanvasObject is FieldControl)
        {
        FieldObject element = _LabelCanvasObject.LabelObject as FieldObject;
        if (element == null)
          {
          return;
          }

        // Field snapshots take the widest set of values, both barcode and text settings plus
        // ContentType, so that undo can restore either kind of content.
        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          ContentType = element.ContentType,
          BarcodeType = element.BarcodeType,
          BarWidth = element.BarWidth,
          BarsColor = element.BarsColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          TextPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is TextControl)
        {
        TextObject element = _LabelCanvasObject.LabelObject as TextObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          TextPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is BarcodeControl)
        {
        BarcodeObject element = _LabelCanvasObject.LabelObject as BarcodeObject;
        if (element == null)
          {
          return;
          }

        // A barcode's TextPosition goes into LabelPosition rather than TextPosition, and
        // ApplyLabelCanvasAction reads it back from LabelPosition for BarcodeObject.
        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          BarcodeType = element.BarcodeType,
          BarWidth = element.BarWidth,
          BarsColor = element.BarsColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          LabelPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is ImageControl)
        {
        ImageObject element = _LabelCanvasObject.LabelObject as ImageObject;
        if (element == null)
          {
          return;
          }

        // The image is cloned so that later changes to the object's image leave the snapshot as it
        // was.
        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          ImageStyle = element.ImageStyle,
          Image = (Image)element.Image.Clone(),
        });
        }
      else if (_LabelCanvasObject is RectangleControl)
        {
        RectangleObject element = _LabelCanvasObject.LabelObject as RectangleObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
        });
        }
      else if (_LabelCanvasObject is OvalControl)
        {
        OvalObject element = _LabelCanvasObject.LabelObject as OvalObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
        });
        }
      else if (_LabelCanvasObject is LineHorizontalControl)
        {
        LineHorizontalObject element = _LabelCanvasObject.LabelObject as LineHorizontalObject;
        if (element == null)
          {
          return;
          }
        
        // Horizontal lines record LineHeight and vertical lines record LineWidth, along with the
        // shared line color and style.
        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,

          LineHeight = element.LineHeight,
          LineColor = element.LineColor,
          LineStyle = element.LineStyle,
        });
        }
      else if (_LabelCanvasObject is LineVerticalControl)
        {
        LineVerticalObject element = _LabelCanvasObject.LabelObject as LineVerticalObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,

          LineWidth = element.LineWidth,
          LineColor = element.LineColor,
          LineStyle = element.LineStyle,
        });
        }
      }

    /// <summary>
    /// save setvalues that are called onselectedvaluechanged
    /// </summary>
    /// <param name="_LabelCanvasObject">Label Canvas Object</param>
    public void PropertyValueChanged(ILabelCanvasObject _LabelCanvasObject)
      {
      // Called from OnMouseDown right after placement, so a new object's starting values become an
      // undo entry of their own. It pushes the same snapshot per type as
      // BeforePropertyValueChanged.
      if (_LabelCanvasObject == null)
        {
        return;
        }

      if (_LabelCanvasObject is FieldControl)
        {
        FieldObject element = _LabelCanvasObject.LabelObject as FieldObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          ContentType = element.ContentType,
          BarcodeType = element.BarcodeType,
          BarWidth = element.BarWidth,
          BarsColor = element.BarsColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          TextPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is TextControl)
        {
        TextObject element = _LabelCanvasObject.LabelObject as TextObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          TextPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is BarcodeControl)
        {
        BarcodeObject element = _LabelCanvasObject.LabelObject as BarcodeObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          BackColor = element.BackColor,
          BarcodeType = element.BarcodeType,
          BarWidth = element.BarWidth,
          BarsColor = element.BarsColor,
          FontFamily = element.Font.Name,
          FontSize = element.Font.Size,
          FontStyle = element.Font.Style,
          Text = element.Text,
          ForeColor = element.TextColor,
          LabelPosition = element.TextPosition,
        });
        }
      else if (_LabelCanvasObject is ImageControl)
        {
        ImageObject element = _LabelCanvasObject.LabelObject as ImageObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
          ImageStyle = element.ImageStyle,
          Image = (Image)element.Image.Clone(),
        });
        }
      else if (_LabelCanvasObject is RectangleControl)
        {
        RectangleObject element = _LabelCanvasObject.LabelObject as RectangleObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
        });
        }
      else if (_LabelCanvasObject is OvalControl)
        {
        OvalObject element = _LabelCanvasObject.LabelObject as OvalObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          BackColor = element.BackColor,
          BorderWidth = element.BorderWidth,
          BorderColor = element.BorderColor,
          BorderStyle = element.BorderStyle,
        });
        }
      else if (_LabelCanvasObject is LineHorizontalControl)
        {
        LineHorizontalObject element = _LabelCanvasObject.LabelObject as LineHorizontalObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,
          LineHeight = element.LineHeight,
          LineColor = element.LineColor,
          LineStyle = element.LineStyle,
        });
        }
      else if (_LabelCanvasObject is LineVerticalControl)
        {
        LineVerticalObject element = _LabelCanvasObject.LabelObject as LineVerticalObject;
        if (element == null)
          {
          return;
          }

        CanvasActionTracker.Add(new CLabelCanvasAction()
        {
          Action = enLabelCanvasAction.ObjectPropertyChanged,
          CanvasObject = _LabelCanvasObject,
          Location = element.Location,
          Size = element.Size,

          LineWidth = element.LineWidth,
          LineColor = element.LineColor,
          LineStyle = element.LineStyle,
        });
        }
      }
    /// <summary>
    /// Apply the updated modifications
    /// </summary>
    private void ApplyProperties()
      {
      // Every canvas property setter ends here, so a change shows on screen at once unless drawing
      // is suspended.
      this.UpdateCanvas();
      }

    //### LabelCanvasObjectActivated_Handler

    /// <summary>
    /// Triggered when an object has been clicked
    /// </summary>
    /// <param name="_LabelCanvasObject">Label Canvas Object</param>
    private void LabelCanvasObjectActivated_Handler(ILabelCanvasObject _LabelCanvasObject)
      {
      // The reported object becomes active only while editable; otherwise ActiveLabelCanvasObject
      // is null, the loop below deactivates every object including this one, and no event is
      // raised.
      this.ActiveLabelCanvasObject = _LabelCanvasObject;
      if (!m_IsEditable)
        {
        ActiveLabelCanvasObject = null;
        }

      int count = m_LabelCanvasObjectList.Count;
      for (int i = 0; i < count; i++)
        {
        // References are compared, so exactly the one active instance stays active.
        if (this.ActiveLabelCanvasObject != m_LabelCanvasObjectList[i])
          {
          m_LabelCanvasObjectList[i].Deactivate();
          }
        }

      if (this.ActiveLabelCanvasObject != null && OnLabelCanvasObjectActivated != null)
        {
        OnLabelCanvasObjectActivated(this.ActiveLabelCanvasObject);
        }

      // A repaint follows every activation so the selection change is shown.
      this.UpdateCanvas();
      }

    /// <summary>
    /// Mouse Hit Test for the Objects
    /// </summary>
    /// <param name="_X">X Location</param>
    /// <param name="_Y">Y Location</param>
    /// <param name="_LabelCanvasObject">outobject</param>
    /// <returns>Hit Test Result</returns>
    private bool MouseHitTestLabelCanvasObjects(int _X, int _Y, ref ILabelCanvasObject _LabelCanvasObject)
      {
      // When not editable the result is false and the ref argument is left untouched.
      if (!m_IsEditable)
        {
        return false;
        }

      bool HitTestResult = false;

      // For faster processing, try to hit test the ActiveLabelCanvasObject object first
      // If the hit test result successful, return immediately. If not present, try to
      // hit test all the other objects
      if (this.ActiveLabelCanvasObject != null)
        {
        // The active object is tested first, so it keeps the click even when another object drawn
        // above it overlaps the same point.
        HitTestResult = this.ActiveLabelCanvasObject.HitTest(_X, _Y);
        if (HitTestResult == true)
          {
          _LabelCanvasObject = this.ActiveLabelCanvasObject;
          return HitTestResult;
          }
        }

      if (this.LabelCanvasObjectList.Count > 0)
        {
        // The walk runs from last to first because later objects are drawn on top; the first hit
        // is therefore the topmost object.
        int index = this.LabelCanvasObjectList.Count - 1;
        for (; index >= 0; index--)
          {
          HitTestResult = this.LabelCanvasObjectList[index].HitTest(_X, _Y);
          if (HitTestResult == true)
            {
            _LabelCanvasObject = this.LabelCanvasObjectList[index];
            break;
            }
          }
        }

      // On a miss the result is false and the ref argument keeps its incoming value.
      return HitTestResult;
      }

    /// <summary>
    /// Mouse Hover Test for the Objects
    /// </summary>
    /// <param name="_X">X Location</param>
    /// <param name="_Y">Y Location</param>
    /// <returns>Hit Test Result</returns>
    private bool MouseHoverTestLabelCanvasObjects(int _X, int _Y)
      {
      // Same reverse walk as the hit test, without the editable check or the active-object
      // shortcut; it only reports whether any object lies under the point.
      bool HitTestResult = false;

      if (this.LabelCanvasObjectList.Count > 0)
        {
        int index = this.LabelCanvasObjectList.Count - 1;
        for (; index >= 0; index--)
          {
          HitTestResult = this.LabelCanvasObjectList[index].HitTest(_X, _Y);
          if (HitTestResult == true)
            {
            break;
            }
          }
        }

      return HitTestResult;
      }
    /// <summary>
    /// Handles the key strokes for moving, resizing, deleting, undo and redo
    /// </summary>
    /// <param name="_KeyCode">Key Code Data</param>
    private void OnBarcoderKeyDown_Handler(int _KeyCode)
      {

      // Negative key codes, a missing window handle or an inactive application all end the handler
      // with nothing done.
      if (_KeyCode < 0)
        {
        return;
        }

      if (!IsHandleCreated)
        {
        return;
        }


      if (ApplicationEvents.ApplicationIsActivated() == false)
        {
        return;
        }


      // ... casting and validation
      Keys KeyData = (System.Windows.Forms.Keys)_KeyCode;
      // ModifierKeys reads the live modifier state, and the switch compares exact values, so
      // combinations such as Ctrl+Shift match no case and the key is ignored.
      Keys ModifierKeys = System.Windows.Forms.Control.ModifierKeys;
      switch (ModifierKeys)
        {
        case Keys.None:
          {
          // if there is an active object selected and focus is with the designer then perform keystrokes
          if (this.ActiveLabelCanvasObject != null && this.ActiveLabelCanvasObject.IsActive())
            {
            // Every arrow key first records the current location, then moves by one pixel, marks
            // the canvas dirty and takes focus back, so each nudge is its own undo step.
            switch (KeyData)
              {
              case Keys.Left:
                // Location is a Point, a value type, so the entry keeps a copy of the position
                // from before the move.
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectMoved,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Location = this.ActiveLabelCanvasObject.LabelObject.Location
                });

                ActiveLabelCanvasObject.MoveLocationByPixels(-1, 0);
                this.IsDirty = true;
                // Focus returns to the canvas, so the arrow keys keep reaching it through
                // IsInputKey.
                this.Focus();
                return;

              case Keys.Up:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectMoved,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Location = this.ActiveLabelCanvasObject.LabelObject.Location
                });

                ActiveLabelCanvasObject.MoveLocationByPixels(0, -1);
                this.IsDirty = true;
                this.Focus();
                return;

              case Keys.Right:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectMoved,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Location = this.ActiveLabelCanvasObject.LabelObject.Location
                });

                ActiveLabelCanvasObject.MoveLocationByPixels(1, 0);
                this.IsDirty = true;
                this.Focus();
                return;

              case Keys.Down:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectMoved,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Location = this.ActiveLabelCanvasObject.LabelObject.Location
                });

                ActiveLabelCanvasObject.MoveLocationByPixels(0, 1);
                this.IsDirty = true;
                this.Focus();
                return;

              // Delete finds the active object by reference, records it for undo, removes it,
              // raises the deleted event and repaints; if the active object is not in the list,
              // only focus changes.
              case Keys.Delete:
                {
                int count = this.LabelCanvasObjectList.Count;
                for (int index = 0; index < count; index++)
                  {
                  if (this.ActiveLabelCanvasObject == this.LabelCanvasObjectList[index])
                    {
                    ILabelCanvasObject deletedObject = this.LabelCanvasObjectList[index];
                    // A RubberBand being deleted is marked inactive before it leaves the list.
                    if ((deletedObject is RubberBand))
                    ((RubberBand)deletedObject).Active = false;
                    // The entry keeps the removed instance, so undo puts the very same object
                    // back.
                    CanvasActionTracker.Add(new CLabelCanvasAction()
                    {
                      Action = enLabelCanvasAction.ObjectDeleted,
                      CanvasObject = deletedObject
                    });

                    this.LabelCanvasObjectList.RemoveAt(index);
                    count = count - 1;

                    this.IsDirty = true;
                    if (OnLabelCanvasObjectDeleted != null)
                      {
                      OnLabelCanvasObjectDeleted(deletedObject);
                      }

                    this.UpdateCanvas();
                    break;
                    }
                  }

                this.Focus();
                return;
                }
              }
            }
          }
          // Without modifiers, keys other than the arrows and Delete, or any key while no active
          // object exists, are ignored.
          return;

        case Keys.Shift:
          {
          if (this.ActiveLabelCanvasObject != null && this.ActiveLabelCanvasObject.IsActive())
            {
            switch (KeyData)
              {
              case Keys.Left:
                // Shift with an arrow resizes by one pixel instead of moving, after recording the
                // current size for undo.
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectSizeChanged,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Size = (Size)this.ActiveLabelCanvasObject.LabelObject.Size
                });

                this.ActiveLabelCanvasObject.ResizeByPixels(-1, 0);
                this.IsDirty = true;
                this.Focus();
                return;

              case Keys.Up:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectSizeChanged,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Size = (Size)this.ActiveLabelCanvasObject.LabelObject.Size
                });

                this.ActiveLabelCanvasObject.ResizeByPixels(0, -1);
                this.IsDirty = true;
                this.Focus();
                return;

              case Keys.Right:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectSizeChanged,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Size = (Size)this.ActiveLabelCanvasObject.LabelObject.Size
                });

                this.ActiveLabelCanvasObject.ResizeByPixels(1, 0);
                this.IsDirty = true;
                this.Focus();
                return;

              case Keys.Down:
                this.CanvasActionTracker.Add(new CLabelCanvasAction()
                {
                  Action = enLabelCanvasAction.ObjectSizeChanged,
                  CanvasObject = this.ActiveLabelCanvasObject,
                  Size = (Size)this.ActiveLabelCanvasObject.LabelObject.Size
                });

                this.ActiveLabelCanvasObject.ResizeByPixels(0, 1);
                this.IsDirty = true;
                this.Focus();
                return;
              }
            }
          }
          break;

        case Keys.Control:
          {
          switch (KeyData)
            {
            case Keys.Y:
              // Ctrl+Y passes the tracker's ReDo result and Ctrl+Z its Undo result; a null from
              // the tracker is ignored by ApplyLabelCanvasAction.
              ApplyLabelCanvasAction(CanvasActionTracker.ReDo(), enActionType.Redo);
              return;
            case Keys.Z:
              ApplyLabelCanvasAction(CanvasActionTracker.Undo(), enActionType.Undo);
              return;
            }
          }
          break;
        } // end switch
      }

    /// <summary>
    /// Writes a recorded state back onto the canvas. Object actions look up their instance by
    /// reference and do nothing for it if it is gone, while canvas actions set the backing fields
    /// directly so that no new tracker entries arise during undo or redo.
    /// </summary>
    private void ApplyLabelCanvasAction(CLabelCanvasAction _LabelAction, enActionType _ActionType)
      {
      if (_LabelAction == null)
        return;

      // The count is taken once; each loop either breaks after removing an item or finishes before
      // anything is added, so it never indexes past the end.
      int count = LabelCanvasObjectList.Count;
      switch (_LabelAction.Action)
        {
        case enLabelCanvasAction.ObjectMoved:
          {
          for (int index = 0; index < count; index++)
            {
            if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
              {
              // A move is reverted by setting the recorded location directly, whatever the number
              // of one-pixel steps taken.
              LabelCanvasObjectList[index].SetLocation(_LabelAction.Location.X, _LabelAction.Location.Y);
              UpdateCanvas();
              SetDirty();
              break;
              }
            }
          }
          break;

        case enLabelCanvasAction.ObjectSizeChanged:
          {
          for (int index = 0; index < count; index++)
            {
            if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
              {
              // The recorded size is cut to whole pixels before SetSize.
              LabelCanvasObjectList[index].SetSize((int)_LabelAction.Size.Width, (int)_LabelAction.Size.Height);
              UpdateCanvas();
              SetDirty();
              break;
              }
            }
          }
          break;

        case enLabelCanvasAction.ObjectDeleted:
          {
          if (_LabelAction.CanvasObject != null)
            {
            // For a deletion, undo adds the object back if it is absent and redo removes it again.
            if (_ActionType == enActionType.Undo)
              {
              bool Exsists = false;
              for (int index = 0; index < count; index++)
                {
                if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
                  {
                  Exsists = true;
                  break;
                  }
                }
              if (!Exsists)
                {
                // A restored object goes to the end of the list, so it is drawn topmost whatever
                // its earlier position was.
                LabelCanvasObjectList.Add(_LabelAction.CanvasObject);
                if (OnLabelCanvasObjectAdded != null)
                  {
                  OnLabelCanvasObjectAdded(_LabelAction.CanvasObject);
                  }

                if (OnLabelCanvasObjectActivated != null)
                  {
                  OnLabelCanvasObjectActivated(_LabelAction.CanvasObject);
                  }
                }
              }
            else
              {
              for (int index = 0; index < count; index++)
                {
                if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
                  {
                  ILabelCanvasObject deletedObject = LabelCanvasObjectList[index];
                  LabelCanvasObjectList.RemoveAt(index);
                  IsDirty = true;
                  if (OnLabelCanvasObjectDeleted != null)
                    {
                    OnLabelCanvasObjectDeleted(deletedObject);
                    }

                  break;
                  }
                }
              }
            // Repaint and dirty flag happen whenever the entry holds an object, even when the
            // lookup found nothing to change.
            UpdateCanvas();
            SetDirty();
            }
          }
          break;

        case enLabelCanvasAction.ObjectAdded:
          {
          if (_LabelAction.CanvasObject != null)
            {
            // For an addition the roles flip: redo puts the object back if it is absent and undo
            // removes it.
            if (_ActionType == enActionType.Redo)
              {
              bool Exsists = false;
              for (int index = 0; index < count; index++)
                {
                if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
                  {
                  Exsists = true;
                  break;
                  }
                }
              if (!Exsists)
                {
                LabelCanvasObjectList.Add(_LabelAction.CanvasObject);
                if (OnLabelCanvasObjectAdded != null)
                  {
                  OnLabelCanvasObjectAdded(_LabelAction.CanvasObject);
                  }

                if (OnLabelCanvasObjectActivated != null)
                  {
                  OnLabelCanvasObjectActivated(_LabelAction.CanvasObject);
                  }
                }
              }
            else
              {
              for (int index = 0; index < count; index++)
                {
                if (LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
                  {
                  ILabelCanvasObject LabelObject = LabelCanvasObjectList[index];
                  LabelCanvasObjectList.RemoveAt(index);
                  IsDirty = true;
                  if (OnLabelCanvasObjectDeleted != null)
                    {
                    OnLabelCanvasObjectDeleted(LabelObject);
                    }

                  break;
                  }
                }
              }
            UpdateCanvas();
            SetDirty();
            }
          }
          break;

        case enLabelCanvasAction.ObjectPropertyChanged:
          {
          for (int index = 0; index < count; index++)
            {
            // Location and size are restored first and the object is activated; then the
            // type-specific values from the snapshot are written back.
            if (LabelCanvasObjectList[index] != null && LabelCanvasObjectList[index] == _LabelAction.CanvasObject)
              {
              LabelCanvasObjectList[index].SetLocation(_LabelAction.Location.X, _LabelAction.Location.Y);
              LabelCanvasObjectList[index].SetSize((int)_LabelAction.Size.Width, (int)_LabelAction.Size.Height);
              LabelCanvasObjectList[index].Activate();
              if (LabelCanvasObjectList[index].LabelObject is TextObject)
                {
                TextObject Element = LabelCanvasObjectList[index].LabelObject as TextObject;
                if (Element != null)
                  {
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  Element.BackColor = _LabelAction.BackColor;
                  Element.TextColor = _LabelAction.ForeColor;
                  Element.Text = _LabelAction.Text;
                  Element.TextPosition = _LabelAction.TextPosition;

                  // A new Font is built only when family, size or style differ; the old font is
                  // disposed only after the element holds the replacement.
                  bool FontChanged = Element.Font.IsFontChanged(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                  if (FontChanged)
                    {
                    Font F = Element.Font;
                    Element.Font = new Font(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                    F.Dispose();
                    }
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is FieldObject)
                {
                FieldObject Element = LabelCanvasObjectList[index].LabelObject as FieldObject;
                if (Element != null)
                  {
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  Element.BackColor = _LabelAction.BackColor;
                  Element.TextColor = _LabelAction.ForeColor;
                  Element.BarcodeType = _LabelAction.BarcodeType;
                  Element.BarWidth = _LabelAction.BarWidth;
                  Element.BarsColor = _LabelAction.BarsColor;
                  Element.ContentType = _LabelAction.ContentType;
                  Element.Text = _LabelAction.Text;
                  Element.TextPosition = _LabelAction.TextPosition;

                  bool FontChanged = Element.Font.IsFontChanged(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                  if (FontChanged)
                    {
                    Font F = Element.Font;
                    Element.Font = new Font(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                    F.Dispose();
                    }
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is BarcodeObject)
                {
                BarcodeObject Element = LabelCanvasObjectList[index].LabelObject as BarcodeObject;
                if (Element != null)
                  {
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  Element.BackColor = _LabelAction.BackColor;
                  Element.TextColor = _LabelAction.ForeColor;
                  Element.BarcodeType = _LabelAction.BarcodeType;
                  Element.BarWidth = _LabelAction.BarWidth;
                  Element.BarsColor = _LabelAction.BarsColor;
                  Element.Text = _LabelAction.Text;
                  // Barcode text position is read from LabelPosition, matching the way the barcode
                  // snapshot stored it.
                  Element.TextPosition = _LabelAction.LabelPosition;

                  bool FontChanged = Element.Font.IsFontChanged(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                  if (FontChanged)
                    {
                    Font F = Element.Font;
                    Element.Font = new Font(_LabelAction.FontFamily, _LabelAction.FontSize, _LabelAction.FontStyle);
                    F.Dispose();
                    }
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is ImageObject)
                {
                ImageObject Element = LabelCanvasObjectList[index].LabelObject as ImageObject;
                if (Element != null)
                  {
                  Element.BackColor = _LabelAction.BackColor;
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  Element.ImageStyle = _LabelAction.ImageStyle;
                  // The image is replaced only when the snapshot holds one, and the element then
                  // takes the snapshot's clone itself.
                  if (_LabelAction.Image != null)
                    {
                    Element.Image = _LabelAction.Image;
                    }
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is RectangleObject)
                {
                RectangleObject Element = LabelCanvasObjectList[index].LabelObject as RectangleObject;
                if (Element != null)
                  {
                  Element.BackColor = _LabelAction.BackColor;
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is OvalObject)
                {
                OvalObject Element = LabelCanvasObjectList[index].LabelObject as OvalObject;
                if (Element != null)
                  {
                  Element.BackColor = _LabelAction.BackColor;
                  Element.BorderWidth = _LabelAction.BorderWidth;
                  Element.BorderColor = _LabelAction.BorderColor;
                  Element.BorderStyle = _LabelAction.BorderStyle;
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is LineHorizontalObject)
                {
                LineHorizontalObject Element = LabelCanvasObjectList[index].LabelObject as LineHorizontalObject;
                if (Element != null)
                  {
                  Element.LineHeight = _LabelAction.LineHeight;
                  Element.LineColor = _LabelAction.LineColor;
                  Element.LineStyle = _LabelAction.LineStyle;
                  }
                }
              else if (LabelCanvasObjectList[index].LabelObject is LineVerticalObject)
                {
                LineVerticalObject Element = LabelCanvasObjectList[index].LabelObject as LineVerticalObject;
                if (Element != null)
                  {
                  Element.LineWidth = _LabelAction.LineWidth;
                  Element.LineColor = _LabelAction.LineColor;
                  Element.LineStyle = _LabelAction.LineStyle;
                  }
                }
              UpdateCanvas();
              SetDirty();
              break;
              }
            }
          }
          break;

        case enLabelCanvasAction.CavasSizeChanged:
          {
          // The fields are set directly so that no CavasSizeChanged entry is pushed; the
          // LabelWidth and LabelHeight setters would push one. Example: an entry holding 3 by 1.5
          // restores the label to that size and rebuilds both rectangles.
          m_LabelWidth = _LabelAction.Size.Width;
          m_LabelHeight = _LabelAction.Size.Height;
          m_LabelRectangle = new RectangleF(40, 40, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
          m_LabelShadowRectangle = new RectangleF(50, 50, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(LabelHeight));
          UpdateCanvas();
          SetDirty();
          }
          break;

        case enLabelCanvasAction.CavasColorChanged:
          {
          // Nulling the brush makes OnPaint rebuild it with the restored color.
          m_LabelBackColor = _LabelAction.BackColor;
          m_LabelBackgroundBrush = null;
          UpdateCanvas();
          SetDirty();
          }
          break;


        case enLabelCanvasAction.CavasBorderSizeChanged:
          {
          // Border width travels in Size.Width, where the LabelBorderWidth setter puts it.
          m_LabelBorderWidth = _LabelAction.Size.Width;
          UpdateCanvas();
          SetDirty();
          }
          break;

        case enLabelCanvasAction.CavasBorderColorChanged:
          {
          // Border color travels in the BackColor slot, where the LabelBorderColor setter puts it.
          m_LabelBorderColor = _LabelAction.BackColor;
          UpdateCanvas();
          SetDirty();
          }
          break;

        case enLabelCanvasAction.CavasBorderStyleChanged:
          {
          m_LabelBorderStyle = _LabelAction.BorderStyle;
          UpdateCanvas();
          SetDirty();
          }
          break;
        }
      }

    #endregion Protected Methods

    #region LabelDrawingCanvasControl Properties

    //### IsEditable

    /// <summary>
    /// Is the Control Editable at present
    /// </summary>
    public bool IsEditable 
        {
      // Read-only here; SetEditable, OnMouseClick and OnLeave change it.
      get { return m_IsEditable; }
        }

    //### IsDirty
    /// <summary>
    /// Is Any Changes has been made
    /// </summary>
    public bool IsDirty
      {
      get { return m_IsDirty; }
      // Only the class itself uses the setter; outside code goes through SetDirty and ResetDirty.
      private set { m_IsDirty = value; }
      }

    //###  SelectedObjectType

    /// <summary>
    /// Gets or Sets the Selected Object Type
    /// </summary>
    public enObjectType SelectedObjectType { get; set; }

    //### ActiveLabelCanvasObject

    /// <summary>
    /// Gets or Sets the Active Label Canvas Object
    /// </summary>
    public ILabelCanvasObject ActiveLabelCanvasObject { get; set; }


    //### CanvasActionTracker

    /// <summary>
    /// Gets the LabelCanvasAction CanvasActionTracker
    /// </summary>
    public CLabelActionTracker CanvasActionTracker { get { return m_CanvasActionTracker; } }

    //### LabelDefinition

    /// <summary>
    /// Gets or Sets the LabelDefinition
    /// </summary>
    public LabelDefinition LabelDefinition
      {
      // Only SetLabel sets the backing field; the private setter is not used in this class.
      get { return m_LabelDefinition; }
      private set { m_LabelDefinition = value; }
      }

    //### Label

    /// <summary>
    /// Gets the Label
    /// </summary>
    public CLabel Label
      {
      get
        {
        // Without a loaded definition there is no label, so this returns null.
        if (m_LabelDefinition == null)
          {
          return null;
          }

        return m_LabelDefinition.Label;
        }
      }
    #endregion LabelDrawingCanvasControl Properties

    #region Label Canvas Properties

    //### LabelWidth
    /// <summary>
    /// Gets or Sets the Label Width
    /// </summary>
    [DefaultValue(3.0f)]
    public float LabelWidth
      {
      // In inches; the rulers multiply it by DpiX to find the label's right edge.
      get { return m_LabelWidth; }

      set
        {
        // If The Actual Value has been modified
        if (m_LabelWidth != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasSizeChanged,
            Size = new SizeF(m_LabelWidth, LabelHeight),
          });

          // Save the modified new properties
          m_LabelWidth = value;
          // The label rectangle and its shadow are rebuilt from the new width and the current
          // height, keeping the 40 and 50 pixel offsets.
          m_LabelRectangle = new RectangleF(40, 40, CUtilMethods.ToXPixels(value), CUtilMethods.ToYPixels(LabelHeight));
          m_LabelShadowRectangle = new RectangleF(50, 50, CUtilMethods.ToXPixels(value), CUtilMethods.ToYPixels(LabelHeight));

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelHeight

    /// <summary>
    /// Gets or Sets the Label Height
    /// </summary>
    [DefaultValue(1.50f)]
    public float LabelHeight
      {
      get { return m_LabelHeight; }

      // Records the current width together with the old height, so undo restores the full size
      // from one entry.
      set
        {
        // If The Actual Value has been modified
        if (m_LabelHeight != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasSizeChanged,
            Size = new SizeF(this.LabelWidth, m_LabelHeight)
          });

          // Save the modified new properties
          m_LabelHeight = value;
          // Both rectangles are rebuilt from the current width and the new height.
          m_LabelRectangle = new RectangleF(40, 40, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(value));
          m_LabelShadowRectangle = new RectangleF(50, 50, CUtilMethods.ToXPixels(LabelWidth), CUtilMethods.ToYPixels(value));

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelRectangle

    /// <summary>
    /// Gets the LabelRectangle position
    /// </summary>
    public RectangleF LabelRectangle
      {
      // LabelRectangle and LabelShadowRectangle are only ever reassigned through their backing
      // fields, whenever the label size changes.
      get { return m_LabelRectangle; }
      private set { m_LabelRectangle = value; }
      }

    //### LabelShadowRectangle

    /// <summary>
    /// Gets the LabelShadowRectangle position
    /// </summary>
    public RectangleF LabelShadowRectangle
      {
      get { return m_LabelShadowRectangle; }
      private set { m_LabelShadowRectangle = value; }
      }

    //### LabelBackColor

    /// <summary>
    /// Gets or Sets the Label Back Color
    /// </summary>
    [DefaultValue(typeof(Color), "White")]
    public Color LabelBackColor
      {
      get { return m_LabelBackColor; }

      // The old color is recorded first, then the brush is nulled so OnPaint builds it in the new
      // color.
      set
        {
        // If The Actual Value has been modified
        if (m_LabelBackColor != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasColorChanged,
            BackColor = m_LabelBackColor,
          });

          // Save the modified new properties
          m_LabelBackColor = value;

          // setting it to null for recreation
          m_LabelBackgroundBrush = null;

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelBorderWidth

    /// <summary>
    /// Gets or Sets the Label Border Width
    /// </summary>
    public float LabelBorderWidth
      {
      get { return m_LabelBorderWidth; }

      // The old width is recorded in both dimensions of Size; ApplyLabelCanvasAction reads only
      // Width.
      set
        {
        // If The Actual Value has been modified
        if (m_LabelBorderWidth != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasBorderSizeChanged,
            Size = new SizeF(m_LabelBorderWidth, m_LabelBorderWidth)
          });

          // Save the modified new properties
          m_LabelBorderWidth = value;

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelBorderColor

    /// <summary>
    /// Gets or Sets the Label Border Color
    /// </summary>
    public Color LabelBorderColor
      {
      get { return m_LabelBorderColor; }

      // The old border color is recorded in the entry's BackColor slot, which is where undo reads
      // it.
      set
        {
        // If The Actual Value has been modified
        if (m_LabelBorderColor != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasBorderColorChanged,
            BackColor = m_LabelBorderColor,
          });

          // Save the modified new properties
          m_LabelBorderColor = value;

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelBorderStyle

    /// <summary>
    /// Gets or Sets the Label Border Style
    /// </summary>
    public DashStyle LabelBorderStyle
      {
      get { return m_LabelBorderStyle; }

      // The old style is recorded in BorderStyle and written back directly by
      // ApplyLabelCanvasAction.
      set
        {
        // If The Actual Value has been modified
        if (m_LabelBorderStyle != value)
          {
          // Add to Canvas Action Tracker before applying the new changes
          CanvasActionTracker.Add(new CLabelCanvasAction()
          {
            Action = enLabelCanvasAction.CavasBorderStyleChanged,
            BorderStyle = m_LabelBorderStyle
          });

          // Save the modified new properties
          m_LabelBorderStyle = value;

          // Apply required text changes
          ApplyProperties();
          }
        }
      }

    //### LabelCanvasObjectList

    /// <summary>
    /// Gets Label Canvas Object List
    /// </summary>
    public List<ILabelCanvasObject> LabelCanvasObjectList
      {
      // The live list is returned, so callers that add or remove items through it bypass
      // CanvasActionTracker and the added and deleted events.
      get { return m_LabelCanvasObjectList; }
      }
    #endregion Label Canvas Properties
    }
  }
