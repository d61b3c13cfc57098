/*
 * Runs a modal dialog that collects a category name, a status, a department and a section, and
 * returns them through its public properties. The caller passes the heading, mode, name and status
 * to the constructor and may set DepartmentId and SectionId before showing the form. Load fills
 * the department and status lists from the LinkedPOS client context. Choosing a department refills
 * the section list from the department-section link rows. In Update mode the department and
 * section are preselected and then locked, and Save copies the edited values back only when every
 * check passes.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;


namespace ElteRio.LinkedPOS
{
    public partial class CategoryEditor : ThemedForm
    {
        private string m_TableTextId = string.Empty;
        /// <summary>
        /// Locale text name, not display text; Load resolves it for both the window caption and the
        /// heading label.
        /// </summary>
        private string m_Heading;
        private string m_EditorTitle;

        /// <summary>
        /// Field initializers run when the form is constructed, so CClientContext.Current must
        /// already exist by then.
        /// </summary>
        private string m_CurrentLanguage = CClientContext.Current.CurrentLanguage.LanguageISO2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_DepartmentId = -1;
        public int DepartmentId
        {
            get { return m_DepartmentId; }
            set { m_DepartmentId = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_SectionId = -1;
        public int SectionId
        {
            get { return m_SectionId; }
            set { m_SectionId = value; }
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

        /// <summary>
        /// Applies the locale layout before InitializeComponent builds the controls; the public
        /// constructor chains here first.
        /// </summary>
        private CategoryEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

        }

        /// <summary>
        /// Only stores the arguments. The controls are filled in Load, so properties changed after
        /// construction but before showing still take effect.
        /// </summary>
        public CategoryEditor(string _Title, string _Heading, enObjectMode _ObjectMode,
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

        /// <summary>
        /// Link rows tying departments to sections. They are loaded in Load and read by the
        /// department handler to decide which sections belong to the chosen department.
        /// </summary>
        private System.Collections.Generic.List<VMItemDeptSecCatSubCat>
            ItemDeptSecCatSubCatList;

        private void CategoryEditor_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Text = CLocale.GetTextByName(m_Heading);
            lblHeading.Text = CLocale.GetTextByName(m_Heading);

            // Fetched before the departments are added, so the section handler already has the
            // link rows when a department gets selected.
            CClientContext.Current.LinkedPOS.GetItemDeptSecCatSubCatList(ref ItemDeptSecCatSubCatList, null);

            System.Collections.Generic.List<VMItemDepartments> Departments = null;

            CClientContext.Current.LinkedPOS.GetItemDepartmentsList(ref Departments, null);

            if (Departments?.Count > 0)
            {
                foreach (VMItemDepartments it in Departments)
                {
                    cboItemDepartment.AddItem(new CListBoxInt32Item()
                    {
                        Text = it.DepartmentName,
                        Value = it.DepartmentIdPK,
                        Tag = it
                    });
                }

                // For example, DepartmentId 7 selects the entry whose value is 7, while 0 or -1
                // selects index 0.
                if (this.DepartmentId > 0)
                {
                    cboItemDepartment._SelectedValue = DepartmentId;
                }
                else
                {
                    cboItemDepartment._SelectedIndex = 0;
                }

            }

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
            // The status combo is matched by the enum's integer value, so the cache values must
            // line up with enStatus.
            cboStatus._SelectedValue = (int)m_Status;

            if (m_ObjectMode == enObjectMode.Update)
            {
                btnSave.Text = CLocale.GetTextByName("UPDATE");

                // The handler is detached so that setting the department cannot refill the
                // sections on its own. It is then run exactly once, explicitly, and reattached at
                // the end.
                cboItemDepartment._OnSelectedItemChanged -= cboItemDepartment__OnSelectedItemChanged;

                if (this.DepartmentId >= 0)
                    cboItemDepartment._SelectedValue = DepartmentId;

                // The handler ignores its arguments and reads cboItemDepartment directly, so
                // passing null here is enough.
                cboItemDepartment__OnSelectedItemChanged(null, e);

                // This test accepts 0 but the handler only selects SectionId when it is above 0,
                // so the two checks differ for a SectionId of 0.
                if (this.SectionId >= 0)
                    cboItemSection._SelectedValue = SectionId;

                cboItemDepartment._ReadOnly = true;
                cboItemSection._ReadOnly = true;

                cboItemDepartment._OnSelectedItemChanged += cboItemDepartment__OnSelectedItemChanged;
            }

            fldLookUpValue._ReadOnly = ReadOnlyValue;
            cboStatus._ReadOnly = ReadOnlyStatus;
            ActiveControl = fldLookUpValue;
        }

        /// <summary>
        /// Rebuilds the section list for the selected department. It returns early, leaving the
        /// current sections unchanged, when linked filtering is off or no department above zero is
        /// selected. Otherwise it keeps only the sections that appear in a link row with that
        /// department.
        /// </summary>
        private void cboItemDepartment__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            cboItemSection.ClearItems();

            System.Collections.Generic.List<VMItemSections> Sections = null;
            CClientContext.Current.LinkedPOS.GetItemSectionsList(ref Sections, null);

            int DepartmentId = cboItemDepartment._SelectedValue;

            if(Sections?.Count > 0)
            {
                System.Collections.Generic.Dictionary<int, int> Sectiones = new System.Collections.Generic.Dictionary<int, int>();

                // Several link rows can share a department and section that differ only in
                // category. For example, rows (dept 2, sec 5, cat 1) and (dept 2, sec 5, cat 3)
                // would add section 5 twice. The dictionary keyed by section id makes it appear
                // once.
                for (int j = 0; j < ItemDeptSecCatSubCatList.Count; j++)
                {
                    for (int i = 0; i < Sections.Count; i++)
                    {
                        if ((ItemDeptSecCatSubCatList[j].DepartmentIdFK == DepartmentId) &&
                                (ItemDeptSecCatSubCatList[j].SectionIdFK == Sections[i].SectionIdPK) &&
                                (!Sectiones.ContainsKey(Sections[i].SectionIdPK)))
                        {
                            cboItemSection.AddItem(new CListBoxInt32Item()
                            {
                                Text = Sections[i].SectionName,
                                Value = Sections[i].SectionIdPK,
                                Tag = Sections[i]
                            });

                            Sectiones.Add(Sections[i].SectionIdPK, Sections[i].SectionIdPK);
                        }
                    }
                }
            }

            // A preset SectionId wins; otherwise the first listed section is selected.
            if (SectionId > 0)
                cboItemSection._SelectedValue = SectionId;
            else
                cboItemSection._SelectedIndex = 0;
        }

        /// <summary>
        /// Enter acts as Save; Tab moves focus from the name field to the status combo.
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

        /// <summary>
        /// The checks run in order and the first failure shows one message and stops. A negative
        /// selected value means nothing is selected, since the combos start at int.MinValue.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldLookUpValue._Value))
            {
                // A caller-supplied message replaces the localized default for an empty name.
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
            else if (cboItemDepartment._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Value for {0} not selected. Please select a value."), cboItemDepartment._LabelDisplayText), null);
                return;
            }
            else if (cboItemSection._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Value for {0} not selected. Please select a value."), cboItemSection._LabelDisplayText), null);
                return;
            }
            else if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                    "Value for {0} not selected. Please select a value."), cboStatus._LabelDisplayText), null);
                return;
            }
            else if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("OFFICE_ERROR", "Office Empty"), null);
                return;
            }

            // The backing fields change only after every check passes, so a failed or cancelled
            // dialog keeps the values the caller passed in.
            m_DepartmentId = cboItemDepartment._SelectedValue;
            m_SectionId = cboItemSection._SelectedValue;
            m_Value = fldLookUpValue._Value;
            m_Status = (enStatus)cboStatus._SelectedValue;

            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves every property as it was, so the caller sees its original values.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
