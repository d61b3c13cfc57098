using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;


namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Editor for the plain look-up lists (units, brands, manufacturers, categories, banks, ...):
    /// one name and a status. The caller saves what the dialog returns.
    /// </summary>
    public partial class LookUpValueEditor : ThemedForm
    {
        private string m_Heading;
        private string m_EditorTitle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Value = "";
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enStatus m_Status = enStatus.Active;
        public enStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_ReadOnlyValue = false;
        public bool ReadOnlyValue
        {
            get { return m_ReadOnlyValue; }
            set { m_ReadOnlyValue = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_ReadOnlyStatus = false;
        public bool ReadOnlyStatus
        {
            get { return m_ReadOnlyStatus; }
            set { m_ReadOnlyStatus = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ValueErrorMessage = "";
        public string ValueErrorMessage
        {
            get { return m_ValueErrorMessage; }
            set { m_ValueErrorMessage = value; }
        }

        private LookUpValueEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        public LookUpValueEditor(string _Title, string _Heading, enObjectMode _ObjectMode,
            string _Value, enStatus _Status, bool _ReadOnlyValue = false, bool _ReadOnlyStatus = false) : this()
        {
            m_EditorTitle = _Title;
            m_Heading = _Heading;
            m_ObjectMode = _ObjectMode;
            m_Value = _Value;
            m_Status = _Status;
            m_ReadOnlyValue = _ReadOnlyValue;
            m_ReadOnlyStatus = _ReadOnlyStatus;
        }

        private void LookUpValueEditor_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // The callers pass texts that are already translated.
            Text = m_EditorTitle;
            lblHeading.Text = m_Heading;

            foreach (VMCacheIntItem it in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = it.Txt,
                    Value = it.Val,
                    Tag = it
                });
            }

            fldLookUpValue._Value = m_Value;
            cboStatus._SelectedValue = (int)m_Status;

            if (m_ObjectMode == enObjectMode.Update)
            {
                btnSave.Text = CLocale.GetTextByName("UPDATE");
            }

            fldLookUpValue._ReadOnly = ReadOnlyValue;
            cboStatus._ReadOnly = ReadOnlyStatus;
            ActiveControl = fldLookUpValue;
        }

        /// <summary>
        /// Return acts as Save, and Tab moves focus to the status field.
        /// </summary>
        private void fldLookUpValue__OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Tab)
            {
                cboStatus.Focus();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldLookUpValue._Value))
            {
                if (!string.IsNullOrWhiteSpace(ValueErrorMessage))
                {
                    Msg.Err(ValueErrorMessage, null);
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("NAME_ERROR"), null);
                }
                return;
            }
            else if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Value for {0} not selected. Please select a value."), cboStatus._LabelDisplayText), null);
                return;
            }

            m_Value = fldLookUpValue._Value;
            m_Status = (enStatus)cboStatus._SelectedValue;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
