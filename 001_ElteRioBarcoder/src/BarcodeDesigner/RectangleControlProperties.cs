/*
 * Builds a property panel that edits a bound RectangleControl's width, height, back colour, border
 * width, border colour and border dash style. SetCanvasObject binds the target, fills the
 * dash-style list and then copies the target's current values into the editors through
 * ApplyProperties. Each editor's change handler first compares the new value with the target. Only
 * when they differ does it raise OnBeforePropertyValueChanged, write the value and then raise
 * OnPropertyValueChanged, passing the bound control to both. Until a target is bound, every
 * handler returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    [System.ComponentModel.ToolboxItem(false)]
    public class RectangleControlProperties : UserControl
    {
        #region Member Variables

        /// <summary>
        /// The edited target, which stays null until SetCanvasObject is called; every handler and
        /// ApplyProperties check it first.
        /// </summary>
        private RectangleControl m_RectangleControl;

        #endregion


        #region Properties

        public RectangleControl RectangleControl
        {
            get { return m_RectangleControl; }
        }

        #endregion


        #region Events

        /// <summary>
        /// Raised right after the target has been changed; the before event is always raised first,
        /// around the same single write.
        /// </summary>
        public event PropertyValueChanged OnPropertyValueChanged;
        public event BeforePropertyValueChanged OnBeforePropertyValueChanged;
        
        #endregion


        #region Constructor

        public RectangleControlProperties()
        {
            InitializeComponent();
        }

        private void RectangleControlProperties_Load(object sender, EventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
        }

        /// <summary>
        /// Binds the target and fills the list with DashStyle names, so a selected item can be
        /// parsed back with Enum.Parse. Clearing the list first keeps a repeated call from adding
        /// duplicate entries. DashStyle.Custom is not offered, so a target using it shows no
        /// selection.
        /// </summary>
        public void SetCanvasObject(RectangleControl _RectangleControl)
        {
            m_RectangleControl = _RectangleControl;
            cboBorderStyle.Items.Clear();
            cboBorderStyle.Items.Add(DashStyle.Solid.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dash.ToString());
            cboBorderStyle.Items.Add(DashStyle.Dot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDot.ToString());
            cboBorderStyle.Items.Add(DashStyle.DashDotDot.ToString());

            // This runs after the list is filled because the border style is looked up by its
            // exact name among those items.
            ApplyProperties();

        }

        #endregion


        #region Events
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            // The equality check stops an event pair when nothing changed. For example,
            // ApplyProperties loading 150 into nudWidth for a target that is already 150 wide
            // fires this handler but writes nothing.
            if (m_RectangleControl.Size.Width != (int)(nudWidth.Value))
            {
                FireBeforePropertyChangedEvent();
                // Only the width changes; the current height is passed back unchanged.
                m_RectangleControl.SetSize((int)(nudWidth.Value), m_RectangleControl.Size.Height);
                FirePropertyChangedEvent();
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            if (m_RectangleControl.Size.Height != (int)(nudHeight.Value))
            {
                FireBeforePropertyChangedEvent();
                m_RectangleControl.SetSize(m_RectangleControl.Size.Width, (int)(nudHeight.Value));
                FirePropertyChangedEvent();
            }
        }

        /// <summary>
        /// The hand cursor marks the colour swatch as clickable.
        /// </summary>
        private void lblBackColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBackColorValue.Cursor = Cursors.Hand;
        }

        private void lblBackColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            // The dialog opens on the current back colour; Cancel or choosing the same colour
            // leaves the swatch, the target and the events untouched.
            using (ColorDialog oColorDlg = new ColorDialog())
            {
                oColorDlg.Color = m_RectangleControl.Rectangle.BackColor;
                if (oColorDlg.ShowDialog() == DialogResult.OK)
                {
                    //To Change Background Color
                    if (m_RectangleControl.Rectangle.BackColor != oColorDlg.Color)
                    {
                        // The swatch is recoloured before the before event is raised, so
                        // subscribers already see the new colour in the panel.
                        lblBackColorValue.BackColor = oColorDlg.Color;
                        FireBeforePropertyChangedEvent();
                        m_RectangleControl.Rectangle.BackColor = oColorDlg.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void nudBorderSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            // The editor's decimal is converted to float for both the comparison and the stored
            // border width.
            if (m_RectangleControl.Rectangle.BorderWidth != (float)(nudBorderSizeValue.Value))
            {
                FireBeforePropertyChangedEvent();
                m_RectangleControl.Rectangle.BorderWidth = (float)(nudBorderSizeValue.Value);
                FirePropertyChangedEvent();
            }

        }

        private void lblBorderColorValue_MouseHover(object sender, EventArgs e)
        {
            lblBorderColorValue.Cursor = Cursors.Hand;
        }

        private void lblBorderColorValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            using (ColorDialog oColorDlg = new ColorDialog())
            {
                oColorDlg.Color = m_RectangleControl.Rectangle.BorderColor;
                if (oColorDlg.ShowDialog() == DialogResult.OK)
                {
                    //To Change Border Color
                    if (m_RectangleControl.Rectangle.BorderColor != oColorDlg.Color)
                    {
                        lblBorderColorValue.BackColor = oColorDlg.Color;
                        FireBeforePropertyChangedEvent();
                        m_RectangleControl.Rectangle.BorderColor = oColorDlg.Color;
                        FirePropertyChangedEvent();
                    }
                }
            }
        }

        private void cboBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            // SelectedItem is null when ApplyProperties found no matching name and cleared the
            // selection.
            if(cboBorderStyle.SelectedItem == null)
            {
                return;
            }
            // This round-trips the names that SetCanvasObject added, for example "DashDot" parses
            // back to DashStyle.DashDot.
            DashStyle dashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), cboBorderStyle.SelectedItem.ToString());
            if (m_RectangleControl.Rectangle.BorderStyle != dashStyle)
            {
                FireBeforePropertyChangedEvent();
                m_RectangleControl.Rectangle.BorderStyle = dashStyle;
                FirePropertyChangedEvent();
            }
        }

        /// <summary>
        /// Raises the before event only if it has subscribers; the target passed is the one
        /// currently bound.
        /// </summary>
        private void FireBeforePropertyChangedEvent()
        {
            if (OnBeforePropertyValueChanged != null)
            {
                OnBeforePropertyValueChanged(m_RectangleControl);
            }
        }
        private void FirePropertyChangedEvent()
        {
            if (OnPropertyValueChanged != null)
            {
                OnPropertyValueChanged(m_RectangleControl);
            }
        }

        #endregion

        /// <summary>
        /// Copies the target's values into the editors. Setting each editor fires its change
        /// handler, but the target already holds that value, so no property events are raised while
        /// loading.
        /// </summary>
        private void ApplyProperties()
        {
            if (m_RectangleControl == null)
            {
                return;
            }
            nudWidth.Value = m_RectangleControl.Size.Width;
            nudHeight.Value = m_RectangleControl.Size.Height;
            // Setting a NumericUpDown Value outside its Minimum–Maximum range throws, so the
            // target's values must fit: 0–1200 for width and height, and the default 0–100 for
            // border width.
            nudBorderSizeValue.Value = (decimal)(m_RectangleControl.Rectangle.BorderWidth);
            lblBorderColorValue.BackColor = m_RectangleControl.Rectangle.BorderColor;
            // FindStringExact returns -1 when no item matches, which sets SelectedIndex to -1 and
            // clears the selection.
            cboBorderStyle.SelectedIndex = cboBorderStyle.FindStringExact(m_RectangleControl.Rectangle.BorderStyle.ToString());
            lblBackColorValue.BackColor = m_RectangleControl.Rectangle.BackColor;
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-column table of 26-pixel rows: heading, width, height, back colour,
        /// border size, border colour and border style, with a filler row last. It also wires the
        /// change handlers. The default values 150, 20 and 1 are set before their handlers are
        /// attached, and they stay visible until ApplyProperties overwrites them.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tbProperties = new System.Windows.Forms.ToolStrip();
            this.lblHeadingProperties = new System.Windows.Forms.ToolStripLabel();
            this.tblBorderStyle = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.cboBorderStyle = new System.Windows.Forms.ComboBox();
            this.tblBorderColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.lblBorderColorValue = new System.Windows.Forms.Label();
            this.tblBorderSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblBorderSize = new System.Windows.Forms.Label();
            this.nudBorderSizeValue = new System.Windows.Forms.NumericUpDown();
            this.tblHeight = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeightUnit = new System.Windows.Forms.Label();
            this.tblWidth = new System.Windows.Forms.TableLayoutPanel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidthUnit = new System.Windows.Forms.Label();
            this.tblBackColor = new System.Windows.Forms.TableLayoutPanel();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblBackColorValue = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.tbProperties.SuspendLayout();
            this.tblBorderStyle.SuspendLayout();
            this.tblBorderColor.SuspendLayout();
            this.tblBorderSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).BeginInit();
            this.tblHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.tblWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.tblBackColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tbProperties, 0, 0);
            this.tblMain.Controls.Add(this.tblBorderStyle, 0, 6);
            this.tblMain.Controls.Add(this.tblBorderColor, 0, 5);
            this.tblMain.Controls.Add(this.tblBorderSize, 0, 4);
            this.tblMain.Controls.Add(this.tblHeight, 0, 2);
            this.tblMain.Controls.Add(this.tblWidth, 0, 1);
            this.tblMain.Controls.Add(this.tblBackColor, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 9;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(243, 327);
            this.tblMain.TabIndex = 0;
            // 
            // tbProperties
            // 
            this.tbProperties.AutoSize = false;
            this.tbProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblHeadingProperties});
            this.tbProperties.Location = new System.Drawing.Point(0, 0);
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.Size = new System.Drawing.Size(243, 26);
            this.tbProperties.TabIndex = 8;
            this.tbProperties.Text = "toolStrip1";
            // 
            // lblHeadingProperties
            // 
            this.lblHeadingProperties.Name = "lblHeadingProperties";
            this.lblHeadingProperties.Size = new System.Drawing.Size(115, 23);
            this.lblHeadingProperties.Text = "Rectangle Properties";
            // 
            // tblBorderStyle
            // 
            this.tblBorderStyle.ColumnCount = 3;
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tblBorderStyle.Controls.Add(this.lblBorderStyle, 0, 0);
            this.tblBorderStyle.Controls.Add(this.cboBorderStyle, 1, 0);
            this.tblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderStyle.Location = new System.Drawing.Point(0, 156);
            this.tblBorderStyle.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderStyle.Name = "tblBorderStyle";
            this.tblBorderStyle.RowCount = 1;
            this.tblBorderStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderStyle.Size = new System.Drawing.Size(243, 26);
            this.tblBorderStyle.TabIndex = 7;
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderStyle.Location = new System.Drawing.Point(3, 3);
            this.lblBorderStyle.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(79, 20);
            this.lblBorderStyle.TabIndex = 2;
            this.lblBorderStyle.Text = "Border Style : ";
            this.lblBorderStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBorderStyle.FormattingEnabled = true;
            this.cboBorderStyle.Location = new System.Drawing.Point(88, 3);
            this.cboBorderStyle.Name = "cboBorderStyle";
            this.cboBorderStyle.Size = new System.Drawing.Size(147, 21);
            this.cboBorderStyle.TabIndex = 3;
            this.cboBorderStyle.SelectedIndexChanged += new System.EventHandler(this.cboBorderStyle_SelectedIndexChanged);
            // 
            // tblBorderColor
            // 
            this.tblBorderColor.ColumnCount = 3;
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Controls.Add(this.lblBorderColor, 0, 0);
            this.tblBorderColor.Controls.Add(this.lblBorderColorValue, 1, 0);
            this.tblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderColor.Location = new System.Drawing.Point(0, 130);
            this.tblBorderColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderColor.Name = "tblBorderColor";
            this.tblBorderColor.RowCount = 1;
            this.tblBorderColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderColor.Size = new System.Drawing.Size(243, 26);
            this.tblBorderColor.TabIndex = 6;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.AutoSize = true;
            this.lblBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColor.Location = new System.Drawing.Point(3, 3);
            this.lblBorderColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(79, 20);
            this.lblBorderColor.TabIndex = 2;
            this.lblBorderColor.Text = "Border Color : ";
            this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBorderColorValue
            // 
            this.lblBorderColorValue.BackColor = System.Drawing.Color.White;
            this.lblBorderColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBorderColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderColorValue.Name = "lblBorderColorValue";
            this.lblBorderColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBorderColorValue.TabIndex = 3;
            this.lblBorderColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBorderColorValue_MouseDown);
            this.lblBorderColorValue.MouseHover += new System.EventHandler(this.lblBorderColorValue_MouseHover);
            // 
            // tblBorderSize
            // 
            this.tblBorderSize.ColumnCount = 3;
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBorderSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Controls.Add(this.lblBorderSize, 0, 0);
            this.tblBorderSize.Controls.Add(this.nudBorderSizeValue, 1, 0);
            this.tblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBorderSize.Location = new System.Drawing.Point(0, 104);
            this.tblBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.tblBorderSize.Name = "tblBorderSize";
            this.tblBorderSize.RowCount = 1;
            this.tblBorderSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorderSize.Size = new System.Drawing.Size(243, 26);
            this.tblBorderSize.TabIndex = 5;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderSize.Location = new System.Drawing.Point(3, 3);
            this.lblBorderSize.Margin = new System.Windows.Forms.Padding(3);
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.Size = new System.Drawing.Size(79, 20);
            this.lblBorderSize.TabIndex = 1;
            this.lblBorderSize.Text = "Border Size : ";
            this.lblBorderSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudBorderSizeValue
            // 
            this.nudBorderSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBorderSizeValue.Location = new System.Drawing.Point(88, 3);
            this.nudBorderSizeValue.Name = "nudBorderSizeValue";
            this.nudBorderSizeValue.Size = new System.Drawing.Size(59, 20);
            this.nudBorderSizeValue.TabIndex = 2;
            this.nudBorderSizeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBorderSizeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBorderSizeValue.ValueChanged += new System.EventHandler(this.nudBorderSizeValue_ValueChanged);
            // 
            // tblHeight
            // 
            this.tblHeight.ColumnCount = 3;
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Controls.Add(this.lblHeight, 0, 0);
            this.tblHeight.Controls.Add(this.nudHeight, 1, 0);
            this.tblHeight.Controls.Add(this.lblHeightUnit, 2, 0);
            this.tblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeight.Location = new System.Drawing.Point(0, 52);
            this.tblHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeight.Name = "tblHeight";
            this.tblHeight.RowCount = 1;
            this.tblHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeight.Size = new System.Drawing.Size(243, 26);
            this.tblHeight.TabIndex = 1;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeight.Location = new System.Drawing.Point(3, 3);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(79, 20);
            this.lblHeight.TabIndex = 1;
            this.lblHeight.Text = "Height : ";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeight
            // 
            this.nudHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudHeight.Location = new System.Drawing.Point(88, 3);
            this.nudHeight.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(59, 20);
            this.nudHeight.TabIndex = 2;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
            // 
            // lblHeightUnit
            // 
            this.lblHeightUnit.AutoSize = true;
            this.lblHeightUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeightUnit.Location = new System.Drawing.Point(153, 3);
            this.lblHeightUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblHeightUnit.Name = "lblHeightUnit";
            this.lblHeightUnit.Size = new System.Drawing.Size(87, 20);
            this.lblHeightUnit.TabIndex = 3;
            this.lblHeightUnit.Text = "Pixels";
            this.lblHeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblWidth
            // 
            this.tblWidth.ColumnCount = 3;
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblWidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Controls.Add(this.lblWidth, 0, 0);
            this.tblWidth.Controls.Add(this.nudWidth, 1, 0);
            this.tblWidth.Controls.Add(this.lblWidthUnit, 2, 0);
            this.tblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWidth.Location = new System.Drawing.Point(0, 26);
            this.tblWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tblWidth.Name = "tblWidth";
            this.tblWidth.RowCount = 1;
            this.tblWidth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWidth.Size = new System.Drawing.Size(243, 26);
            this.tblWidth.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidth.Location = new System.Drawing.Point(3, 3);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(79, 20);
            this.lblWidth.TabIndex = 1;
            this.lblWidth.Text = "Width : ";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudWidth
            // 
            this.nudWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudWidth.Location = new System.Drawing.Point(88, 3);
            this.nudWidth.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(59, 20);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblWidthUnit
            // 
            this.lblWidthUnit.AutoSize = true;
            this.lblWidthUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidthUnit.Location = new System.Drawing.Point(153, 3);
            this.lblWidthUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.lblWidthUnit.Size = new System.Drawing.Size(87, 20);
            this.lblWidthUnit.TabIndex = 3;
            this.lblWidthUnit.Text = "Pixels";
            this.lblWidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblBackColor
            // 
            this.tblBackColor.ColumnCount = 3;
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Controls.Add(this.lblBackColor, 0, 0);
            this.tblBackColor.Controls.Add(this.lblBackColorValue, 1, 0);
            this.tblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBackColor.Location = new System.Drawing.Point(0, 78);
            this.tblBackColor.Margin = new System.Windows.Forms.Padding(0);
            this.tblBackColor.Name = "tblBackColor";
            this.tblBackColor.RowCount = 1;
            this.tblBackColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBackColor.Size = new System.Drawing.Size(243, 26);
            this.tblBackColor.TabIndex = 2;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColor.Location = new System.Drawing.Point(3, 3);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(79, 20);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Text = "Back Color : ";
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackColorValue
            // 
            this.lblBackColorValue.BackColor = System.Drawing.Color.White;
            this.lblBackColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBackColorValue.Location = new System.Drawing.Point(88, 3);
            this.lblBackColorValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblBackColorValue.Name = "lblBackColorValue";
            this.lblBackColorValue.Size = new System.Drawing.Size(59, 20);
            this.lblBackColorValue.TabIndex = 3;
            this.lblBackColorValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBackColorValue_MouseDown);
            this.lblBackColorValue.MouseHover += new System.EventHandler(this.lblBackColorValue_MouseHover);
            // 
            // RectangleControlProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "RectangleControlProperties";
            this.Size = new System.Drawing.Size(243, 327);
            this.Load += new System.EventHandler(this.RectangleControlProperties_Load);
            this.tblMain.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbProperties.PerformLayout();
            this.tblBorderStyle.ResumeLayout(false);
            this.tblBorderStyle.PerformLayout();
            this.tblBorderColor.ResumeLayout(false);
            this.tblBorderColor.PerformLayout();
            this.tblBorderSize.ResumeLayout(false);
            this.tblBorderSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSizeValue)).EndInit();
            this.tblHeight.ResumeLayout(false);
            this.tblHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.tblWidth.ResumeLayout(false);
            this.tblWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.tblBackColor.ResumeLayout(false);
            this.tblBackColor.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblWidthUnit;
        private System.Windows.Forms.TableLayoutPanel tblHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label lblHeightUnit;
        private System.Windows.Forms.TableLayoutPanel tblBackColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblBackColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderSize;
        private System.Windows.Forms.Label lblBorderSize;
        private System.Windows.Forms.NumericUpDown nudBorderSizeValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderColor;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Label lblBorderColorValue;
        private System.Windows.Forms.TableLayoutPanel tblBorderStyle;
        private System.Windows.Forms.Label lblBorderStyle;
        private System.Windows.Forms.ComboBox cboBorderStyle;
        private System.Windows.Forms.ToolStrip tbProperties;
        private System.Windows.Forms.ToolStripLabel lblHeadingProperties;
    }
}
