/*
 * Reads ComboBoxField's selected value as Int32. A null value returns Int32.MinValue, which is
 * also the fallback passed to CTypeHelper.ToInt32.
 */
using ElteRio.Common;
using System;
using System.ComponentModel;

namespace ElteRio.Windows {
    public class ComboBoxInt32ValueField : ComboBoxField {
        [Browsable(true), ReadOnly(false)]
        public Int32 _SelectedValue {
            get {
                return base._SelectedValue == null ? Int32.MinValue : CTypeHelper.ToInt32(base._SelectedValue, Int32.MinValue).Value;
            }
            set {
                base._SelectedValue = value;
            }
        }
    }
}
