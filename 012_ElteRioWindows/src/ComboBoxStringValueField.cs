/*
 * Reads ComboBoxField's selected value as a String: null gives "", and a value that is not a
 * string gives null through the as cast.
 */
using System;
using System.ComponentModel;

namespace ElteRio.Windows {
    public class ComboBoxStringValueField : ComboBoxField {
        [Browsable(true), ReadOnly(false)]
        public String _SelectedValue {
            get {
                return base._SelectedValue == null ? "" : base._SelectedValue as String;
            }
            set {
                base._SelectedValue = value;
            }
        }
    }
}
