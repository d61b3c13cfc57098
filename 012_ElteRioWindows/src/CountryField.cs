/*
 * A combo box field listing the countries from CLocale.CountryByISO. Each item shows the country's
 * native name, carries its ISO code as the value and holds the CCountry in Tag. The country, ISO
 * and name getters all work from the currently selected item's Tag. The setters select an item by
 * ISO code through the base _SelectedValue.
 */
using System.ComponentModel;
using System.Diagnostics;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public class CountryField : ComboBoxField
    {
        #region Private Variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CCountry m_SelectedCountry;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SelectedCountryISO = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SelectedCountryName = "";

        #endregion

        #region Public Properties

        [Browsable(false)]
        [ReadOnly(false)]
        public CCountry _SelectedCountry
        {
            get
            {
                // The cached field is cleared on every read, so a stale country is never returned
                // once the selection changes.
                this.m_SelectedCountry = null;
                if (this.CboValue.SelectedItem != null)
                {
                    CListBoxStringItem LoCListBoxStringItem = (this.CboValue.SelectedItem as CListBoxStringItem);
                    // Items whose Tag is not a CCountry produce null.
                    if (LoCListBoxStringItem != null && LoCListBoxStringItem.Tag is CCountry)
                    {
                        this.m_SelectedCountry = LoCListBoxStringItem.Tag as CCountry;
                    }
                }

                return this.m_SelectedCountry;
            }
            set
            {
                this.m_SelectedCountry = value;

                // Assigning null stores null but leaves the current selection unchanged.
                if (value != null)
                {
                    this._SelectedValue = value.ISO;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _SelectedValue
        {
            get
            {
                if (base._SelectedValue != null)
                {
                    return base._SelectedValue as string;
                }

                return "";
            }
            set
            {
                base._SelectedValue = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _SelectedCountryISO
        {
            get
            {
                if (this._SelectedCountry == null)
                {
                    return "";
                }

                // Derived from the selected item, not from m_SelectedCountryISO.
                return this._SelectedCountry.ISO;
            }
            set
            {
                this.m_SelectedCountryISO = value;
                // Selects the item whose value equals this ISO code.
                base._SelectedValue = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public string _SelectedCountryName
        {
            get
            {
                if (this._SelectedCountry == null)
                {
                    return "";
                }

                // Returns the CCountry Name, while the list shows NativeName, so the two can
                // differ.
                return this._SelectedCountry.Name;
            }
            set
            {
                this.m_SelectedCountryName = value;
                // Unlike the ISO setter, this does not go through _SelectedValue.
                this.m_SelectedText = value;
            }
        }

        #endregion

        public CountryField()
        {
            this._LabelText = "Country";

            //Populate the countries
            if (CLocale.CountryByISO != null && CLocale.CountryByISO.Values != null)
            {
                // Items are added in the dictionary's enumeration order, with no sorting here.
                foreach (CCountry LoCCountry in CLocale.CountryByISO.Values)
                {
                    this.AddItem(new CListBoxStringItem() { Text = LoCCountry.NativeName, Value = LoCCountry.ISO, Tag = LoCCountry });
                }
            }
        }
    }
}
