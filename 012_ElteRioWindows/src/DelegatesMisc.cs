/*
 * Declares callbacks that receive a form and its event args the first time it becomes visible or
 * is activated.
 */
using System;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public delegate void VisibleFirstTime(Form _Form, EventArgs e);
    public delegate void ActivatedFirstTime(Form _Form, EventArgs e);
}
