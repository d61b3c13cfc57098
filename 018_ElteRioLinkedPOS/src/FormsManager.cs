using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public static class FormsManager
    {
        public static Dictionary<Type, CWinFormState> FormsProperties { get; private set; } = new Dictionary<Type, CWinFormState>();

        public static void SaveFormProperties(Type _FormType, Form _FormInstance)
        {
            if (_FormType == null)
                return;

            if (_FormInstance == null)
                return;

            // Keyed by type, so a later save of any instance replaces the earlier one.
            FormsProperties[_FormType] = new CWinFormState()
            {
                MainWindowState = _FormInstance.WindowState,
                X = _FormInstance.Location.X,
                Y = _FormInstance.Location.Y,
                Width = _FormInstance.Size.Width,
                Height = _FormInstance.Size.Height
            };
        }

        public static void ApplyFormProperties(Type _FormType, Form _FormInstance)
        {
            if (_FormType == null)
                return;

            if (_FormInstance == null)
                return;

            // A type never saved keeps the form's own startup position and size.
            if (!FormsProperties.ContainsKey(_FormType))
                return;

            CWinFormState state = FormsProperties[_FormType];

            // Only a maximized state is restored; the saved bounds are not applied in that case.
            // Any other saved state is not set; a normal state has only its location and
            // size applied, and a minimized state keeps the form's own startup position and size.
            if (state.MainWindowState == FormWindowState.Maximized)
            {
                _FormInstance.WindowState = state.MainWindowState;
            }
            else if (state.MainWindowState != FormWindowState.Minimized)
            {
                _FormInstance.Location = new System.Drawing.Point(state.X, state.Y);
                _FormInstance.Size = new System.Drawing.Size(state.Width, state.Height);
            }
        }
    }
}
