/*
 * Shows a modal dialog where the user views and edits a free-text note for one item, and returns
 * the text through AdditionalInformation when closed with OK. The constructor stores the item name
 * and text. The Load handler pushes MaxLength, a label built from the item name, and the stored
 * text into the multiline field. OK copies the field back and sets DialogResult. The last screen
 * position is kept in a static field shared by all instances and is reapplied when the dialog is
 * shown.
 */
using ElteRio.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class ItemAdditionalInfoDialog : ThemedForm
    {
        /// <summary>
        /// Point.Empty means no position has been recorded yet, so Shown keeps the default centred
        /// placement.
        /// </summary>
        public static Point _Location = Point.Empty;
        private string m_ItemName;
        public String ItemName { get { return m_ItemName; } set { m_ItemName = value; } }

        private string m_AdditionalInformation;
        public String AdditionalInformation
        {
            get { return m_AdditionalInformation; }
            set
            {
                m_AdditionalInformation = value;
                // The field is null until InitializeComponent has run, so a value set before then
                // is only stored.
                if (null != fldAdditionalInformation)
                {
                    fldAdditionalInformation._Value = value;
                }
            }
        }

        /// <summary>
        /// This is copied to the field only in Load, so changing it after the dialog has loaded
        /// does not affect the field.
        /// </summary>
        private int m_MaxLength = 1000;
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }

        private ItemAdditionalInfoDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            fldAdditionalInformation._ShowOnScreenKeyboard = CRuntimeSettings.EnableOnScreenKeyboard;
        }

        public ItemAdditionalInfoDialog( string _ItemName, string _AdditionalInformation )
            :this()
        {
            m_ItemName = _ItemName;
            m_AdditionalInformation = _AdditionalInformation;
        }

		private void ItemAdditionalInfoDialog_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			fldAdditionalInformation._ValueMaxLength = MaxLength;
			fldAdditionalInformation._LabelText = String.Format("{0} {1}", ItemName, CLocale.GetTextByName("ADDITIONAL_INFO", "Additional Information"));
			fldAdditionalInformation._Value = AdditionalInformation;
		}

		private void ItemAdditionalInfoDialog_Shown(object sender, EventArgs e)
        {
            if ( _Location != Point.Empty)
            {
                Location = _Location;
                if (CRuntimeSettings.EnableOnScreenKeyboard)
                {
                    // The focus call sits inside the saved-position branch, so it happens only
                    // when a position has been recorded.
                    fldAdditionalInformation.Focus();
                }
            }
        }

        private void ItemAdditionalInfoDialog_LocationChanged(object sender, EventArgs e)
        {
            _Location = Location;
        }

        private void tbnOK_Click( object sender, EventArgs e )
        {
			try
			{
				// The text is read back only on OK; after Cancel, AdditionalInformation keeps the
				// value passed to the constructor.
				m_AdditionalInformation = fldAdditionalInformation._Value;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				CLoggingHelper.INSTANCE.Write(ex.Message);
			}
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
