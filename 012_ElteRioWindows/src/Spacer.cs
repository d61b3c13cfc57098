/*
 * Top-docked, non-focusable blank control for vertical spacing, whose height can be pinned by
 * FixedHeight.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public partial class Spacer : UserControl
    {
        #region Fields
        #region Private fields
        #endregion Private fields
        #endregion Fields

        #region Properties
        #region Design time Properties
        /// <summary>
        /// gets/sets the fixed height
        /// </summary>
        [DefaultValue(-1)]
        public int FixedHeight
        {
            get { return m_FixedHeight; }
            // Setting this does not resize the control at once; the new height takes effect on the
            // next load, size or font change.
            set { m_FixedHeight = value; }
        }
        /// <summary>
        /// Zero or any negative value, including the default -1, leaves the height to docking and
        /// autosizing.
        /// </summary>
        private int m_FixedHeight = -1;
        #endregion Design time Properties
        #endregion Properties

        #region Public methods
        /// <summary> constructor
        /// </summary>
        public Spacer() : base()
        {
            //----------------------------------------------------------------
            InitializeComponent();

            //----------------------------------------------------------------
            Dock = DockStyle.Top;
            TabStop = false;
        }

        private void Spacer_Load(object sender, System.EventArgs e)
        {
            AdjustHeight(); 
        }

        private void Spacer_SizeChanged(object sender, System.EventArgs e)
        {
            AdjustHeight();
        }

        private void Spacer_FontChanged(object sender, System.EventArgs e)
        {
            AdjustHeight();
        }

        private void AdjustHeight()
        {
            // Re-applied after every load, resize and font change so autosizing cannot alter a
            // pinned height; once Height already matches, setting it again raises no further
            // SizeChanged.
            if(m_FixedHeight > 0) { Height = m_FixedHeight; }
        }
        #endregion Public methods
    }
}
