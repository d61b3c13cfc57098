/*
 * Edits a horizontal line canvas object through a panel of editors. SetCanvasObject fills the
 * line-style list and then copies the object's width, height, line thickness, color and dash style
 * into the editors. Each editor's change handler writes its new value back to the object. Every
 * write sits between the before event and the after event, and both events carry the edited
 * object. A write is skipped when no object is attached or the value has not changed. Order
 * matters: the style items must exist before ApplyProperties looks one up.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    public partial class LineHorizontalControlProperties : UserControl
    {
        /// <summary>
        /// The object being edited. It is null until SetCanvasObject runs, or when that call gets
        /// an object of another type; while it is null every handler returns early.
        /// </summary>
        private LineHorizontalControl m_LineHorizontalControl = null;

        public event PropertyValueChanged OnPropertyValueChanged;
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;

        public LineHorizontalControlProperties()
        {
            InitializeComponent();
        }

        #region Private Events Handler Methods
        private void LineHorizontalControlProperties_Load(object sender, System.EventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
        }
        #endregion
        
        #region Properties
        public LineHorizontalControl LineHorizontalControl
        {
            get
            {
                return m_LineHorizontalControl;
            }
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Sets specified canvas object as current element for which this properties control holds.
        /// </summary>
        public void SetCanvasObject(ILabelCanvasObject _LabelCanvasObject)
        {
            // The items are cleared first so repeated calls do not duplicate them. They are stored
            // as DashStyle names so the selection handler can parse them back into enum members.
            m_LineHorizontalControl = _LabelCanvasObject as LineHorizontalControl;
            cboLineStyle.Items.Clear();
            cboLineStyle.Items.Add(DashStyle.Solid.ToString());
            cboLineStyle.Items.Add(DashStyle.Dash.ToString());
            cboLineStyle.Items.Add(DashStyle.Dot.ToString());
            cboLineStyle.Items.Add(DashStyle.DashDot.ToString());
            cboLineStyle.Items.Add(DashStyle.DashDotDot.ToString());
            // Setting the editor values here raises their ValueChanged handlers. Each handler
            // finds the value equal to the object's own and fires no events.
            ApplyProperties();
        }
        #endregion

        #region Private Events Handler Methods
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
            // This equality guard is what keeps ApplyProperties from raising change events. The
            // cast truncates, which matches the displayed integer because the editor has no
            // decimal places.
            if (m_LineHorizontalControl.Size.Width != (int)nudWidth.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineHorizontalControl.SetSize((int)nudWidth.Value, m_LineHorizontalControl.Size.Height);
                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
            if (m_LineHorizontalControl.Size.Height != (int)nudHeight.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineHorizontalControl.SetSize(m_LineHorizontalControl.Size.Width, (int)nudHeight.Value);
                FirePropertyChangedEvent();
            }
        }

        private void nudLineHeightValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
            if (m_LineHorizontalControl.LineH.LineHeight != (float)nudLineHeightValue.Value)
            {
                FireBeforePropertyChangedEvent();
                m_LineHorizontalControl.LineH.LineHeight = (float)nudLineHeightValue.Value;
                // Changing the thickness also resizes the control to the thickness plus 2 pixels
                // and keeps LineH's width. For example, a thickness of 4 gives a control height of
                // 6.
                m_LineHorizontalControl.SetSize(m_LineHorizontalControl.LineH.Size.Width, ((int)nudLineHeightValue.Value) + 2);
                FirePropertyChangedEvent();
            }
        }

        private void lblLineColorValue_MouseHover(object sender, EventArgs e)
        {
            lblLineColorValue.Cursor = Cursors.Hand;
        }

        private void lblLineColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
            using (ColorDialog dlgCP = new ColorDialog())
            {
                // The dialog opens on the current color. Cancelling, or picking the same color,
                // leaves both the object and the swatch untouched.
                dlgCP.Color = m_LineHorizontalControl.LineH.LineColor;
                if (dlgCP.ShowDialog() == DialogResult.OK)
                {
                    if (m_LineHorizontalControl.LineH.LineColor != dlgCP.Color)
                    {
                        FireBeforePropertyChangedEvent();
                        lblLineColorValue.BackColor = dlgCP.Color;
                        m_LineHorizontalControl.LineH.LineColor = dlgCP.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void cboLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LineHorizontalControl == null)
                return;
            if (cboLineStyle.SelectedItem == null)
                return;
            // SelectedItem is one of the DashStyle names added in SetCanvasObject, so parsing it
            // returns that member.
            DashStyle eDashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboLineStyle.SelectedItem.ToString());
            if (m_LineHorizontalControl.LineH.LineStyle != eDashStyle)
            {
                FireBeforePropertyChangedEvent();
                m_LineHorizontalControl.LineH.LineStyle = eDashStyle;
                FirePropertyChangedEvent();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Listeners get the object while it still holds its old value. This is raised only after a
        /// handler has confirmed that the value actually differs.
        /// </summary>
        private void FireBeforePropertyChangedEvent()
        {
            if (OnBeforePropertyValueChanged != null)
                OnBeforePropertyValueChanged(m_LineHorizontalControl);
        }
        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
                OnPropertyValueChanged(m_LineHorizontalControl);
        }

        /// <summary>
        /// Applies the properties of the horizontal line control to the editors.
        /// </summary>
        private void ApplyProperties()
        {
            if (m_LineHorizontalControl == null)
                return;

            this.nudWidth.Value = m_LineHorizontalControl.Size.Width;
            this.nudHeight.Value = m_LineHorizontalControl.Size.Height;
            
            this.nudLineHeightValue.Value = (decimal)m_LineHorizontalControl.LineH.LineHeight;
            this.lblLineColorValue.BackColor = m_LineHorizontalControl.LineH.LineColor;

            // FindStringExact returns -1 for a style outside the five listed, which leaves nothing
            // selected. The selection handler then stops at its null SelectedItem check.
            cboLineStyle.SelectedIndex = cboLineStyle.FindStringExact(m_LineHorizontalControl.LineH.LineStyle.ToString());
        }
        #endregion

    }
}
