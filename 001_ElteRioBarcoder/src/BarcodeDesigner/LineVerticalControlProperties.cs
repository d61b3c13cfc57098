/*
 * Binds a vertical line on the label canvas to a properties panel, so editing width, height, line
 * width, colour or dash style updates that line. SetCanvasObject must be called first: it stores
 * the line, fills the style list and copies the line's values into the editors. Each editor
 * handler then compares its value with the line and, only if they differ, raises the before event,
 * changes the line and raises the after event. Until a vertical line is set, every handler returns
 * at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ElteRio.Barcoder.BarcodeDesigner
{
    public partial class LineVerticalControlProperties : UserControl
    {
        /// <summary>
        /// Raised after a change has been applied to the line; the line itself is passed.
        /// </summary>
        public event PropertyValueChanged OnPropertyValueChanged;
        /// <summary>
        /// Raised just before a change is applied, while the line still holds its old value.
        /// </summary>
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;

        #region Private Members

        /// <summary>
        /// Null until SetCanvasObject gets a vertical line; the handlers check it first.
        /// </summary>
        private LineVerticalControl m_LineVerticalControl;

        #endregion

        #region Public Members

        public LineVerticalControl LineVerticalControl
        {
            get 
            {
                return m_LineVerticalControl;
            }
        }
        #endregion
        #region Constructor

        public LineVerticalControlProperties()
        {
            InitializeComponent();
       }
        #endregion

        #region Events

        private void LineVerticalControlProperties_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// The `as` cast leaves the field null for any other canvas object, which turns every
        /// handler into a no-op. The list is cleared before refilling so repeated calls do not add
        /// the five style names again.
        /// </summary>
        public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
        {
            m_LineVerticalControl = _LabelCanvasObject as LineVerticalControl;
            cboLineStyle.Items.Clear();
            cboLineStyle.Items.Add(System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            cboLineStyle.Items.Add(System.Drawing.Drawing2D.DashStyle.Dash.ToString());
            cboLineStyle.Items.Add(System.Drawing.Drawing2D.DashStyle.Dot.ToString());
            cboLineStyle.Items.Add(System.Drawing.Drawing2D.DashStyle.DashDot.ToString());
            cboLineStyle.Items.Add(System.Drawing.Drawing2D.DashStyle.DashDotDot.ToString());

            // Runs after the list is filled, because it selects the style by matching its name in
            // that list.
            ApplyProperties();
        }

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            // When ApplyProperties writes a value the line already has, this check keeps that echo
            // from raising events.
            if (m_LineVerticalControl.Size.Width != (int)nudWidth.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineVerticalControl.SetSize((int)nudWidth.Value, m_LineVerticalControl.Size.Height);
                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            if (m_LineVerticalControl.Size.Height != (int)nudHeight.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineVerticalControl.SetSize(m_LineVerticalControl.Size.Width, (int)nudHeight.Value);
                FirePropertyChangedEvent();
            }
        }

        private void nudLineWithValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            if (m_LineVerticalControl.LineV.LineWidth != (float)nudLineWidthValue.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineVerticalControl.LineV.LineWidth = (float)nudLineWidthValue.Value;
                // The control is kept two pixels wider than the stroke, so a line width of 3 gives
                // a control width of 5.
                m_LineVerticalControl.SetSize((int)nudLineWidthValue.Value + 2, m_LineVerticalControl.Size.Height );
                FirePropertyChangedEvent();
            }
        }

        private void lblLineColorValue_MouseHover(object sender, EventArgs e)
        {
            lblLineColorValue.Cursor = Cursors.Hand;
        }

        private void lblLineColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            // The dialog opens on the current colour; Cancel, or picking the same colour, changes
            // nothing and raises no event.
            using (ColorDialog myDialog = new ColorDialog())
            {
                myDialog.Color = m_LineVerticalControl.LineV.LineColor;
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    if (m_LineVerticalControl.LineV.LineColor != myDialog.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        lblLineColorValue.BackColor = myDialog.Color;
                        m_LineVerticalControl.LineV.LineColor = myDialog.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void cboLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            // SelectedItem is null when ApplyProperties finds no matching name and sets the index
            // to -1.
            if (cboLineStyle.SelectedItem == null)
            {
                return;
            }

            // The item text is turned back into a DashStyle by name, which works because the list
            // holds only DashStyle names.
            System.Drawing.Drawing2D.DashStyle _dashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), cboLineStyle.SelectedItem.ToString()); if (m_LineVerticalControl.LineV.LineStyle != _dashStyle)
            {
                FireBeforePropertyChangedEvent();
                m_LineVerticalControl.LineV.LineStyle = _dashStyle;
                FirePropertyChangedEvent();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Both Fire methods do nothing when no one has subscribed.
        /// </summary>
        private void FireBeforePropertyChangedEvent()
        {
            if (OnBeforePropertyValueChanged != null)
                OnBeforePropertyValueChanged.Invoke(m_LineVerticalControl);
        }

        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
                OnPropertyValueChanged.Invoke(m_LineVerticalControl);
        }

        private void ApplyProperties()
        {
            if (m_LineVerticalControl == null)
            {
                return;
            }

            LineVerticalObject _LineV = m_LineVerticalControl.LineV;

            // NumericUpDown throws if a value lies outside its Minimum and Maximum, so the line's
            // sizes must fit those limits.
            nudWidth.Value = _LineV.Size.Width;
            nudHeight.Value = _LineV.Size.Height;

            nudLineWidthValue.Value = (decimal)_LineV.LineWidth;
            lblLineColorValue.BackColor = _LineV.LineColor;
            // FindStringExact returns -1 for a style not among the five listed, which leaves no
            // item selected.
            cboLineStyle.SelectedIndex = cboLineStyle.FindStringExact(_LineV.LineStyle.ToString());
        }
        #endregion
    }
}
