/*
 * A WinForms panel that serves as the editing surface for a floor plan: it turns clicks into new
 * room or wall objects, keeps them as child panels, and lets the user resize the active one by
 * dragging small handle labels. Each object is held in three places that must stay in step:
 * FloorObjectList, the name dictionary keyed by the panel's Text, and the Controls collection. A
 * click on the canvas while a SelectedObjectType is pending creates an object through
 * PropertyFloorCanvasObjectFactory. A click on an object makes it ActiveFloorObject and shows the
 * handles, and handle drags then change both the panel size and its PropertyUnitObject.Size.
 * SetFloor fills the canvas from a CPropertyFloor, and GetFloor builds one back from the objects'
 * unit data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Child controls are the handle labels plus one Panel per floor object. Mouse events on those
    /// children go to their own handlers, not to OnMouseDown below.
    /// </summary>
    public class PropertyFloorDesignCanvas : Panel
    {
        /// <summary>
        /// Objects in placement order. GetFloor writes them out in this order, and
        /// DeleteActiveObject removes them by reference.
        /// </summary>
        [NonSerialized]
        List<IPropertyFloorCanvasObject> m_FloorObjectList = new List<IPropertyFloorCanvasObject>();
        public List<IPropertyFloorCanvasObject> FloorObjectList { get { return m_FloorObjectList; } }

        /// <summary>
        /// Maps each object's panel Text to the object. The comparison ignores case, so "R1" and
        /// "r1" count as the same name, both for lookups here and for the free-name search in
        /// GetRoomName.
        /// </summary>
        [NonSerialized]
        Dictionary<string, IPropertyFloorCanvasObject> m_FloorObjectNamedCollection = new Dictionary<string, IPropertyFloorCanvasObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// When false, OnMouseDown drops any pending object type and does nothing else.
        /// </summary>
        private bool m_IsEditable = true;

        /// <summary>
        /// Repaints a canvas object on each theme change. The handler holds the object only weakly,
        /// so the static theme event does not keep an object alive after it leaves the canvas.
        /// </summary>
        internal static void RepaintOnThemeChange(Control _CanvasObject)
        {
            WeakReference weakObject = new WeakReference(_CanvasObject);
            ElteRio.Windows.Theme.ThemeRenderer.OnThemeChanged += (theme) =>
            {
                Control canvasObject = weakObject.Target as Control;
                // An object that was disposed or removed from its parent is skipped. Refresh after
                // Invalidate makes the repaint happen at once instead of waiting for the next
                // paint message.
                if (canvasObject != null && !canvasObject.IsDisposed && canvasObject.Parent != null)
                {
                    canvasObject.Invalidate();
                    canvasObject.Refresh();
                }
            };
        }

        //---------------------band-------------------------------
        public enum enBand
        {
            /// <summary>
            /// Which handle drag is in progress. It is set on the handle's MouseDown and cleared on
            /// MouseUp, or when a drag step would shrink the object too far.
            /// </summary>
            None = 0,
            Right = 1,
            Bottom = 2,
            Angle = 3,
        }
        /// <summary>
        /// Cursor positions in screen coordinates from the current and previous MouseMove of a
        /// handle drag; their difference is the step applied to the object.
        /// </summary>
        private Point m_MouseDragPoint = new Point(0, 0);
        private Point m_MousePrevDragPoint = new Point(0, 0);
        /// <summary>
        /// Handles are 5x5 white labels kept hidden until an object is clicked. RightBand changes
        /// width, BottomBand changes height, and RightAngleBand changes both at once for walls.
        /// </summary>
        public Label RightBand = new Label() { AutoSize = false, Size = new Size(5, 5), Text = "", BackColor = Color.White, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        public Label BottomBand = new Label() { AutoSize = false, Size = new Size(5, 5), Text = "", BackColor = Color.White, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        public Label RightAngleBand = new Label() { AutoSize = false, Size = new Size(5, 5), Text = "", BackColor = Color.White, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        public Label LeftAngleBand = new Label() { AutoSize = false, Size = new Size(5, 5), Text = "", BackColor = Color.White, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        private PropertyFloorDesignCanvas.enBand m_WhichBand = PropertyFloorDesignCanvas.enBand.None;

       

        //-----------------------ScreenDesignCanvas------------------------------
        public event PropertyFloorCanvasActivated OnFloorActivated;
        /// <summary>
        /// Raised with the active object when an object is created on the canvas, when one is
        /// clicked, or once after SetFloor finishes loading.
        /// </summary>
        public event PropertyFloorCanvasObjectActivated OnFloorObjectActivated;
        /// <summary>
        /// Raised only for right-button presses on an object that is a Panel.
        /// </summary>
        public event PropertyFloorCanvasObjectRightClick OnOnFloorObjectRightClick;

        public event PropertyFloorCanvasObjectDoubleClick OnOnFloorObjectDoubleClick;

        public bool IsEditable
        {
            get { return m_IsEditable; }
        }
          private bool m_IsDirty = false;
        public bool IsDirty
        {
            get { return m_IsDirty; }
            private set
            {
                m_IsDirty = value;
            }
        }
        /// <summary>
        /// Type to create on the next left click on empty canvas. It is reset to None once such an
        /// object has been placed as a Panel.
        /// </summary>
        public enPropertyUnitType SelectedObjectType { get; set; }
        /// <summary>
        /// Object the handles act on. It is set on creation, on a click on an object, and by
        /// SetFloor to the last object loaded.
        /// </summary>
        public IPropertyFloorCanvasObject ActiveFloorObject { get; set; }
        public string FloorName { get; set; }

        /// <summary>
        /// Double buffering cuts flicker while handles and panels move. Selectable with TabStop
        /// lets the canvas take focus so that key input reaches it.
        /// </summary>
        public PropertyFloorDesignCanvas()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = true;
            AllowDrop = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
            BackColor = Color.White;

            //------------band--------------------
            RightBand.MouseHover += (object sender, EventArgs e) =>
            {
                RightBand.Cursor = Cursors.SizeWE;
            };
            // The drag start is stored in screen coordinates because the handle moves under the
            // cursor; a position relative to the handle would shift by the same step and cancel it
            // out.
            RightBand.MouseDown += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.Right;
                m_MouseDragPoint = RightBand.PointToScreen(e.Location);
                m_MousePrevDragPoint = RightBand.PointToScreen(e.Location);
            };
            RightBand.MouseUp += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
            };
            RightBand.MouseMove += (object sender, MouseEventArgs e) =>
            {
                // Right-handle drag. Each move adds the horizontal step to the width: for example
                // width 50, previous X 300 and current X 320 give width 70, and the handle moves
                // 20 pixels right along with the edge.
                if (ActiveFloorObject != null)
                {
                    Panel _FloorObject = (ActiveFloorObject as Panel);
                    if (m_WhichBand == PropertyFloorDesignCanvas.enBand.Right)
                    {
                        m_MouseDragPoint = RightBand.PointToScreen(e.Location);
                        // A step that would leave the width at 10 or less is not applied and ends
                        // the drag until the next MouseDown, so the object cannot collapse.
                        if (_FloorObject.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X > 10)
                        {
                            RightBand.Left = RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                            _FloorObject.Width = _FloorObject.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                            // Keeps the stored unit size in step with the panel so that GetFloor
                            // writes out the new width.
                            ActiveFloorObject.PropertyUnitObject.Size = new Size(_FloorObject.Width, ActiveFloorObject.PropertyUnitObject.Size.Height);
                            // The other handles follow the moved edge: BottomBand goes to the
                            // middle of the bottom edge and RightAngleBand to the bottom-right
                            // corner.
                            BottomBand.Location = new Point(_FloorObject.Left + (_FloorObject.Width / 2), _FloorObject.Top + _FloorObject.Height - 1);
                            RightAngleBand.Location = new Point(RightBand.Left, _FloorObject.Top + _FloorObject.Height - 1);
                            _FloorObject.Invalidate();
                        }
                        else
                        {
                            m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
                        }
                        // The previous point advances on every move, so each step is measured from
                        // the last event and not from the drag start.
                        m_MousePrevDragPoint = m_MouseDragPoint;
                    }
                }
            };
            // Handles are added before any floor object. Later Controls.Add calls place objects
            // behind them in the z-order, so the handles stay in front.
            this.Controls.Add(RightBand);


            BottomBand.MouseHover += (object sender, EventArgs e) =>
            {
                BottomBand.Cursor = Cursors.SizeNS;
            };
            BottomBand.MouseDown += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.Bottom;
                m_MouseDragPoint = BottomBand.PointToScreen(e.Location);
                m_MousePrevDragPoint = BottomBand.PointToScreen(e.Location);
            };
            BottomBand.MouseUp += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
            };
            BottomBand.MouseMove += (object sender, MouseEventArgs e) =>
            {
                // Bottom-handle drag: the same steps as the right handle but on the vertical axis,
                // with the same rule that the size must stay above 10 pixels.
                if (ActiveFloorObject != null)
                {
                    Panel _FloorObject = (ActiveFloorObject as Panel);
                    if (m_WhichBand == PropertyFloorDesignCanvas.enBand.Bottom)
                    {
                        m_MouseDragPoint = BottomBand.PointToScreen(e.Location);
                        if (_FloorObject.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y > 10)
                        {
                            BottomBand.Top = BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                            _FloorObject.Height = _FloorObject.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                            ActiveFloorObject.PropertyUnitObject.Size = new Size(ActiveFloorObject.PropertyUnitObject.Size.Width, _FloorObject.Height);
                            RightBand.Location = new Point(_FloorObject.Left + _FloorObject.Width-1, _FloorObject.Top + (_FloorObject.Height / 2));
                            RightAngleBand.Location = new Point(_FloorObject.Left + _FloorObject.Width - 1, BottomBand.Top);

                            // For a wall, the height dragged here also becomes its _WallWidth,
                            // which the corner handle uses as its lower limit.
                            if((ActiveFloorObject as FloorWall) != null)
                            {
                                (ActiveFloorObject as FloorWall)._WallWidth = _FloorObject.Height;
                            }
                            _FloorObject.Invalidate();
                        }
                        else
                        {
                            m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
                        }
                        m_MousePrevDragPoint = m_MouseDragPoint;
                    }
                }
            };
            this.Controls.Add(BottomBand);


            RightAngleBand.MouseHover += (object sender, EventArgs e) =>
            {
                RightAngleBand.Cursor = Cursors.Hand;
            };
            RightAngleBand.MouseDown += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.Angle;
                m_MouseDragPoint = RightAngleBand.PointToScreen(e.Location);
                m_MousePrevDragPoint = RightAngleBand.PointToScreen(e.Location);
            };
            RightAngleBand.MouseUp += (object sender, MouseEventArgs e) =>
            {
                m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
            };
            RightAngleBand.MouseMove += (object sender, MouseEventArgs e) =>
            {
                // The corner handle acts only on walls, and it applies the vertical and then the
                // horizontal step of one move in turn.
                if (ActiveFloorObject != null && ActiveFloorObject.PropertyUnitObject!=null && ActiveFloorObject.PropertyUnitObject.PropertyUnitType == enPropertyUnitType.Wall)
                {
                    FloorWall _FloorObject = (ActiveFloorObject as FloorWall);
                    if (m_WhichBand == PropertyFloorDesignCanvas.enBand.Angle)
                    {
                        m_MouseDragPoint = RightAngleBand.PointToScreen(e.Location);
                        // Height may not drop below _WallWidth + 1. For example, with _WallWidth 8
                        // and height 20, a step of -12 is refused and ends the drag, while a step
                        // of -11 leaves height 9.
                        if (_FloorObject.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y >= _FloorObject._WallWidth + 1)
                        {
                            BottomBand.Top = BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                            _FloorObject.Height = _FloorObject.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                            ActiveFloorObject.PropertyUnitObject.Size = new Size(ActiveFloorObject.PropertyUnitObject.Size.Width, _FloorObject.Height);
                            RightBand.Location = new Point(_FloorObject.Left + _FloorObject.Width - 1, _FloorObject.Top + (_FloorObject.Height / 2));
                            RightAngleBand.Location = new Point(_FloorObject.Left + _FloorObject.Width - 1, BottomBand.Top);

                            _FloorObject.Invalidate();
                        }
                        else
                        {
                            m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
                        }

                        // The width step is still applied in the same move even if the height step
                        // just ended the drag. Later moves stop because m_WhichBand is no longer
                        // Angle.
                        if (_FloorObject.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X > 10)
                        {
                            RightBand.Left = RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                            _FloorObject.Width = _FloorObject.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                            ActiveFloorObject.PropertyUnitObject.Size = new Size(_FloorObject.Width, ActiveFloorObject.PropertyUnitObject.Size.Height);
                            BottomBand.Location = new Point(_FloorObject.Left + (_FloorObject.Width / 2), _FloorObject.Top + _FloorObject.Height - 1);
                            RightAngleBand.Location = new Point(RightBand.Left, _FloorObject.Top + _FloorObject.Height - 1);
                            _FloorObject.Invalidate();
                        }
                        else
                        {
                            m_WhichBand = PropertyFloorDesignCanvas.enBand.None;
                        }

                        m_MousePrevDragPoint = m_MouseDragPoint;
                    }
                }
            };


            this.Controls.Add(RightAngleBand);
        }

        /// <summary>
        /// Reached only for clicks on bare canvas, since clicks on an object or a handle go to that
        /// child control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_IsEditable == false)
            {
                this.SelectedObjectType = enPropertyUnitType.None;
                return;
            }
            // Only a left click with a pending type creates an object, placed at the click point
            // in canvas coordinates.
            if (e.Button == MouseButtons.Left && SelectedObjectType != enPropertyUnitType.None)
            {
                IPropertyFloorCanvasObject newObj = PropertyFloorCanvasObjectFactory.CreateObject(this,SelectedObjectType, e.X, e.Y);
                if (newObj != null)
                {
                    // Rooms of any of these shapes get the next free R-number; other types keep
                    // the text the factory gave them.
                    if (SelectedObjectType == enPropertyUnitType.RectangleRoom || SelectedObjectType == enPropertyUnitType.TriangleBottomRoom
                        || SelectedObjectType == enPropertyUnitType.TriangleTopRoom || SelectedObjectType == enPropertyUnitType.TriangleLeftRoom
                       || SelectedObjectType == enPropertyUnitType.TriangleRightRoom || SelectedObjectType == enPropertyUnitType.Polygon5Room
                       || SelectedObjectType == enPropertyUnitType.Polygon6Room)
                    {
                        newObj.PropertyUnitObject.Text = GetRoomName();
                    }
                    this.FloorObjectList.Add(newObj);
                }
                // The new object becomes active even when the factory returned null, which clears
                // the previous active object.
                this.ActiveFloorObject = newObj;
                if (ActiveFloorObject != null) ActiveFloorObject.IsActive = true; 
                Panel _newObj = newObj as Panel;
                if (_newObj != null)
                {
                    // Hooks the same handlers that SetFloor uses, so clicks on this object select
                    // it and show the handles.
                    _newObj.MouseDown += new MouseEventHandler(Room_MouseEventHandler);
                    _newObj.MouseDoubleClick += new MouseEventHandler(Room_MouseDoubleClick);

                    _newObj.Text = newObj.PropertyUnitObject.Text;
                    // Dictionary.Add throws if another object already uses this text (compared
                    // without case). SetFloor writes with the indexer instead.
                    m_FloorObjectNamedCollection.Add(_newObj.Text, newObj);
                    this.Controls.Add(_newObj);
                    if (OnFloorObjectActivated != null)
                    {
                        OnFloorObjectActivated(this.ActiveFloorObject);
                    }
                    this.SelectedObjectType = enPropertyUnitType.None;
                }
            }
            // Every canvas click raises this and hides the handles. ActiveFloorObject keeps its
            // value unless an object was just created.
            if (OnFloorActivated != null)
            {
                OnFloorActivated(this);
            }
            this.RightBand.Visible = false;
            this.BottomBand.Visible = false;
            this.RightAngleBand.Visible = false;
        }
        /// <summary>
        /// Up, Down, Left and Right count as input keys, so KeyDown receives them instead of the
        /// form using them to move focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // http://stackoverflow.com/questions/15480528/how-to-detect-the-arrow-keys-in-the-keydown-event-of-a-windows-form
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                return true;
            }
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// MouseDown on a floor object makes it active and raises OnFloorObjectActivated for any
        /// button. After that, a left press shows the handles and a right press raises the
        /// right-click event.
        /// </summary>
        protected void Room_MouseEventHandler(object sender, MouseEventArgs e)
        {
            IPropertyFloorCanvasObject _FloorObject = (sender as IPropertyFloorCanvasObject);
            if (_FloorObject != null)
            {
                ActiveFloorObject = _FloorObject;
                if (OnFloorObjectActivated != null)
                    OnFloorObjectActivated(ActiveFloorObject);

                Panel __FloorObject = (_FloorObject as Panel);
                if (e.Button == MouseButtons.Left)
                {
                    if (__FloorObject != null)
                    {
                        // Handles sit one pixel inside the edges. For Left 100, Width 80, Top 40
                        // and Height 60, RightBand goes to (179, 70), BottomBand to (140, 99) and
                        // the corner handle to (179, 99).
                        RightBand.Location = new Point(__FloorObject.Left + __FloorObject.Width - 1, __FloorObject.Top + (__FloorObject.Height / 2));
                        RightBand.Visible = true;
                        BottomBand.Location = new Point(__FloorObject.Left + (__FloorObject.Width / 2), __FloorObject.Top + __FloorObject.Height - 1);
                        BottomBand.Visible = true;
                        // The corner handle is shown only for walls.
                        if (_FloorObject.PropertyUnitObject != null && _FloorObject.PropertyUnitObject.PropertyUnitType == enPropertyUnitType.Wall)
                        {
                            RightAngleBand.Location = new Point(__FloorObject.Left + __FloorObject.Width - 1, __FloorObject.Top + __FloorObject.Height - 1);
                            RightAngleBand.Visible = true;
                        }

                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (__FloorObject != null)
                    {
                        if (OnOnFloorObjectRightClick != null)
                            OnOnFloorObjectRightClick(_FloorObject, e);
                    }
                }
            }
        }
        /// <summary>
        /// A double-click makes the object active without showing the handles or raising
        /// OnFloorObjectActivated.
        /// </summary>
        protected void Room_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IPropertyFloorCanvasObject _FloorObject = (sender as IPropertyFloorCanvasObject);
            if (_FloorObject != null)
            {
                ActiveFloorObject = _FloorObject;
                if (OnOnFloorObjectDoubleClick != null)
                    OnOnFloorObjectDoubleClick(_FloorObject, e);
            }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it affect which names
        /// GetRoomName treats as taken.
        /// </summary>
        public Dictionary<string, IPropertyFloorCanvasObject> FloorObjectNamedCollection()
        {
            return m_FloorObjectNamedCollection;
        }

        /// <summary>
        /// Removes the active object from all three places it is held: by reference from the list
        /// and by its current panel Text from the dictionary. It then clears the selection and
        /// hides the handles, and does nothing when no object is active.
        /// </summary>
        public void DeleteActiveObject()
        {
            if (ActiveFloorObject != null)
            {
                this.FloorObjectList.Remove(ActiveFloorObject);
                Panel _FloorObject = (ActiveFloorObject as Panel);
                if (_FloorObject != null)
                {
                    this.Controls.Remove(_FloorObject);
                    if (m_FloorObjectNamedCollection.ContainsKey(_FloorObject.Text))
                    {
                        m_FloorObjectNamedCollection.Remove(_FloorObject.Text);
                    }
                }
                this.ActiveFloorObject = null;
                this.RightBand.Visible = false;
                this.BottomBand.Visible = false;
                this.RightAngleBand.Visible = false;
            }
        }
        
        /// <summary>
        /// Adds one canvas object per stored unit, created by the factory from that unit and set to
        /// its stored size. Nothing already on the canvas is removed first.
        /// </summary>
        public void SetFloor(CPropertyFloor _Floor)
        {
            if (_Floor == null) return;
            this.FloorName = _Floor.PropertyFloorName;
            IPropertyUnit _newObj = null;
            IPropertyFloorCanvasObject _editorGridNewObj = null;
            for (int i = 0, j = _Floor.FloorObjectList.Count; i < j; i++)
            {
                _newObj = _Floor.FloorObjectList[i];
                _editorGridNewObj = PropertyFloorCanvasObjectFactory.CreateObject(this, _newObj.PropertyUnitType, _newObj);
                if (_editorGridNewObj != null)
                {
                    _editorGridNewObj.SetSize(_newObj.Size.Width, _newObj.Size.Height);
                    m_FloorObjectList.Add(_editorGridNewObj);
                    Panel _newObj__ = (_editorGridNewObj as Panel);

                    _newObj__.Text = _editorGridNewObj.PropertyUnitObject.Text;
                    _newObj__.MouseDown += new MouseEventHandler(Room_MouseEventHandler);
                    _newObj__.MouseDoubleClick += new MouseEventHandler(Room_MouseDoubleClick);
                    this.Controls.Add(_newObj__);
                    // The indexer is used here, so a unit whose text matches an earlier one
                    // replaces it in the dictionary while both stay in the list and on the canvas.
                    m_FloorObjectNamedCollection[_newObj__.Text] = _editorGridNewObj;
                    // Each loaded object becomes active in turn, leaving the last one active; the
                    // activation event is raised once after the loop.
                    this.ActiveFloorObject = _editorGridNewObj;
                }
            }
            if (this.ActiveFloorObject != null && OnFloorObjectActivated != null)
            {
                OnFloorObjectActivated(this.ActiveFloorObject);
            }
        }

        /// <summary>
        /// Builds a new floor from the canvas FloorName and each object's PropertyUnitObject, in
        /// list order. The sizes there were kept current by the handle drags.
        /// </summary>
        public CPropertyFloor GetFloor()
        {
            CPropertyFloor _Floor = new CPropertyFloor();
            _Floor.PropertyFloorName = this.FloorName;
            for (int i = 0, j = this.FloorObjectList.Count; i < j; i++)
            {
                _Floor.FloorObjectList.Add(this.FloorObjectList[i].PropertyUnitObject);
            }
            return _Floor;
        }
        /// <summary>
        /// Returns the first of R1 to R9999 that is not already in the dictionary, so gaps are
        /// reused: with R1 and R3 taken it returns R2. If all of them are taken, the loop ends and
        /// R9999 is returned.
        /// </summary>
        string GetRoomName()
        {
            string name = "";
            for (int i = 1; i < 10000; i++)
            {
                name = string.Format("R{0}", i);
                if (!m_FloorObjectNamedCollection.ContainsKey(name))
                {
                    break;
                }
            }
            return name;
        }
    }
}
