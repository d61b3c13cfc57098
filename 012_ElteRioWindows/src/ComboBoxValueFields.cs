/*
 * Typed wrappers that hide the object-valued _SelectedValue of the combo field controls behind
 * int, long or string properties. The numeric getters convert the base value, using the type's
 * MinValue as the fallback argument, and the string getter casts it. The setters pass the value to
 * the base setter, which finds the item by hash code.
 */
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.DbClient;

namespace ElteRio.Windows
{
    public class ComboBoxInt32ValueFieldEx : ComboBoxFieldEx
    {
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.ReadOnly(false)]
        new public int _SelectedValue
        {
            get
            {
                // The base getter returns "" when nothing is selected, so this null branch is
                // reached only when a selected item's Value is null; an empty selection goes
                // through the conversion with int.MinValue as its fallback.
                if (base._SelectedValue != null)
                {
                    return base._SelectedValue.ToInt32(int.MinValue).Value;
                }
                return int.MinValue;
            }
            set { base._SelectedValue = value; }
        }
    }
    public class ComboBoxInt64ValueFieldEx : ComboBoxFieldEx
    {
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.ReadOnly(false)]
        new public long _SelectedValue
        {
            get
            {
                if (base._SelectedValue != null)
                {
                    return base._SelectedValue.ToInt64(long.MinValue).Value;
                }
                return long.MinValue;
            }
            set { base._SelectedValue = value; }
        }
    }
    /// <summary>
    /// The same long wrapper, built on ComboBoxField rather than ComboBoxFieldEx.
    /// </summary>
    public class ComboBoxInt64ValueField : ComboBoxField
    {
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.ReadOnly(false)]
        new public long _SelectedValue
        {
            get
            {
                if (base._SelectedValue != null)
                {
                    return base._SelectedValue.ToInt64(long.MinValue).Value;
                }
                return long.MinValue;
            }
            set { base._SelectedValue = value; }
        }
    }
    public class ComboBoxStringValueFieldEx : ComboBoxFieldEx
    {
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.ReadOnly(false)]
        new public string _SelectedValue
        {
            get
            {
                if (base._SelectedValue != null)
                {
                    // The as cast gives null for a non-string value such as an int 5, so only
                    // string item values come back as text.
                    return base._SelectedValue as string;
                }
                return "";
            }
            set { base._SelectedValue = value; }
        }
    }
}
