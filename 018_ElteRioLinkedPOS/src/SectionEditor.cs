using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Editor for an item section: its name, the item department it belongs to and its status, in
    /// the manner of LookUpValueEditor. The caller saves what the dialog returns; DepartmentId is
    /// -1 for a section of no department.
    /// </summary>
    public partial class SectionEditor : ThemedForm
    {
        private string m_Heading;
        private string m_EditorTitle;

        public enObjectMode ObjectMode { get; set; }
        public string Value { get; set; } = "";
        public enStatus Status { get; set; } = enStatus.Active;
        public int DepartmentId { get; set; } = -1;
        public bool ReadOnlyValue { get; set; }
        public bool ReadOnlyStatus { get; set; }
        public string ValueErrorMessage { get; set; } = "";

        private SectionEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        public SectionEditor(string _Title, string _Heading, enObjectMode _ObjectMode,
            string _Value, enStatus _Status, bool _ReadOnlyValue = false, bool _ReadOnlyStatus = false) : this()
        {
            m_EditorTitle = _Title;
            m_Heading = _Heading;
            ObjectMode = _ObjectMode;
            Value = _Value;
            Status = _Status;
            ReadOnlyValue = _ReadOnlyValue;
            ReadOnlyStatus = _ReadOnlyStatus;
        }

        private void SectionEditor_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // The callers pass texts that are already translated.
            Text = m_EditorTitle;
            lblHeading.Text = m_Heading;

            cboDepartment.AddItem(new CListBoxInt32Item() { Text = CLocale.GetTextByName("NONE", "None"), Value = -1 });
            foreach (VMCacheIntItem dept in CClientContext.Current.LinkedPOS.Cache.Departments)
            {
                cboDepartment.AddItem(new CListBoxInt32Item() { Text = dept.Txt, Value = dept.Val, Tag = dept });
            }

            foreach (VMCacheIntItem it in CClientContext.Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item() { Text = it.Txt, Value = it.Val, Tag = it });
            }

            fldSectionName._Value = Value;
            cboDepartment._SelectedValue = DepartmentId;
            cboStatus._SelectedValue = (int)Status;

            if (ObjectMode == enObjectMode.Update)
            {
                btnSave.Text = CLocale.GetTextByName("UPDATE");
            }

            fldSectionName._ReadOnly = ReadOnlyValue;
            cboStatus._ReadOnly = ReadOnlyStatus;
            ActiveControl = fldSectionName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldSectionName._Value))
            {
                Msg.Err(!string.IsNullOrWhiteSpace(ValueErrorMessage) ? ValueErrorMessage : CLocale.GetTextByName("NAME_ERROR"), this);
                fldSectionName.Focus();
                return;
            }
            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), cboStatus._LabelDisplayText), this);
                return;
            }

            Value = fldSectionName._Value.Trim();
            DepartmentId = cboDepartment._SelectedItem != null ? cboDepartment._SelectedValue : -1;
            Status = (enStatus)cboStatus._SelectedValue;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
