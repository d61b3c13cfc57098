using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// TextBoxField with an add-new button on its right, shown while _Extended is set. The button
    /// raises _OnAddNewButtonClicked, like the add-new button of ComboBoxFieldEx.
    /// </summary>
    public class TextBoxFieldEx : TextBoxField
    {
        private Button btnAddNew;

        public event AddNewButtonClicked _OnAddNewButtonClicked;

        public TextBoxFieldEx()
        {
            btnAddNew = new Button()
            {
                Dock = DockStyle.Right,
                Width = 23,
                Margin = new Padding(0),
                Image = Properties.Resources.new_16x16,
                Text = " ",
                UseVisualStyleBackColor = true,
                Visible = false
            };
            btnAddNew.Click += (sender, e) => { if (_OnAddNewButtonClicked != null) _OnAddNewButtonClicked(this); };
            Controls.Add(btnAddNew);
        }

        [DefaultValue(false)]
        public bool _Extended
        {
            get { return btnAddNew.Visible; }
            set { btnAddNew.Visible = value; }
        }
    }
}
