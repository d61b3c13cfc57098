/*
 * Shows a modal dialog where the user picks item properties, chooses values for each, and sets
 * three flags about putting property codes and names into item codes and names. On load, the left
 * checked list is filled with properties from the linked POS context. Checking a property builds a
 * checked list of its values on first use, caches it, and shows it in the right panel. OK copies
 * each checked property and its checked values into a case-insensitive dictionary of code/value
 * pairs, records the three checkboxes and closes with OK, after which callers read the public
 * properties.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class ItemEditorVariantsSelectionDialog : ThemedForm
    {
        private bool m_IncludePropertyCodeInItemCode;

        public bool IncludePropertyCodeInItemCode => m_IncludePropertyCodeInItemCode;

        private bool m_IncludePropertyCodeInItemName;

        public bool IncludePropertyCodeInItemName => m_IncludePropertyCodeInItemName;

        private bool m_IncludePropertyNameInItemName;

        public bool IncludePropertyNameInItemName => m_IncludePropertyNameInItemName;

        /// <summary>
        /// Written only by tbnOK_Click, keyed by property name and holding one (PropertyCode,
        /// PropertyValue) pair per checked value; names differing only in case share one entry.
        /// </summary>
        private Dictionary<string, List<KeyValuePair<string, string>>> m_SelectedPropertiesAndValues = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, List<KeyValuePair<string, string>>> SelectedPropertiesAndValues => m_SelectedPropertiesAndValues;

        /// <summary>
        /// Caches one value list per property name (case-sensitive) so that checking a property
        /// again reuses the same control and keeps its check states.
        /// </summary>
        private Dictionary<string, CheckedListBox> m_PropertyAndPropertyValues = new Dictionary<string, CheckedListBox>();

        private System.ComponentModel.IContainer components;

        private TableLayoutPanelEx tblMain;

        private TableLayoutPanelEx tblButtons;

        private ButtonEx tbnOK;

        private ButtonEx btnCancel;

        private Heading1 lblHeading;

        private PanelEx pnlMain;

        private TableLayoutPanelEx tblTreeView;

        private TableLayoutPanelEx tblItemVariantProperties;

        private SplitContainer splitterMain;

        private Panel pnlCheckBoxWrapper;

        private CheckBoxEx cbIncludePropertyCodeInItemCode;

        private CheckedListBox lbItemProperties;

        private Panel pnlItemPropertyValues;

        private CheckBoxEx cbIncludePropertyCodeInItemName;

        private CheckBoxEx cbIncludePropertyNameInItemName;

        public ItemEditorVariantsSelectionDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemEditorVariantsSelectionDialog_Load(object sender, EventArgs e)
        {
            // Skips the data call when the form is hosted by the designer.
            if (DesignMode)
                return;

            List<VMLSTProperties> vmlstProperties = null;

            // The list is filled only when the call returns eSucceed with at least one entry;
            // otherwise it stays empty and no message is shown. Each row keeps its full record in
            // Tag.
            if (CClientContext.Current.LinkedPOS.GetPropertiesList(ref vmlstProperties) == Exceptions.enReturnCode.eSucceed && vmlstProperties?.Count > 0)
            {
                foreach(VMLSTProperties properties in vmlstProperties)
                {
                    lbItemProperties.Items.Add(new CListBoxStringItem() {
                        Text = properties.PropertyName,
                        Value = properties.PropertyName,
                        Tag = properties
                    });
                }
            }
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so the incoming state is read from
        /// e.NewValue rather than from the list itself.
        /// </summary>
        private void lbItemProperties_ItemCheck(object sender, ItemCheckEventArgs e)
        {            
            var index = e.Index;

            if (index >= 0)
            {
                var isChecked = e.NewValue == CheckState.Checked;
                var item = lbItemProperties.Items[index] as CListBoxStringItem;
                
                if(item != null)
                {
                    // The first check or uncheck of a property builds its value list. The control
                    // is cached even if loading its values fails, so a failed load is not retried
                    // for that property.
                    if (!m_PropertyAndPropertyValues.ContainsKey(item.Text))
                    {
                        m_PropertyAndPropertyValues[item.Text] = new CheckedListBox()
                        {
                            BorderStyle = BorderStyle.None,
                            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0),
                            FormattingEnabled = true,
                            Name = "lbItemPropertyValues",
                            CheckOnClick = true
                        };

                        List<VMLSTPropertyValues> vmlstPropertyValues = null;

                        if (CClientContext.Current.LinkedPOS.GetPropertyValuesList(item.Text, ref vmlstPropertyValues, null) == Exceptions.enReturnCode.eSucceed && vmlstPropertyValues?.Count > 0)
                        {
                            foreach (VMLSTPropertyValues propertyValues in vmlstPropertyValues)
                            {
                                // For example, value "Red" with code "R" is shown as "Red (R)",
                                // while Value holds only "Red" and Tag holds the whole record.
                                m_PropertyAndPropertyValues[item.Text].Items.Add(new CListBoxStringItem()
                                {
                                    Text = string.Format("{0} ({1})", propertyValues.PropertyValue, propertyValues.PropertyCode),
                                    Value = propertyValues.PropertyValue,
                                    Tag = propertyValues
                                });
                            }
                        }
                    }

                    // Only one value list is visible at a time: the panel is emptied and the list
                    // for the property just clicked is docked in. Lists removed this way stay in
                    // the cache.
                    this.pnlItemPropertyValues.Controls.Clear();
                    this.pnlItemPropertyValues.Controls.Add(m_PropertyAndPropertyValues[item.Text]);
                    m_PropertyAndPropertyValues[item.Text].Dock = DockStyle.Fill;
                    // Values of an unchecked property stay visible but cannot be picked.
                    m_PropertyAndPropertyValues[item.Text].Enabled = isChecked;

                    // Unchecking clears every value check, so a property that is checked again
                    // starts with no values selected.
                    if (!isChecked)
                    {
                        var count = m_PropertyAndPropertyValues[item.Text].Items.Count;

                        for(var i = 0; i < count; i++)
                        {
                            m_PropertyAndPropertyValues[item.Text].SetItemChecked(i, false);
                        }
                    }
                }
            }
        }

        private void cbIncludePropertyCodeInItemCode_CheckedChanged(object sender, EventArgs e)
        {
            var currentState = cbIncludePropertyCodeInItemCode.CheckState;
        }

        /// <summary>
        /// This handler and the next make the two item-name checkboxes mutually exclusive, while
        /// still allowing both to be off. Unchecking the other box raises its handler, which then
        /// does nothing.
        /// </summary>
        private void cbIncludePropertyCodeInItemName_CheckStateChanged(object sender, EventArgs e)
        {
            if(cbIncludePropertyCodeInItemName.CheckState == CheckState.Checked)
            {
                cbIncludePropertyNameInItemName.Checked = false;
            }
        }

        private void cbIncludePropertyNameInItemNane_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbIncludePropertyNameInItemName.CheckState == CheckState.Checked)
            {
                cbIncludePropertyCodeInItemName.Checked = false;
            }
        }

        /// <summary>
        /// Every index in CheckedIndices went through ItemCheck, so each has a cached value list. A
        /// checked property with no checked values still gets an empty list.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            foreach(int index in lbItemProperties.CheckedIndices)
            {
                var item = lbItemProperties.Items[index] as CListBoxStringItem;

                if(item != null)
                {
                    m_SelectedPropertiesAndValues[item.Text] = new List<KeyValuePair<string, string>>();

                    foreach(var checkedItem in m_PropertyAndPropertyValues[item.Text].CheckedItems)
                    {
                        var itemPropertyValue = (checkedItem as CListBoxStringItem).Tag as VMLSTPropertyValues;

                        if(itemPropertyValue != null)
                        {
                            m_SelectedPropertiesAndValues[item.Text].Add(new KeyValuePair<string, string>(itemPropertyValue.PropertyCode, itemPropertyValue.PropertyValue));
                        }
                    }
                }
            }

            m_IncludePropertyCodeInItemCode = cbIncludePropertyCodeInItemCode.Checked;
            m_IncludePropertyCodeInItemName = cbIncludePropertyCodeInItemName.Checked;
            m_IncludePropertyNameInItemName = cbIncludePropertyNameInItemName.Checked;

            // Assigning DialogResult closes the modal form and returns this value from ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Visual Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-row table: a 30-pixel heading, a split area that fills the remaining
        /// height, a 110-pixel checkbox panel and a 40-pixel button row. The split has a fixed left
        /// pane holding the property list and a right pane holding the panel that receives the
        /// value lists. The event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.tbnOK = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.pnlMain = new ElteRio.Windows.PanelEx();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.tblTreeView = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lbItemProperties = new System.Windows.Forms.CheckedListBox();
            this.tblItemVariantProperties = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.pnlItemPropertyValues = new System.Windows.Forms.Panel();
            this.pnlCheckBoxWrapper = new System.Windows.Forms.Panel();
            this.cbIncludePropertyNameInItemName = new ElteRio.Windows.CheckBoxEx();
            this.cbIncludePropertyCodeInItemName = new ElteRio.Windows.CheckBoxEx();
            this.cbIncludePropertyCodeInItemCode = new ElteRio.Windows.CheckBoxEx();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.tblTreeView.SuspendLayout();
            this.tblItemVariantProperties.SuspendLayout();
            this.pnlCheckBoxWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlMain, 0, 1);
            this.tblMain.Controls.Add(this.pnlCheckBoxWrapper, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(598, 525);
            this.tblMain.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.tbnOK, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 485);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(598, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // tbnOK
            // 
            this.tbnOK.BackColor = System.Drawing.Color.Transparent;
            this.tbnOK.DisplayText = "";
            this.tbnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.tbnOK.Location = new System.Drawing.Point(177, 3);
            this.tbnOK.Name = "tbnOK";
            this.tbnOK.Size = new System.Drawing.Size(119, 34);
            this.tbnOK.TabIndex = 0;
            this.tbnOK.Text = "OK";
            this.tbnOK.UseVisualStyleBackColor = false;
            this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(302, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(598, 30);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "ITEM_PROPERTIES";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitterMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnlMain.Size = new System.Drawing.Size(592, 339);
            this.pnlMain.TabIndex = 3;
            // 
            // splitterMain
            // 
            this.splitterMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitterMain.Location = new System.Drawing.Point(8, 8);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.tblTreeView);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.tblItemVariantProperties);
            this.splitterMain.Size = new System.Drawing.Size(581, 323);
            this.splitterMain.SplitterDistance = 228;
            this.splitterMain.TabIndex = 5;
            // 
            // tblTreeView
            // 
            this.tblTreeView.ColumnCount = 1;
            this.tblTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.Controls.Add(this.lbItemProperties, 0, 0);
            this.tblTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTreeView.Location = new System.Drawing.Point(0, 0);
            this.tblTreeView.Name = "tblTreeView";
            this.tblTreeView.RowCount = 1;
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 321F));
            this.tblTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 321F));
            this.tblTreeView.Size = new System.Drawing.Size(226, 321);
            this.tblTreeView.TabIndex = 0;
            // 
            // lbItemProperties
            // 
            this.lbItemProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbItemProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbItemProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbItemProperties.FormattingEnabled = true;
            this.lbItemProperties.Location = new System.Drawing.Point(3, 3);
            this.lbItemProperties.Name = "lbItemProperties";
            this.lbItemProperties.Size = new System.Drawing.Size(220, 315);
            this.lbItemProperties.TabIndex = 0;
            this.lbItemProperties.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbItemProperties_ItemCheck);
            // 
            // tblItemVariantProperties
            // 
            this.tblItemVariantProperties.ColumnCount = 1;
            this.tblItemVariantProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemVariantProperties.Controls.Add(this.pnlItemPropertyValues, 0, 0);
            this.tblItemVariantProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItemVariantProperties.Location = new System.Drawing.Point(0, 0);
            this.tblItemVariantProperties.Name = "tblItemVariantProperties";
            this.tblItemVariantProperties.RowCount = 1;
            this.tblItemVariantProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblItemVariantProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 321F));
            this.tblItemVariantProperties.Size = new System.Drawing.Size(347, 321);
            this.tblItemVariantProperties.TabIndex = 0;
            // 
            // pnlItemPropertyValues
            // 
            this.pnlItemPropertyValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItemPropertyValues.Location = new System.Drawing.Point(0, 0);
            this.pnlItemPropertyValues.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItemPropertyValues.Name = "pnlItemPropertyValues";
            this.pnlItemPropertyValues.Size = new System.Drawing.Size(347, 321);
            this.pnlItemPropertyValues.TabIndex = 0;
            // 
            // pnlCheckBoxWrapper
            // 
            this.pnlCheckBoxWrapper.Controls.Add(this.cbIncludePropertyNameInItemName);
            this.pnlCheckBoxWrapper.Controls.Add(this.cbIncludePropertyCodeInItemName);
            this.pnlCheckBoxWrapper.Controls.Add(this.cbIncludePropertyCodeInItemCode);
            this.pnlCheckBoxWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckBoxWrapper.Location = new System.Drawing.Point(3, 378);
            this.pnlCheckBoxWrapper.Name = "pnlCheckBoxWrapper";
            this.pnlCheckBoxWrapper.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlCheckBoxWrapper.Size = new System.Drawing.Size(592, 104);
            this.pnlCheckBoxWrapper.TabIndex = 4;
            // 
            // cbIncludePropertyNameInItemName
            // 
            this.cbIncludePropertyNameInItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyNameInItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIncludePropertyNameInItemName.Location = new System.Drawing.Point(10, 58);
            this.cbIncludePropertyNameInItemName.Name = "cbIncludePropertyNameInItemName";
            this.cbIncludePropertyNameInItemName.Size = new System.Drawing.Size(582, 29);
            this.cbIncludePropertyNameInItemName.TabIndex = 2;
            this.cbIncludePropertyNameInItemName.Text = "INCLUDE_PROPERTY_NAME_IN_ITEM_NAME";
            this.cbIncludePropertyNameInItemName.UseVisualStyleBackColor = true;
            this.cbIncludePropertyNameInItemName.CheckStateChanged += new System.EventHandler(this.cbIncludePropertyNameInItemNane_CheckStateChanged);
            // 
            // cbIncludePropertyCodeInItemName
            // 
            this.cbIncludePropertyCodeInItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyCodeInItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIncludePropertyCodeInItemName.Location = new System.Drawing.Point(10, 29);
            this.cbIncludePropertyCodeInItemName.Name = "cbIncludePropertyCodeInItemName";
            this.cbIncludePropertyCodeInItemName.Size = new System.Drawing.Size(582, 29);
            this.cbIncludePropertyCodeInItemName.TabIndex = 1;
            this.cbIncludePropertyCodeInItemName.Text = "INCLUDE_PROPERTY_CODE_IN_ITEM_NAME";
            this.cbIncludePropertyCodeInItemName.UseVisualStyleBackColor = true;
            this.cbIncludePropertyCodeInItemName.CheckStateChanged += new System.EventHandler(this.cbIncludePropertyCodeInItemName_CheckStateChanged);
            // 
            // cbIncludePropertyCodeInItemCode
            // 
            this.cbIncludePropertyCodeInItemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbIncludePropertyCodeInItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIncludePropertyCodeInItemCode.Location = new System.Drawing.Point(10, 0);
            this.cbIncludePropertyCodeInItemCode.Name = "cbIncludePropertyCodeInItemCode";
            this.cbIncludePropertyCodeInItemCode.Size = new System.Drawing.Size(582, 29);
            this.cbIncludePropertyCodeInItemCode.TabIndex = 0;
            this.cbIncludePropertyCodeInItemCode.Text = "INCLUDE_PROPERTY_CODE_IN_ITEM_CODE";
            this.cbIncludePropertyCodeInItemCode.UseVisualStyleBackColor = true;
            this.cbIncludePropertyCodeInItemCode.CheckedChanged += new System.EventHandler(this.cbIncludePropertyCodeInItemCode_CheckedChanged);
            // 
            // ItemEditorVariantsSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(600, 550);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemEditorVariantsSelectionDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEM_PROPERTIES";
            this.Load += new System.EventHandler(this.ItemEditorVariantsSelectionDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.tblTreeView.ResumeLayout(false);
            this.tblItemVariantProperties.ResumeLayout(false);
            this.pnlCheckBoxWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
