/*
 * User control that paints a single group-box-style horizontal line across its width, between the
 * left and right padding. It starts at height 3, cannot take focus, and is disabled so it takes no
 * mouse input. OnPaint alone decides where the line goes, working from the control's current
 * Height and Padding.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public partial class Separator : UserControl
    {
        #region Fields
        #region Private fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_SeparatorHeight = 3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_BorderStyle3D = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_LineColor = SystemColors.ControlDark;
        #endregion Private fields
        #endregion Fields

        #region Properties
        #region Design time Properties
        /// <summary>
        /// sets/gets the height of the separator
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public int _SeparatorHeight
        {
            get { return m_SeparatorHeight; }
            set
            {
                // Values below 1 become 1, and even values are raised to the next odd one (4
                // becomes 5), so the stored value is always odd.
                if (value < 1) { m_SeparatorHeight = 1; }
                else { m_SeparatorHeight = (value % 2 == 0) ? value + 1 : value; }

                // Repainting is skipped before the window handle exists, as when the property is
                // set during construction.
                if (IsHandleCreated) { Refresh(); }
            }

        }

        /// <summary>
        /// gets/sets the line style as 3d
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public bool _BorderStyle3D
        {
            get { return m_BorderStyle3D; }
            set { m_BorderStyle3D = value; }
        }

        /// <summary>
        /// gets/sets the line color if 2D
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public Color _LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; }
        }
        #endregion Design time Properties
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public Separator()
        {
            //----------------------------------------------------------------
            InitializeComponent();

            //----------------------------------------------------------------
            TabStop = false;
            Height = 3;
            Padding = new Padding(1, 0, 1, 0);
            Enabled = false;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            int Xposition = Padding.Left;
            int Yposition = 1;
            // With Width 250 and a padding of 1 on each side, the line starts at x 1 and is 248
            // wide.
            int LineWidth = Width - (Xposition + Padding.Right);
            if (Height > 1)
            {
                // Height 3 gives y 1, an even Height 4 gives 4/2+1 = 3, and Heights of 0 or 1 keep
                // y 1.
                Yposition = Height / 2;
                if (Height % 2 == 0) { Yposition = (Height / 2) + 1; }
            }
            if (Yposition < 1)
            {
                Yposition = 1;
            }
            
            // The rectangle's height reuses Yposition, so at Height 3 it is (1, 1, 248, 1).
            GroupBoxRenderer.DrawGroupBox(e.Graphics, new Rectangle(Xposition, Yposition, LineWidth, Yposition), System.Windows.Forms.VisualStyles.GroupBoxState.Normal);
        }


        #endregion Public methods
    }
}
