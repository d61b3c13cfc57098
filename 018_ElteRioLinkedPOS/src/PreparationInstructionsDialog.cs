/*
 * A modal dialog for editing one item's preparation text. The constructor stores the item name and
 * starting text, Load copies the length limit, a label built from the item name and the text into
 * the multiline field, and OK copies the field's value back into PreparationInstructions before
 * closing with OK. Cancel closes without touching the stored text. A static location shared by
 * every instance lets each new dialog reopen where the last one was moved.
 */
using System;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Windows.Forms;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public partial class PreparationInstructionsDialog : ElteRio.Windows.ThemedForm
    {
        private string m_ItemName;

        private string m_PreparationInstructions;

        /// <summary>
        /// Applied to the field only in Load, so it must be set before the dialog is shown.
        /// </summary>
        private int m_MaxLength = 1000;

        public string ItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }

        public string PreparationInstructions
        {
            get { return m_PreparationInstructions; }
            set
            {
                m_PreparationInstructions = value;
                // The null check guards against the field not existing yet. Once it exists, a new
                // value is shown in the field at once.
                if (fldPreparationInstructions != null)
                {
                    fldPreparationInstructions._Value = value;
                }
            }
        }

        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }

        private PreparationInstructionsDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            fldPreparationInstructions._ShowOnScreenKeyboard = CRuntimeSettings.EnableOnScreenKeyboard;
        }

        public PreparationInstructionsDialog(string _ItemName, string _PreparationInstructions) : this()
        {
            m_ItemName = _ItemName;
            m_PreparationInstructions = _PreparationInstructions;
        }

        private void PreparationInstructionsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            fldPreparationInstructions._ValueMaxLength = MaxLength;
            // The {0} in the localized format is filled with ItemName.
            fldPreparationInstructions._LabelText = string.Format(CLocale.GetTextByName("ITEM_PREPARATION_INSTRUCTIONS", "{0} Preparation Instructions"), ItemName);
            fldPreparationInstructions._Value = PreparationInstructions;
        }

        /// <summary>
        /// Point.Empty means no position is recorded yet, so Shown keeps the CenterScreen start
        /// position.
        /// </summary>
        public static Point _Location = Point.Empty;

        private void PreparationInstructionsDialog_Shown(object sender, EventArgs e)
        {
            if (_Location != Point.Empty)
            {
                Location = _Location;
                if (CRuntimeSettings.EnableOnScreenKeyboard)
                {
                    fldPreparationInstructions.Focus();
                }
            }
        }

        private void PreparationInstructionsDialog_LocationChanged(object sender, EventArgs e)
        {
            _Location = Location;
        }

        private void tbnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The value is read back only here, so after Cancel the property keeps the
                // caller's text.
                m_PreparationInstructions = fldPreparationInstructions._Value;

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure, only the message is logged and DialogResult stays unset, so the
                // dialog remains open.
                CLoggingHelper.INSTANCE.Write(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
