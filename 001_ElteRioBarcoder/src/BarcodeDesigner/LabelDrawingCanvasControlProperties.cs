/*
 * Mirrors a label canvas's width, height, back color, border width, border style and border color
 * into edit controls and writes user edits back to the canvas. SetControl binds the canvas, fills
 * the border-style list and copies the canvas's current values into the controls through
 * ApplyProperties. Each change handler does nothing until a canvas is bound, then assigns its
 * edited value to the matching canvas property. The two color swatches open a ColorDialog seeded
 * with the canvas's current color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    [ToolboxItem(false)]
    public partial class LabelDrawingCanvasControlProperties : UserControl
    {
        /// <summary>
        /// Bound canvas. Null until SetControl runs, and every handler and ApplyProperties return
        /// early while it is null.
        /// </summary>
        private LabelDrawingCanvasControl m_LabelDrawingCanvasControl;
        public LabelDrawingCanvasControl CanvasControl => m_LabelDrawingCanvasControl;

        public LabelDrawingCanvasControlProperties()
        {
            InitializeComponent();
        }

        private void LabelDrawingCanvasControlProperties_Load(object sender, EventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;
        }

        public void SetControl(LabelDrawingCanvasControl _LabelDrawingCanvasControl)
        {
            m_LabelDrawingCanvasControl = _LabelDrawingCanvasControl;

            // Clearing first keeps repeated SetControl calls from listing each style twice.
            cboBorderStyle.Items.Clear();
            cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());

            // Runs after the field is assigned, so the ValueChanged and SelectedIndexChanged
            // handlers fired by these assignments write the same values back to the canvas.
            ApplyProperties();
        }

        private void nudLabelWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;
            m_LabelDrawingCanvasControl.LabelWidth = (float)nudLabelWidth.Value;
        }

        private void nudLabelHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;
            m_LabelDrawingCanvasControl.LabelHeight = (float)nudLabelHeight.Value;
        }

        /// <summary>
        /// Shared by both color swatches; the cursor is set on whichever label raised the event.
        /// </summary>
        private void lblColorValue_MouseHover(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl != null)
                lbl.Cursor = Cursors.Hand;
        }

        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;

            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = m_LabelDrawingCanvasControl.LabelBackColor;
                // The swatch and the canvas change only when the user confirms with OK; Cancel
                // leaves both as they were.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    lblBackColorValue.BackColor = dlg.Color;
                    m_LabelDrawingCanvasControl.LabelBackColor = dlg.Color;
                }
            }
        }

        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;

            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = m_LabelDrawingCanvasControl.LabelBorderColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    lblBorderColorValue.BackColor = dlg.Color;
                    m_LabelDrawingCanvasControl.LabelBorderColor = dlg.Color;
                }
            }
        }

        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;
            m_LabelDrawingCanvasControl.LabelBorderWidth = (float)nudBorderSizeValue.Value;
        }

        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_LabelDrawingCanvasControl == null)
                return;
            // SelectedItem is null when ApplyProperties set SelectedIndex to -1, so no parse is
            // attempted.
            if (cboBorderStyle.SelectedItem == null)
                return;

            // Items hold DashStyle names, so Enum.Parse turns "DashDot" back into
            // DashStyle.DashDot.
            m_LabelDrawingCanvasControl.LabelBorderStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());
        }

        private void ApplyProperties()
        {
            if (m_LabelDrawingCanvasControl == null)
                return;

            // NumericUpDown rejects values outside Minimum..Maximum, which the designer sets to
            // 0..16 for width and height.
            nudLabelWidth.Value = (decimal)m_LabelDrawingCanvasControl.LabelWidth;
            nudLabelHeight.Value = (decimal)m_LabelDrawingCanvasControl.LabelHeight;
            
            lblBackColorValue.BackColor = m_LabelDrawingCanvasControl.LabelBackColor;

            nudBorderSizeValue.Value = (decimal)m_LabelDrawingCanvasControl.LabelBorderWidth;
            // FindStringExact returns -1 for a style not in the list, such as Custom, which leaves
            // the box with no selection.
            cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(m_LabelDrawingCanvasControl.LabelBorderStyle.ToString());
            lblBorderColorValue.BackColor = m_LabelDrawingCanvasControl.LabelBorderColor;
        }
    }
}
