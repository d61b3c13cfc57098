/*
 * Provides a docked panel that edits an OvalControl's size, background colour, border width,
 * border colour and dash style. SetCanvasObject binds the object, fills the dash-style list and
 * then copies the object's current values into the editors through ApplyProperties. Each editor
 * handler returns early when no oval is bound or the value has not changed. Otherwise it raises
 * OnBeforePropertyValueChanged, writes the value and raises OnPropertyValueChanged, passing the
 * OvalControl each time. Until SetCanvasObject has bound an OvalControl, edits reach no object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Drawing.Imaging;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// Keeps the panel out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class OvalControlProperties : UserControl
    {
        /// <summary>
        /// This is null until SetCanvasObject binds an OvalControl, and every handler does nothing
        /// while it is null.
        /// </summary>
        private OvalControl m_OvalControl = null;
        //--------------------------------------------------------------------------------
        // Event to be raised when the control is selected
        // Emmits the underlyin OvalControl
        //--------------------------------------------------------------------------------
        public event PropertyValueChanged OnPropertyValueChanged;
        /// <summary>
        /// Raised with the bound OvalControl just before a handler writes a new value, so
        /// subscribers see the object still in its prior state; OnPropertyValueChanged follows
        /// right after the write.
        /// </summary>
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;


        //================================================================================
        // Properties
        //================================================================================
        public OvalControl OvalControl
        {
            get { return m_OvalControl; }
        }


        //--------------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------------
        public OvalControlProperties()
        {
            InitializeComponent();
        }


        #region Control Event Handlers

        private void OvalControlProperties_Load(object sender, EventArgs e)
        {
            if (m_OvalControl == null)
                return;
        }


        //--------------------------------------------------------------------------------
        // Set the underlying Oval Object
        //--------------------------------------------------------------------------------
        public void SetCanvasObject(ILabelCanvasObject _CanvasObject)
        {
            // The as cast yields null for anything that is not an OvalControl, which makes
            // ApplyProperties and every handler return without effect.
            m_OvalControl = _CanvasObject as OvalControl;
            // Clearing first stops repeated calls from piling up duplicate entries. The items are
            // enum names so that the selection handler can turn the text back into a DashStyle
            // with Enum.Parse.
            cboBorderStyle.Items.Clear();
            cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());
            // Filling the editors raises their change events, but each handler finds the editor
            // equal to the object's value and returns, so binding fires no property events.
            ApplyProperties();
        }

        
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_OvalControl == null)
                return;
            // This stops the echo from ApplyProperties and stops identical values from raising
            // events; for example, a width of 150 with nudWidth at 150 returns here.
            if (m_OvalControl.Size.Width == (int)nudWidth.Value)
                return;
            FireBeforePropertyChangedEvent();
            // The current height is passed back unchanged, so only the width changes.
            m_OvalControl.SetSize((int)nudWidth.Value, m_OvalControl.Size.Height);
            FirePropertyChangedEvent();
        }


        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_OvalControl == null)
                return;
            if (m_OvalControl.Size.Height == (int)nudHeight.Value)
                return;
            FireBeforePropertyChangedEvent();
            m_OvalControl.SetSize(m_OvalControl.Size.Width, (int)nudHeight.Value);
            FirePropertyChangedEvent();
        }


        private void lblBackColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBackColorValue.Cursor = Cursors.Hand;
        }


        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_OvalControl == null)
                return;
            using (ColorDialog _ColorDialog = new ColorDialog())
            {
                _ColorDialog.Color = m_OvalControl.Oval.BackColor;
                // Events fire only when the user confirms with OK and picks a colour that differs
                // from the current one; Cancel or the same colour changes nothing.
                if ((_ColorDialog.ShowDialog() == DialogResult.OK) && (m_OvalControl.Oval.BackColor != _ColorDialog.Color))
                {
                    FireBeforePropertyChangedEvent();
                    // The swatch label is updated together with the oval, so the panel shows the
                    // new colour without another ApplyProperties call.
                    lblBackColorValue.BackColor = _ColorDialog.Color;
                    m_OvalControl.Oval.BackColor = _ColorDialog.Color;
                    FirePropertyChangedEvent();
                }
            }
        }


        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_OvalControl == null)
                return;
            if (m_OvalControl.Oval.BorderWidth == (float)nudBorderSizeValue.Value)
                return;
            FireBeforePropertyChangedEvent();
            m_OvalControl.Oval.BorderWidth = (float)nudBorderSizeValue.Value;
            FirePropertyChangedEvent();
        }


        private void lblBorderColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBorderColorValue.Cursor = Cursors.Hand;
        }


        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_OvalControl == null)
                return;
            using (ColorDialog _ColorDialog = new ColorDialog())
            {
                _ColorDialog.Color = m_OvalControl.Oval.BorderColor;
                if ((_ColorDialog.ShowDialog() == DialogResult.OK) && (m_OvalControl.Oval.BorderColor != _ColorDialog.Color))
                {
                    FireBeforePropertyChangedEvent();
                    lblBorderColorValue.BackColor = _ColorDialog.Color;
                    m_OvalControl.Oval.BorderColor = _ColorDialog.Color;
                    FirePropertyChangedEvent();
                }
            }
        }


        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_OvalControl == null)
                return;
            // SelectedItem is null after ApplyProperties sets SelectedIndex to -1, which happens
            // when the oval's style is none of the five listed names.
            if (cboBorderStyle.SelectedItem == null)
                return;
            // Turns the listed name back into its DashStyle; for example, "DashDot" becomes
            // DashStyle.DashDot.
            DashStyle _DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());
            if (m_OvalControl.Oval.BorderStyle == _DashStyle)
                return;
            FireBeforePropertyChangedEvent();
            m_OvalControl.Oval.BorderStyle = _DashStyle;
            FirePropertyChangedEvent();
        }


        #endregion


        #region Other Methods

        private void FireBeforePropertyChangedEvent()
        {
            // Raising is skipped when no handler is subscribed.
            if (OnBeforePropertyValueChanged != null)
                OnBeforePropertyValueChanged(m_OvalControl);
        }


        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
                OnPropertyValueChanged(m_OvalControl);
        }


        private void ApplyProperties()
        {
            if (m_OvalControl == null)
                return;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range, so
            // width and height must lie between 0 and the 1200 maximum set in InitializeComponent.
            nudWidth.Value = m_OvalControl.Size.Width;
            nudHeight.Value = m_OvalControl.Size.Height;
            lblBackColorValue.BackColor = m_OvalControl.Oval.BackColor;
            // The border width must likewise fit the border-size editor's range, which is the
            // default 0 to 100 because no range is set for it.
            nudBorderSizeValue.Value = (decimal)m_OvalControl.Oval.BorderWidth;
            lblBorderColorValue.BackColor = m_OvalControl.Oval.BorderColor;
            // FindStringExact returns -1 when no item matches, which clears the selection instead
            // of showing a wrong style.
            cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(m_OvalControl.Oval.BorderStyle.ToString());
        }


        #endregion


        #region Designer

        private IContainer components = null;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblWidth;
        private Label lblWidth;
        private NumericUpDown nudWidth;
        private Label lblWidthUnit;
        private TableLayoutPanel tblHeight;
        private Label lblHeight;
        private NumericUpDown nudHeight;
        private Label lblHeightUnit;
        private TableLayoutPanel tblBackColor;
        private Label lblBackColor;
        private Label lblBackColorValue;
        private TableLayoutPanel tblBorderSize;
        private Label lblBorderSize;
        private NumericUpDown nudBorderSizeValue;
        private TableLayoutPanel tblBorderColor;
        private Label lblBorderColor;
        private Label lblBorderColorValue;
        private TableLayoutPanel tblBorderStyle;
        private Label lblBorderStyle;
        private ComboBox cboBorderStyle;
        private ToolStrip tbProperties;
        private ToolStripLabel lblHeadingProperties;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds a single-column table of nine rows. The heading strip comes first, then width,
        /// height, background colour, border size, border colour and border style, each in a fixed
        /// 26-pixel row. One more fixed row stays empty and the last row takes the remaining
        /// height. Each editor's change handler is attached after its default Value is set. The
        /// defaults (width 150, height 20, border size 1) are replaced by ApplyProperties once an
        /// oval is bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new TableLayoutPanel();
            this.tbProperties = new ToolStrip();
            this.lblHeadingProperties = new ToolStripLabel();
            this.tblBorderStyle = new TableLayoutPanel();
            this.lblBorderStyle = new Label();
            this.cboBorderStyle = new ComboBox();
            this.tblBorderColor = new TableLayoutPanel();
            this.lblBorderColor = new Label();
            this.lblBorderColorValue = new Label();
            this.tblBorderSize = new TableLayoutPanel();
            this.lblBorderSize = new Label();
            this.nudBorderSizeValue = new NumericUpDown();
            this.tblHeight = new TableLayoutPanel();
            this.lblHeight = new Label();
            this.nudHeight = new NumericUpDown();
            this.lblHeightUnit = new Label();
            this.tblWidth = new TableLayoutPanel();
            this.lblWidth = new Label();
            this.nudWidth = new NumericUpDown();
            this.lblWidthUnit = new Label();
            this.tblBackColor = new TableLayoutPanel();
            this.lblBackColor = new Label();
            this.lblBackColorValue = new Label();
            this.tblMain.SuspendLayout();
            this.tbProperties.SuspendLayout();
            this.tblBorderStyle.SuspendLayout();
            this.tblBorderColor.SuspendLayout();
            this.tblBorderSize.SuspendLayout();
            ((ISupportInitialize)(this.nudBorderSizeValue)).BeginInit();
            this.tblHeight.SuspendLayout();
            ((ISupportInitialize)(this.nudHeight)).BeginInit();
            this.tblWidth.SuspendLayout();
            ((ISupportInitialize)(this.nudWidth)).BeginInit();
            this.tblBackColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbProperties, 0, 0);
            this.tblMain.Controls.Add(this.tblBorderStyle, 0, 6);
            this.tblMain.Controls.Add(this.tblBorderColor, 0, 5);
            this.tblMain.Controls.Add(this.tblBorderSize, 0, 4);
            this.tblMain.Controls.Add(this.tblHeight, 0, 2);
            this.tblMain.Controls.Add(this.tblWidth, 0, 1);
            this.tblMain.Controls.Add(this.tblBackColor, 0, 3);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 9;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.Size = new Size(243, 327);
            this.tblMain.TabIndex = 0;
            // 
            // tbProperties
            // 
            this.tbProperties.AutoSize = false;
            this.tbProperties.Dock = DockStyle.Fill;
            this.tbProperties.GripStyle = ToolStripGripStyle.Hidden;
            this.tbProperties.Items.AddRange(new ToolStripItem[] { this.lblHeadingProperties });
            this.tbProperties.Location = new Point(0, 0);
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.Size = new Size(243, 26);
            this.tbProperties.TabIndex = 8;
            this.tbProperties.Text = "toolStrip1";
            // 
            // lblHeadingProperties
            // 
            this.lblHeadingProperties.Name = "lblHeadingProperties";
            this.lblHeadingProperties.Size = new Size(87, 23);
            this.lblHeadingProperties.Text = "Oval Properties";
            // 
            // tblBorderStyle
            // 
            this.tblBorderStyle.ColumnCount = 3;
            this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBorderStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tblBorderStyle.Controls.Add(this.lblBorderStyle, 0, 0);
            this.tblBorderStyle.Controls.Add(this.cboBorderStyle, 1, 0);
            this.tblBorderStyle.Dock = DockStyle.Fill;
            this.tblBorderStyle.Location = new Point(0, 156);
            this.tblBorderStyle.Margin = new Padding(0);
            this.tblBorderStyle.Name = "tblBorderStyle";
            this.tblBorderStyle.RowCount = 1;
            this.tblBorderStyle.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBorderStyle.Size = new Size(243, 26);
            this.tblBorderStyle.TabIndex = 7;
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Dock = DockStyle.Fill;
            this.lblBorderStyle.Location = new Point(3, 3);
            this.lblBorderStyle.Margin = new Padding(3);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new Size(79, 20);
            this.lblBorderStyle.TabIndex = 2;
            this.lblBorderStyle.Text = "Border Style : ";
            this.lblBorderStyle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.Dock = DockStyle.Fill;
            this.cboBorderStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBorderStyle.FormattingEnabled = true;
            this.cboBorderStyle.Location = new Point(88, 3);
            this.cboBorderStyle.Name = "cboBorderStyle";
            this.cboBorderStyle.Size = new Size(147, 21);
            this.cboBorderStyle.TabIndex = 3;
            this.cboBorderStyle.SelectedIndexChanged += new EventHandler(this.cboBorderStyle_SelectedIndexChanged);
            // 
            // tblBorderColor
            // 
            this.tblBorderColor.ColumnCount = 3;
            this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tblBorderColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBorderColor.Controls.Add(this.lblBorderColor, 0, 0);
            this.tblBorderColor.Controls.Add(this.lblBorderColorValue, 1, 0);
            this.tblBorderColor.Dock = DockStyle.Fill;
            this.tblBorderColor.Location = new Point(0, 130);
            this.tblBorderColor.Margin = new Padding(0);
            this.tblBorderColor.Name = "tblBorderColor";
            this.tblBorderColor.RowCount = 1;
            this.tblBorderColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBorderColor.Size = new Size(243, 26);
            this.tblBorderColor.TabIndex = 6;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.AutoSize = true;
            this.lblBorderColor.Dock = DockStyle.Fill;
            this.lblBorderColor.Location = new Point(3, 3);
            this.lblBorderColor.Margin = new Padding(3);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new Size(79, 20);
            this.lblBorderColor.TabIndex = 2;
            this.lblBorderColor.Text = "Border Color : ";
            this.lblBorderColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBorderColorValue
            // 
            this.lblBorderColorValue.BackColor = Color.White;
            this.lblBorderColorValue.Dock = DockStyle.Fill;
            this.lblBorderColorValue.Location = new Point(88, 3);
            this.lblBorderColorValue.Margin = new Padding(3);
            this.lblBorderColorValue.Name = "lblBorderColorValue";
            this.lblBorderColorValue.Size = new Size(59, 20);
            this.lblBorderColorValue.TabIndex = 3;
            this.lblBorderColorValue.MouseDown += new MouseEventHandler(this.lblBorderColorValue_MouseDown);
            this.lblBorderColorValue.MouseHover += new EventHandler(this.lblBorderColorValue_MouseHover);
            // 
            // tblBorderSize
            // 
            this.tblBorderSize.ColumnCount = 3;
            this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tblBorderSize.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBorderSize.Controls.Add(this.lblBorderSize, 0, 0);
            this.tblBorderSize.Controls.Add(this.nudBorderSizeValue, 1, 0);
            this.tblBorderSize.Dock = DockStyle.Fill;
            this.tblBorderSize.Location = new Point(0, 104);
            this.tblBorderSize.Margin = new Padding(0);
            this.tblBorderSize.Name = "tblBorderSize";
            this.tblBorderSize.RowCount = 1;
            this.tblBorderSize.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBorderSize.Size = new Size(243, 26);
            this.tblBorderSize.TabIndex = 5;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Dock = DockStyle.Fill;
            this.lblBorderSize.Location = new Point(3, 3);
            this.lblBorderSize.Margin = new Padding(3);
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.Size = new Size(79, 20);
            this.lblBorderSize.TabIndex = 1;
            this.lblBorderSize.Text = "Border Size : ";
            this.lblBorderSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudBorderSizeValue
            // 
            this.nudBorderSizeValue.Dock = DockStyle.Fill;
            this.nudBorderSizeValue.Location = new Point(88, 3);
            this.nudBorderSizeValue.Name = "nudBorderSizeValue";
            this.nudBorderSizeValue.Size = new Size(59, 20);
            this.nudBorderSizeValue.TabIndex = 2;
            this.nudBorderSizeValue.TextAlign = HorizontalAlignment.Right;
            this.nudBorderSizeValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBorderSizeValue.ValueChanged += new EventHandler(this.nudBorderSizeValue_ValueChanged);
            // 
            // tblHeight
            // 
            this.tblHeight.ColumnCount = 3;
            this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tblHeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblHeight.Controls.Add(this.lblHeight, 0, 0);
            this.tblHeight.Controls.Add(this.nudHeight, 1, 0);
            this.tblHeight.Controls.Add(this.lblHeightUnit, 2, 0);
            this.tblHeight.Dock = DockStyle.Fill;
            this.tblHeight.Location = new Point(0, 52);
            this.tblHeight.Margin = new Padding(0);
            this.tblHeight.Name = "tblHeight";
            this.tblHeight.RowCount = 1;
            this.tblHeight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblHeight.Size = new Size(243, 26);
            this.tblHeight.TabIndex = 1;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Dock = DockStyle.Fill;
            this.lblHeight.Location = new Point(3, 3);
            this.lblHeight.Margin = new Padding(3);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(79, 20);
            this.lblHeight.TabIndex = 1;
            this.lblHeight.Text = "Height : ";
            this.lblHeight.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudHeight
            // 
            this.nudHeight.Dock = DockStyle.Fill;
            this.nudHeight.Location = new Point(88, 3);
            this.nudHeight.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new Size(59, 20);
            this.nudHeight.TabIndex = 2;
            this.nudHeight.TextAlign = HorizontalAlignment.Right;
            this.nudHeight.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudHeight.ValueChanged += new EventHandler(this.nudHeight_ValueChanged);
            // 
            // lblHeightUnit
            // 
            this.lblHeightUnit.AutoSize = true;
            this.lblHeightUnit.Dock = DockStyle.Fill;
            this.lblHeightUnit.Location = new Point(153, 3);
            this.lblHeightUnit.Margin = new Padding(3);
            this.lblHeightUnit.Name = "lblHeightUnit";
            this.lblHeightUnit.Size = new Size(87, 20);
            this.lblHeightUnit.TabIndex = 3;
            this.lblHeightUnit.Text = "Pixels";
            this.lblHeightUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tblWidth
            // 
            this.tblWidth.ColumnCount = 3;
            this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tblWidth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblWidth.Controls.Add(this.lblWidth, 0, 0);
            this.tblWidth.Controls.Add(this.nudWidth, 1, 0);
            this.tblWidth.Controls.Add(this.lblWidthUnit, 2, 0);
            this.tblWidth.Dock = DockStyle.Fill;
            this.tblWidth.Location = new Point(0, 26);
            this.tblWidth.Margin = new Padding(0);
            this.tblWidth.Name = "tblWidth";
            this.tblWidth.RowCount = 1;
            this.tblWidth.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblWidth.Size = new Size(243, 26);
            this.tblWidth.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Dock = DockStyle.Fill;
            this.lblWidth.Location = new Point(3, 3);
            this.lblWidth.Margin = new Padding(3);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(79, 20);
            this.lblWidth.TabIndex = 1;
            this.lblWidth.Text = "Width : ";
            this.lblWidth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudWidth
            // 
            this.nudWidth.Dock = DockStyle.Fill;
            this.nudWidth.Location = new Point(88, 3);
            this.nudWidth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new Size(59, 20);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.TextAlign = HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] { 150, 0, 0, 0 });
            this.nudWidth.ValueChanged += new EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblWidthUnit
            // 
            this.lblWidthUnit.AutoSize = true;
            this.lblWidthUnit.Dock = DockStyle.Fill;
            this.lblWidthUnit.Location = new Point(153, 3);
            this.lblWidthUnit.Margin = new Padding(3);
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.lblWidthUnit.Size = new Size(87, 20);
            this.lblWidthUnit.TabIndex = 3;
            this.lblWidthUnit.Text = "Pixels";
            this.lblWidthUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tblBackColor
            // 
            this.tblBackColor.ColumnCount = 3;
            this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tblBackColor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBackColor.Controls.Add(this.lblBackColor, 0, 0);
            this.tblBackColor.Controls.Add(this.lblBackColorValue, 1, 0);
            this.tblBackColor.Dock = DockStyle.Fill;
            this.tblBackColor.Location = new Point(0, 78);
            this.tblBackColor.Margin = new Padding(0);
            this.tblBackColor.Name = "tblBackColor";
            this.tblBackColor.RowCount = 1;
            this.tblBackColor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBackColor.Size = new Size(243, 26);
            this.tblBackColor.TabIndex = 2;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Dock = DockStyle.Fill;
            this.lblBackColor.Location = new Point(3, 3);
            this.lblBackColor.Margin = new Padding(3);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new Size(79, 20);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Text = "Back Color : ";
            this.lblBackColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBackColorValue
            // 
            this.lblBackColorValue.BackColor = Color.White;
            this.lblBackColorValue.Dock = DockStyle.Fill;
            this.lblBackColorValue.Location = new Point(88, 3);
            this.lblBackColorValue.Margin = new Padding(3);
            this.lblBackColorValue.Name = "lblBackColorValue";
            this.lblBackColorValue.Size = new Size(59, 20);
            this.lblBackColorValue.TabIndex = 3;
            this.lblBackColorValue.MouseDown += new MouseEventHandler(this.lblBackColorValue_MouseDown);
            this.lblBackColorValue.MouseHover += new EventHandler(this.lblBackColorValue_MouseHover);
            // 
            // OvalControlProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "OvalControlProperties";
            this.Size = new Size(243, 327);
            this.Load += new EventHandler(this.OvalControlProperties_Load);
            this.tblMain.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbProperties.PerformLayout();
            this.tblBorderStyle.ResumeLayout(false);
            this.tblBorderStyle.PerformLayout();
            this.tblBorderColor.ResumeLayout(false);
            this.tblBorderColor.PerformLayout();
            this.tblBorderSize.ResumeLayout(false);
            this.tblBorderSize.PerformLayout();
            ((ISupportInitialize)(this.nudBorderSizeValue)).EndInit();
            this.tblHeight.ResumeLayout(false);
            this.tblHeight.PerformLayout();
            ((ISupportInitialize)(this.nudHeight)).EndInit();
            this.tblWidth.ResumeLayout(false);
            this.tblWidth.PerformLayout();
            ((ISupportInitialize)(this.nudWidth)).EndInit();
            this.tblBackColor.ResumeLayout(false);
            this.tblBackColor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
