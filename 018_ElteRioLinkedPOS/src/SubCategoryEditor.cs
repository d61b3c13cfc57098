/*
 * Implements an editor dialog for a sub-category: its name, its status, and the department,
 * section and category it sits under. Load fetches the link table of department, section, category
 * and sub-category rows into a shared list, fills departments from LinkedPOS and statuses from the
 * cache, and then preselects values. The department and section change handlers scan that shared
 * list to refill the section and category combos below them. In Edit mode Load detaches those
 * handlers, calls them itself in department-then-section order, and locks the three parent combos.
 * Save checks every field and copies the choices back into the fields behind the public properties
 * before setting DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

using ElteRio.LinkedPOS.IntegrationKit;
using static ElteRio.LinkedPOS.IntegrationKit.CClientContext;

namespace ElteRio.LinkedPOS
{
    public class SubCategoryEditor : ThemedForm
    {
        private string m_TableTextId = string.Empty;
        private string m_CurrentLanguage = Current.CurrentLanguage.LanguageISO2;

        /// <summary>
        /// Text name that Load looks up through CLocale for both the window caption and the heading
        /// label.
        /// </summary>
        private string m_Heading;
        private string m_EditorTitle;
        /// <summary>
        /// Edit makes Load show the update caption on the save button, replay the cascade for the
        /// preset parents, and lock the department, section and category combos.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        /// <summary>
        /// -1 means no preset. For new entries Load and the handlers select by id only when the id
        /// is above zero and otherwise pick index 0, while edit mode applies any id of zero or
        /// more.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_DepartmentId = -1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_SectionId = -1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int m_CategoryId = -1;
        /// <summary>
        /// Initial name shown in fldLookUpValue. A successful save overwrites it with the edited
        /// text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Value = "";
        /// <summary>
        /// Cast to int to select in cboStatus, and cast back from the selected value on save.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enStatus m_Status = enStatus.Active;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_ReadOnlyValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_ReadOnlyStatus;
        /// <summary>
        /// Shown when the name is blank on save. If it is itself blank, the localized NAME_ERROR
        /// text is shown instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ValueErrorMessage = "";

        /// <summary>
        /// Link rows are fetched once in Load and are then read by both change handlers. A section
        /// or category is offered only if some row pairs it with the selected parents.
        /// </summary>
        private List<VMItemDeptSecCatSubCat> ItemDeptSecCatSubCatList;

        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldLookUpValue;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.ComboBoxInt32ValueField cboStatus;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemCategory;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemSection;
        private ElteRio.Windows.Separator separator12;
        private ElteRio.Windows.ComboBoxInt32ValueField cboItemDepartment;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.Separator separator1;

        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set { m_ObjectMode = value; }
        }

        public int DepartmentId
        {
            get { return m_DepartmentId; }
            set { m_DepartmentId = value; }
        }

        public int SectionId
        {
            get { return m_SectionId; }
            set { m_SectionId = value; }
        }

        public int CategoryId
        {
            get { return m_CategoryId; }
            set { m_CategoryId = value; }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public enStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public bool ReadOnlyValue
		{
			get { return m_ReadOnlyValue; }
			set { m_ReadOnlyValue = value; }
		}

		public bool ReadOnlyStatus
		{
			get { return m_ReadOnlyStatus; }
			set { m_ReadOnlyStatus = value; }
		}

		public string ValueErrorMessage
		{
			get { return m_ValueErrorMessage; }
			set { m_ValueErrorMessage = value; }
		}

		/// <summary>
		/// Applies the locale layout before the controls are built. The public constructor chains
		/// here.
		/// </summary>
		private SubCategoryEditor()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments. All lookups wait until Load, so DepartmentId, SectionId and
        /// CategoryId must be set through their properties before the form loads.
        /// </summary>
        public SubCategoryEditor(string _Title, string _Heading, enObjectMode _ObjectMode, 
            string _Value, enStatus _Status, bool _ReadOnlyValue = false, bool _ReadOnlyStatus = false)
            : this()
        {
            m_EditorTitle = _Title;
            m_Heading = _Heading;
            m_ObjectMode = _ObjectMode;
            m_Value = _Value;
            m_Status = _Status;
            m_ReadOnlyValue = _ReadOnlyValue;
            m_ReadOnlyStatus = _ReadOnlyStatus;
        }

        private void SubCategoryEditor_Load(object sender, EventArgs e)
        {
            // Skips the LinkedPOS calls when the form is hosted in the designer.
            if (DesignMode)
            {
                return;
            }

            this.Text = CLocale.GetTextByName(m_Heading);
            this.lblHeading.Text = CLocale.GetTextByName(m_Heading);

            // Filled before any department is added or selected, since the change handlers scan
            // this list.
            CClientContext.Current.LinkedPOS.GetItemDeptSecCatSubCatList(ref ItemDeptSecCatSubCatList, null);

            List<VMItemDepartments> ItemDepartmentsList = null;
            CClientContext.Current.LinkedPOS.GetItemDepartmentsList(ref ItemDepartmentsList, null);

            if (ItemDepartmentsList?.Count > 0)
            {
                foreach (VMItemDepartments item in ItemDepartmentsList)
                {
                    cboItemDepartment.AddItem(new CListBoxInt32Item()
                    {
                        Text = item.DepartmentName,
                        Value = item.DepartmentIdPK,
                        Tag = item
                    });
                }

                // Example: with DepartmentId 7, department 7 is selected. With the default -1, the
                // entry at index 0 is selected instead.
                if (DepartmentId > 0)
                {
                    cboItemDepartment._SelectedValue = DepartmentId;
                }
                else
                {
                    cboItemDepartment._SelectedIndex = 0;
                }
            }

            // Statuses come from the client cache rather than a LinkedPOS list call. Text and
            // value are taken straight from each cached item.
            foreach (VMCacheIntItem status in Current.LinkedPOS.Cache.Statuses)
            {
                cboStatus.AddItem(new CListBoxInt32Item()
                {
                    Text = status.Txt,
                    Value = status.Val,
                    Tag = status
                });
            }

            fldLookUpValue._Value = m_Value;
            cboStatus._SelectedValue = (int)m_Status;

            if (m_ObjectMode == enObjectMode.Edit)
            {
                btnSave.Text = CLocale.GetTextByName("UPDATE");

                // Detached so that setting the preset selections cannot run the cascade early. The
                // handlers are then called by hand in a fixed order.
                cboItemDepartment._OnSelectedItemChanged -= cboItemDepartment__OnSelectedItemChanged;
                cboItemSection._OnSelectedItemChanged -= cboItemSection__OnSelectedItemChanged;

                if (DepartmentId >= 0)
                    cboItemDepartment._SelectedValue = DepartmentId;
                // Refills sections for the department now selected. The handler then selects
                // SectionId or the first section.
                cboItemDepartment__OnSelectedItemChanged(null, e);

                if (SectionId >= 0)
                    cboItemSection._SelectedValue = SectionId;
                // Refills categories for that department and section, ready for CategoryId to be
                // selected next.
                cboItemSection__OnSelectedItemChanged(null, e);

                if (CategoryId >= 0)
                    cboItemCategory._SelectedValue = CategoryId;

                // Parents cannot be changed when editing; only the name and status remain
                // editable, subject to the read-only flags.
                cboItemDepartment._ReadOnly = true;
                cboItemSection._ReadOnly = true;
                cboItemCategory._ReadOnly = true;

                // Reattached so the handlers fire normally while the form stays open.
                cboItemDepartment._OnSelectedItemChanged += cboItemDepartment__OnSelectedItemChanged;
                cboItemSection._OnSelectedItemChanged += cboItemSection__OnSelectedItemChanged;
            }

            fldLookUpValue._ReadOnly = ReadOnlyValue;
            cboStatus._ReadOnly = ReadOnlyStatus;

            // Starts input in the name field.
            ActiveControl = fldLookUpValue;
        }

        /// <summary>
        /// Rebuilds the section list for the selected department. Because categories depend on the
        /// section, the category list is cleared as well.
        /// </summary>
        private void cboItemDepartment__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // When linked filtering is off, the handler returns at once and leaves the section and
            // category lists untouched.
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            // Zero, negative values and the designer default int.MinValue all count as no
            // department.
            if (cboItemDepartment._SelectedValue <= 0)
                return;

            cboItemSection.ClearItems();
            cboItemCategory.ClearItems();

            List<VMItemSections> ItemSectionsList = null;
            Current.LinkedPOS.GetItemSectionsList(ref ItemSectionsList, null);

            // Used as a set of section ids already added. Example: link rows (D1,S2,C3) and
            // (D1,S2,C4) both match department D1, but S2 is added only once.
            Dictionary<int, int> keyValuePair = new Dictionary<int, int>();

            var _SDID = cboItemDepartment._SelectedValue;

            if (ItemSectionsList?.Count > 0)
            {
                // Every link row is compared against every section, so the work grows with their
                // product.
                foreach (VMItemDeptSecCatSubCat linkRow in ItemDeptSecCatSubCatList)
                {
                    foreach (VMItemSections item in ItemSectionsList)
                    {
                        if (linkRow.DepartmentIdFK == _SDID && linkRow.SectionIdFK == item.SectionIdPK && !keyValuePair.ContainsKey(item.SectionIdPK))
                        {
                            cboItemSection.AddItem(new CListBoxInt32Item()
                            {
                                Text = item.SectionName,
                                Value = item.SectionIdPK,
                                Tag = item
                            });
                            keyValuePair.Add(item.SectionIdPK, item.SectionIdPK);
                        }
                    }
                }
            }

            // Selects the preset section if above zero; otherwise selects the first listed
            // section.
            if (SectionId > 0)
                cboItemSection._SelectedValue = SectionId;
            else
                cboItemSection._SelectedIndex = 0;
        }

        /// <summary>
        /// Same cascade one level down. Categories are kept only where a link row matches the
        /// selected department, section and category together.
        /// </summary>
        private void cboItemSection__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                return;

            if (cboItemDepartment._SelectedValue <= 0)
                return;

            if (cboItemSection._SelectedValue <= 0)
                return;

            cboItemCategory.ClearItems();

            List<VMItemCategories> ItemCategoriesList = null;
            CClientContext.Current.LinkedPOS.GetItemCategoriesList(ref ItemCategoriesList, null);

            // Guards against adding the same category twice when several link rows share
            // department, section and category.
            Dictionary<int, int> keyValuePair = new Dictionary<int, int>();

            var _SDID = cboItemDepartment._SelectedValue;
            var _SID = cboItemSection._SelectedValue;

            if (ItemCategoriesList?.Count > 0)
            {
                foreach (VMItemDeptSecCatSubCat linkRow in ItemDeptSecCatSubCatList)
                {
                    foreach (VMItemCategories item in ItemCategoriesList)
                    {
                        if (linkRow.DepartmentIdFK == _SDID && linkRow.SectionIdFK == _SID && linkRow.CategoryIdFK == item.CategoryIdPK && !keyValuePair.ContainsKey(item.CategoryIdPK))
                        {
                            cboItemCategory.AddItem(new CListBoxInt32Item()
                            {
                                Text = item.CategoryName,
                                Value = item.CategoryIdPK,
                                Tag = item
                            });
                            keyValuePair.Add(item.CategoryIdPK, item.CategoryIdPK);
                        }
                    }
                }
            }

            // Selects the preset category if above zero; otherwise selects the first listed
            // category.
            if (CategoryId > 0)
                cboItemCategory._SelectedValue = CategoryId;
            else
                cboItemCategory._SelectedIndex = 0;
        }


        /// <summary>
        /// Enter in the name field runs the same checks as the save button. Tab moves focus to the
        /// status combo.
        /// </summary>
        private void fldLookUpValue__OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave_Click(sender, e);
            }else if (e.KeyCode == Keys.Tab)
            {
                cboStatus.Focus();
            }
        }

        /// <summary>
        /// Checks run in order: name, department, section, category, status, then offices. The
        /// first failure shows a message and returns, leaving the form open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldLookUpValue._Value))
            {
                if (!string.IsNullOrWhiteSpace(ValueErrorMessage))
                {
                    Msg.Err(ValueErrorMessage);
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("NAME_ERROR"));
                }
                return;
            }

            // A negative value, including the int.MinValue default, means nothing is selected.
            if (cboItemDepartment._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboItemDepartment._LabelDisplayText));
                return;
            }

            if (cboItemSection._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboItemSection._LabelDisplayText));
                return;
            }

            if (cboItemCategory._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboItemCategory._LabelDisplayText));
                return;
            }

            if (cboStatus._SelectedValue < 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Value for {0} not selected. Please select a value."), cboStatus._LabelDisplayText));
                return;
            }

            // Saving requires the current user to have at least one office.
            if (Current.LinkedPOS.CurrentUser.Offices.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("OFFICE_ERROR", "Office Empty"));
                return;
            }

            // Values are copied back only after every check passes, so a failed save leaves the
            // properties unchanged.
            m_DepartmentId = cboItemDepartment._SelectedValue;
            m_SectionId = cboItemSection._SelectedValue;
            m_CategoryId = cboItemCategory._SelectedValue;
            m_Value = fldLookUpValue._Value;
            m_Status = (enStatus)cboStatus._SelectedValue;

            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer container, which owns the table layout panels created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the layout with the heading row at 30 pixels, the field panel filling the middle,
        /// and the button row at 40 pixels. Labels hold text names such as ITEM_DEPARTMENT. Each
        /// combo starts at int.MinValue, which the save checks treat as unselected. This method
        /// also attaches the department and section change handlers that Load detaches and
        /// reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.cboStatus = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldLookUpValue = new ElteRio.Windows.TextBoxField();
			this.separator2 = new ElteRio.Windows.Separator();
            this.cboItemCategory = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.cboItemSection = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator12 = new ElteRio.Windows.Separator();
            this.cboItemDepartment = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.tblButtons.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnSave, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 282);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(382, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(69, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(194, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.cboStatus);
            this.pnlClient.Controls.Add(this.separator3);
            this.pnlClient.Controls.Add(this.fldLookUpValue);
            this.pnlClient.Controls.Add(this.separator2);
            this.pnlClient.Controls.Add(this.cboItemCategory);
            this.pnlClient.Controls.Add(this.separator1);
            this.pnlClient.Controls.Add(this.cboItemSection);
            this.pnlClient.Controls.Add(this.separator12);
            this.pnlClient.Controls.Add(this.cboItemDepartment);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(3, 33);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(376, 246);
            this.pnlClient.TabIndex = 0;
            // 
            // cboStatus
            // 
            this.cboStatus._AllowNewValues = false;
            this.cboStatus._LabelText = "STATUS";
            this.cboStatus._Mandatory = true;
            this.cboStatus._ReadOnly = false;
            this.cboStatus._SelectedIndex = -1;
            this.cboStatus._SelectedText = "";
            this.cboStatus._SelectedValue = int.MinValue;
            this.cboStatus._Sorted = true;
            this.cboStatus._ValueMaxLength = 100;
            this.cboStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Location = new System.Drawing.Point(6, 183);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(364, 41);
            this.cboStatus.TabIndex = 1;
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(6, 180);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(364, 3);
            this.separator3.TabIndex = 28;
            this.separator3.TabStop = false;
            // 
            // fldLookUpValue
            // 
            this.fldLookUpValue._AllowedCahracters = "";
            this.fldLookUpValue._BorderBottom = false;
            this.fldLookUpValue._LabelText = "NAME";
            this.fldLookUpValue._Mandatory = true;
            this.fldLookUpValue._NotAllowedCahracters = "";
            this.fldLookUpValue._ReadOnly = false;
            this.fldLookUpValue._Value = "";
            this.fldLookUpValue._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLookUpValue._ValueMaxLength = 50;
            this.fldLookUpValue._ValueMinLength = 1;
            this.fldLookUpValue._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldLookUpValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLookUpValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLookUpValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldLookUpValue.IsInputTranslateable = true;
            this.fldLookUpValue.Location = new System.Drawing.Point(6, 140);
            this.fldLookUpValue.Margin = new System.Windows.Forms.Padding(0);
            this.fldLookUpValue.Name = "fldLookUpValue";
            this.fldLookUpValue.Size = new System.Drawing.Size(364, 40);
            this.fldLookUpValue.TabIndex = 0;
            this.fldLookUpValue._OnKeyUp += new System.Windows.Forms.KeyEventHandler(this.fldLookUpValue__OnKeyUp);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 137);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(364, 3);
            this.separator2.TabIndex = 27;
            this.separator2.TabStop = false;
            // 
            // cboItemCategory
            // 
            this.cboItemCategory._AllowNewValues = false;
            this.cboItemCategory._LabelText = "ITEM_CATEGORY";
            this.cboItemCategory._Mandatory = true;
            this.cboItemCategory._ReadOnly = false;
            this.cboItemCategory._SelectedIndex = -1;
            this.cboItemCategory._SelectedText = "";
            this.cboItemCategory._SelectedValue = int.MinValue;
            this.cboItemCategory._Sorted = true;
            this.cboItemCategory._ValueMaxLength = 100;
            this.cboItemCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemCategory.Location = new System.Drawing.Point(6, 96);
            this.cboItemCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemCategory.Name = "cboItemCategory";
            this.cboItemCategory.Size = new System.Drawing.Size(364, 41);
            this.cboItemCategory.TabIndex = 22;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 93);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(364, 3);
            this.separator1.TabIndex = 26;
            this.separator1.TabStop = false;
            // 
            // cboItemSection
            // 
            this.cboItemSection._AllowNewValues = false;
            this.cboItemSection._LabelText = "ITEM_SECTION";
            this.cboItemSection._Mandatory = true;
            this.cboItemSection._ReadOnly = false;
            this.cboItemSection._SelectedIndex = -1;
            this.cboItemSection._SelectedText = "";
            this.cboItemSection._SelectedValue = int.MinValue;
            this.cboItemSection._Sorted = true;
            this.cboItemSection._ValueMaxLength = 100;
            this.cboItemSection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemSection.Location = new System.Drawing.Point(6, 52);
            this.cboItemSection.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemSection.Name = "cboItemSection";
            this.cboItemSection.Size = new System.Drawing.Size(364, 41);
            this.cboItemSection.TabIndex = 25;
            this.cboItemSection._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboItemSection__OnSelectedItemChanged);
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 5;
            this.separator12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new System.Drawing.Point(6, 47);
            this.separator12.Margin = new System.Windows.Forms.Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator12.Size = new System.Drawing.Size(364, 5);
            this.separator12.TabIndex = 23;
            this.separator12.TabStop = false;
            // 
            // cboItemDepartment
            // 
            this.cboItemDepartment._AllowNewValues = false;
            this.cboItemDepartment._LabelText = "ITEM_DEPARTMENT";
            this.cboItemDepartment._Mandatory = true;
            this.cboItemDepartment._ReadOnly = false;
            this.cboItemDepartment._SelectedIndex = -1;
            this.cboItemDepartment._SelectedText = "";
            this.cboItemDepartment._SelectedValue = int.MinValue;
            this.cboItemDepartment._Sorted = true;
            this.cboItemDepartment._ValueMaxLength = 100;
            this.cboItemDepartment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboItemDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboItemDepartment.Location = new System.Drawing.Point(6, 6);
            this.cboItemDepartment.Margin = new System.Windows.Forms.Padding(0);
            this.cboItemDepartment.Name = "cboItemDepartment";
            this.cboItemDepartment.Size = new System.Drawing.Size(364, 41);
            this.cboItemDepartment.TabIndex = 24;
            this.cboItemDepartment._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboItemDepartment__OnSelectedItemChanged);
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(382, 322);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(382, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "NEW_ITEM_SUB_CATEGORY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SubCategoryEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(384, 347);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubCategoryEditor";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NEW_ITEM_SUB_CATEGORY";
            this.Load += new System.EventHandler(this.SubCategoryEditor_Load);
            this.tblButtons.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
