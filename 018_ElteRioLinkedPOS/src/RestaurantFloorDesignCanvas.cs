/*
 * Hosts the floor-plan editor, a panel where new objects are placed with the mouse and a clicked
 * table is resized with two small handle labels. A left click with SelectedObjectType set asks
 * RestaurantFloorCanvasObjectFactory for an object at that point, names tables T1, T2 and so on,
 * and adds the object to FloorObjectList. Every type except Line also becomes a child Button,
 * listed by its text in FloorObjectNamedCollection. Clicking a table activates it and shows
 * RightBand and BottomBand, which resize it when dragged. SetFloor and GetFloor convert to and
 * from a stored CRestaurantFloor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public class RestaurantFloorDesignCanvas : Panel
    {
        /// <summary>
        /// Which resize handle a drag started on; with None, mouse moves over the handles change
        /// nothing.
        /// </summary>
        public enum enBand
        {
            None,
            Right,
            Bottom
        }
        /// <summary>
        /// Read through IsEditable; when false, OnMouseDown only clears the selected type.
        /// </summary>
        private bool m_IsEditable = true;
        private bool m_IsDirty;

        /// <summary>
        /// Every object on the floor, lines included, in placement order; GetFloor saves from this
        /// list.
        /// </summary>
        [NonSerialized]
        private List<IRestaurantFloorCanvasObject> m_FloorObjectList = new List<IRestaurantFloorCanvasObject>();

        /// <summary>
        /// Non-line objects keyed by their button text, ignoring case; GetTableName checks it for
        /// free names, and DeleteActiveObject removes entries from it.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, IRestaurantFloorCanvasObject> m_FloorObjectNamedCollection 
            = new Dictionary<string, IRestaurantFloorCanvasObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Screen-space cursor positions for handle drags, current and previous, compared on each
        /// move.
        /// </summary>
        private Point m_MouseDragPoint = new Point(0, 0);
        private Point m_MousePrevDragPoint = new Point(0, 0);
        private enBand m_WhichBand;

        /// <summary>
        /// 5 x 5 handle shown at the middle of the active table's right edge; dragging it sideways
        /// changes the table's width. Table controls also move it while they are dragged.
        /// </summary>
        public Label RightBand = new Label()
        {
            AutoSize = false, 
            Size = new Size(5, 5), 
            Text = "", 
            BackColor = Color.White,
            Visible = false,
            BorderStyle = BorderStyle.FixedSingle
        };

        /// <summary>
        /// 5 x 5 handle at the middle of the active table's bottom edge; dragging it up or down
        /// changes the table's height.
        /// </summary>
        public Label BottomBand = new Label()
        {
            AutoSize = false, 
            Size = new Size(5, 5), 
            Text = "", 
            BackColor = Color.White,
            Visible = false,
            BorderStyle = BorderStyle.FixedSingle
        };

        public event RestaurantFloorCanvasActivated OnFloorActivated;
        public event RestaurantFloorCanvasObjectActivated OnFloorObjectActivated;   

        public RestaurantFloorDesignCanvas()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = true;
            AllowDrop = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
            BackColor = Color.White;

            // Mouse down on the handle arms a width drag and records the screen point.
            RightBand.MouseHover += (sender, e) => { RightBand.Cursor = Cursors.SizeWE; };
            RightBand.MouseDown += (sender, e) =>
            {
                m_WhichBand = enBand.Right;
                m_MouseDragPoint = RightBand.PointToScreen(e.Location);
                m_MousePrevDragPoint = RightBand.PointToScreen(e.Location);
            };
            RightBand.MouseUp += (sender, e) =>
            {
                m_WhichBand = enBand.None;
            };
            // Each move applies the horizontal change in screen position to the handle, the button
            // width and the model's width, as long as the new width stays above 10 pixels. A move
            // that would make it 10 or less disarms the drag until the next mouse down. Example:
            // width 85 and a move of -80 gives 5, so nothing changes and the drag stops.
            // BottomBand is recentred on the new width.
            RightBand.MouseMove += (sender, e) => 
            {
                if (ActiveFloorObject != null)
                {
                    Button _Button = ActiveFloorObject as Button;
                    if (_Button != null)
                    {
                        if (m_WhichBand == enBand.Right)
                        {
                            m_MouseDragPoint = RightBand.PointToScreen(e.Location);

                            if (_Button.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X > 10)
                            {
                                RightBand.Left = RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                                _Button.Width = _Button.Width + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                                ActiveFloorObject.FloorObject.Size = new Size(_Button.Width, ActiveFloorObject.FloorObject.Size.Height);
                                BottomBand.Location = new Point(_Button.Left + _Button.Width / 2, _Button.Top + _Button.Height - 1);
                            }
                            else
                            {
                                m_WhichBand = enBand.None;
                            }
                        
                            m_MousePrevDragPoint = m_MouseDragPoint;
                        }
                    }
                }
            };
            
            Controls.Add(RightBand);

            BottomBand.MouseHover += (sender, e) => { BottomBand.Cursor = Cursors.SizeNS; };
            BottomBand.MouseDown += (sender, e) =>
            {
                m_WhichBand = enBand.Bottom;
                m_MouseDragPoint = BottomBand.PointToScreen(e.Location);
                m_MousePrevDragPoint = BottomBand.PointToScreen(e.Location);
            };
            BottomBand.MouseUp += (sender, e) =>
            {
                m_WhichBand = enBand.None;
            };
            // Works like the right handle but vertically: the height must stay above 10, and
            // RightBand is recentred on the new height.
            BottomBand.MouseMove += (sender, e) =>
            {
                if (ActiveFloorObject != null)
                {
                    Button _Button = ActiveFloorObject as Button;
                    if (_Button != null)
                    {
                        if (m_WhichBand == enBand.Bottom)
                        {
                            m_MouseDragPoint = BottomBand.PointToScreen(e.Location);

                            if (_Button.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y > 10)
                            {
                                BottomBand.Top = BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                                _Button.Height = _Button.Height + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                                ActiveFloorObject.FloorObject.Size = new Size(ActiveFloorObject.FloorObject.Size.Width, _Button.Height);
                                RightBand.Location = new Point(_Button.Left + _Button.Width - 1, _Button.Top + _Button.Height / 2);
                            }
                            else
                            {
                                m_WhichBand = enBand.None;
                            }

                            m_MousePrevDragPoint = m_MouseDragPoint;
                        }
                    }
                }
            };
            
            Controls.Add(BottomBand);
        }

        public bool IsEditable
        {
            get
            {
                return m_IsEditable;
            }
        }

        public bool IsDirty
        {
            get { return m_IsDirty; }
            private set { m_IsDirty = value; }
        }

        public enRestaurantFloorObjectType SelectedObjectType
        {
            get;
            set;
        }

        public IRestaurantFloorCanvasObject ActiveFloorObject
        {
            get;
            set;
        }

        public string FloorName
        {
            get;
            set;
        }

        public List<IRestaurantFloorCanvasObject> FloorObjectList
        {
            get 
            {
                return m_FloorObjectList;
            }
        }

        public Dictionary<string, IRestaurantFloorCanvasObject> FloorObjectNamedCollection
        {
            get 
            { 
                return m_FloorObjectNamedCollection; 
            }

            set 
            { 
                m_FloorObjectNamedCollection = value; 
            }
        }

        /// <summary>
        /// A left click with a selected type places one object at the click point. The selection is
        /// then cleared, so each further object needs a new selection. Clicks on child tables and
        /// handles go to those controls, so this runs only for clicks on empty canvas.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!m_IsEditable)
            {
                SelectedObjectType = enRestaurantFloorObjectType.None;
                return;
            }

            if ((e.Button == MouseButtons.Left) && (SelectedObjectType != enRestaurantFloorObjectType.None))
            {
                // The factory may return null; ActiveFloorObject then becomes null, and the
                // activation event still fires with null.
                IRestaurantFloorCanvasObject _Object = RestaurantFloorCanvasObjectFactory.CreateObject(this, SelectedObjectType, e.X, e.Y);
                if (_Object != null)
                {
                    if ((SelectedObjectType == enRestaurantFloorObjectType.RectangleTable)
                        || (SelectedObjectType == enRestaurantFloorObjectType.OvalHorizontalTable)
                        || (SelectedObjectType == enRestaurantFloorObjectType.OvalVerticalTable))
                    {
                        _Object.FloorObject.Text = GetTableName();
                    }

                    FloorObjectList.Add(_Object);
                }

                ActiveFloorObject = _Object;
                if (ActiveFloorObject != null) ActiveFloorObject.IsActive = true;
                if (OnFloorObjectActivated != null)
                {
                    OnFloorObjectActivated(ActiveFloorObject);
                }

                SelectedObjectType = enRestaurantFloorObjectType.None;

                // Non-line objects are cast to Button. Dictionary.Add throws if another object
                // already uses the same text, ignoring case; generated table names avoid such a
                // clash.
                if (_Object != null && _Object.FloorObject.ObjectType != enRestaurantFloorObjectType.Line)
                {
                    Button _Button = (Button)_Object;
                    _Button.Click += Table_Click;
                    _Button.Text = _Object.FloorObject.Text;
                    m_FloorObjectNamedCollection.Add(_Button.Text, _Object);
                    Controls.Add(_Button);
                }
            }

            if (OnFloorActivated != null)
            {
                OnFloorActivated(this);
            }

            // Any mouse down on the canvas hides the handles, even when a new object was just made
            // active.
            RightBand.Visible = false;
            BottomBand.Visible = false;
        }

        /// <summary>
        /// Arrow keys are reported as input keys, so the canvas receives them in its key events
        /// instead of losing them to focus navigation.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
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
        /// Activates a clicked table and places the handles: RightBand at (Left + Width - 1, Top +
        /// Height / 2) and BottomBand at (Left + Width / 2, Top + Height - 1). For an 85 x 125
        /// button at (100, 50), these are (184, 112) and (142, 174).
        /// </summary>
        private void Table_Click(object sender, EventArgs e)
        {
            IRestaurantFloorCanvasObject _Object = sender as IRestaurantFloorCanvasObject;
            if (_Object != null)
            {
                ActiveFloorObject = _Object;

                if (OnFloorObjectActivated != null)
                {
                    OnFloorObjectActivated(ActiveFloorObject);
                }

                Button _Button = _Object as Button;

                RightBand.Location = new Point(_Button.Left + _Button.Width - 1, _Button.Top + _Button.Height / 2);
                RightBand.Visible = true;
                BottomBand.Location = new Point(_Button.Left + _Button.Width / 2, _Button.Top + _Button.Height - 1);
                BottomBand.Visible = true;
            }
        }

        /// <summary>
        /// Does nothing when no object is active. Otherwise removes the active object from the list
        /// and, for non-line objects, removes the child control and the name entry found by the
        /// button's current text. It then clears the selection and hides the handles.
        /// </summary>
        public void DeleteActiveObject()
        {
            if (ActiveFloorObject != null)
            {
                FloorObjectList.Remove(ActiveFloorObject);
                if (ActiveFloorObject.FloorObject.ObjectType != enRestaurantFloorObjectType.Line)
                {
                    Button _Button = (Button) ActiveFloorObject;
                    Controls.Remove(_Button);
                    if (m_FloorObjectNamedCollection.ContainsKey(_Button.Text))
                    {
                        m_FloorObjectNamedCollection.Remove(_Button.Text);
                    }
                }

                ActiveFloorObject = null;

                RightBand.Visible = false;
                BottomBand.Visible = false;
            }
        }

        /// <summary>
        /// Adds every object of the stored floor through the factory without removing what is
        /// already on the canvas; a null floor is ignored. The indexer overwrites an existing name
        /// instead of throwing. The last non-line object becomes active, and a single activation
        /// event is raised after the loop.
        /// </summary>
        public void SetFloor(CRestaurantFloor _Floor)
        {
            if (_Floor == null)
            {
                return;
            }

            FloorName = _Floor.FloorName;
            IFloorObject _FloorObject = null;
            IRestaurantFloorCanvasObject _CanvasObject = null;
            int FloorObjectCount = _Floor.FloorObjectList.Count;
            for (int i = 0; i < FloorObjectCount; i++)
            {
                _FloorObject = _Floor.FloorObjectList[i];
                _CanvasObject = RestaurantFloorCanvasObjectFactory.CreateObject(this, _FloorObject.ObjectType, _FloorObject);
                if (_CanvasObject != null)
                {
                    // The stored size is applied again after the factory has created the control.
                    _CanvasObject.SetSize(_FloorObject.Size.Width, _FloorObject.Size.Height);

                    FloorObjectList.Add(_CanvasObject);

                    if (_CanvasObject.FloorObject.ObjectType != enRestaurantFloorObjectType.Line)
                    {
                        Button _Button = (Button) _CanvasObject;
                        _Button.Text = _CanvasObject.FloorObject.Text;
                        _Button.Click += Table_Click;
                        Controls.Add(_Button);
                        ActiveFloorObject = _CanvasObject;
                        m_FloorObjectNamedCollection[_Button.Text] = _CanvasObject;
                    }
                }
            }

            if (ActiveFloorObject != null)
            {
                if (OnFloorObjectActivated != null)
                {
                    OnFloorObjectActivated(ActiveFloorObject);
                }                
            }
        }

        /// <summary>
        /// Builds a new floor holding the floor name and the model of each canvas object in list
        /// order, lines included.
        /// </summary>
        public CRestaurantFloor GetFloor()
        {
            CRestaurantFloor _Floor = new CRestaurantFloor();

            _Floor.FloorName = FloorName;

            int FloorObjectCount = FloorObjectList.Count;
            for (int i = 0; i < FloorObjectCount; i++)
            {
                _Floor.FloorObjectList.Add(FloorObjectList[i].FloorObject);
            }  

            return _Floor;
        }

        /// <summary>
        /// Returns the first of T1 to T9999 not already used as a name, ignoring case, so gaps are
        /// reused: with T1 and T3 present it returns T2. If all are taken, the loop runs out and
        /// T9999 is returned.
        /// </summary>
        private string GetTableName()
        {
            string ResultValue = "";
            for (int i = 1; i < 10000; i++)
            {
                ResultValue = $"T{i}";
                if (!m_FloorObjectNamedCollection.ContainsKey(ResultValue))
                {
                    break;
                }
            }

            return ResultValue;
        }
    }
}
