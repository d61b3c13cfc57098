/*
 * Lays out the panel's child controls as one horizontal row centered in the panel, each also
 * centered vertically, and redoes this whenever a child is added or the panel's size or font
 * changes.
 */
using System;
using System.Windows.Forms;


namespace ElteRio.Windows
{
    public class CenterAlignedContentPanel : Panel
    {
        #region Public

        #endregion Public

        #region Private

        #region Variables
        #region Instance

        #endregion Instance
        #endregion Variables

        #region Constructors

        public CenterAlignedContentPanel() : base()
        {
        }

        #endregion Constructors

        #region Methods

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            CenterAlignContent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            CenterAlignContent();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            CenterAlignContent();
        }

        private void CenterAlignContent()
        { 
            int iCombinedControlWidth = 0;
            foreach(Control c in this.Controls)
            {
                iCombinedControlWidth += c.Width;
            }

            // Children go left to right in Controls order with no gaps, and a row wider than the
            // panel gets a negative start, so it overflows both edges equally. Example: width 200
            // with children of 40 and 60 gives (200 - 100) / 2 = 50, so they sit at 50 and 90.
            int iStartFrom = (this.Width - iCombinedControlWidth) / 2;
            foreach (Control c in this.Controls)
            {
                c.Left = iStartFrom;
                iStartFrom += c.Width;
                c.Top = (this.Height - c.Height) / 2;
            }
        }
        #endregion Methods
        #endregion Private
    }
}
