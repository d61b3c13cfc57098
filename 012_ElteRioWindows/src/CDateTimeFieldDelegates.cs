/*
 * Declares the callback signature that reports a date-time field and its new DateTime value.
 */
using System;

namespace ElteRio.Windows
{
    public delegate void DateTimeValueChanged(DateTimeField _Field, DateTime _NewValue);
}
