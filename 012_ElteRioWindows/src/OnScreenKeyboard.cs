using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Touch keyboard for fields with _ShowOnScreenKeyboard set. One borderless, topmost window is
    /// shared by all fields; it never takes the focus, and each key is typed into the focused field
    /// with SendKeys.
    /// </summary>
    public class OnScreenKeyboard : Form
    {
        private static OnScreenKeyboard m_Instance;

        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int KEY_SIZE = 48;

        public OnScreenKeyboard() : this(new string[] { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm,.-" })
        {
        }

        /// <summary>
        /// Each string is one row of keys; a last row holds Space, Backspace and Enter.
        /// </summary>
        protected OnScreenKeyboard(string[] _KeyRows)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.ControlDark;

            int y = 2;
            int width = 0;
            foreach (string row in _KeyRows)
            {
                int x = 2;
                foreach (char key in row)
                {
                    AddKey(key.ToString(), key.ToString(), x, y, KEY_SIZE);
                    x += KEY_SIZE + 2;
                }
                width = Math.Max(width, x);
                y += KEY_SIZE + 2;
            }

            int third = (width - 2) / 3 - 2;
            AddKey(" ", "Space", 2, y, third);
            AddKey("{BACKSPACE}", "←", 4 + third, y, third);
            AddKey("{ENTER}", "Enter", 6 + third * 2, y, third);
            ClientSize = new Size(width, y + KEY_SIZE + 2);
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE;
                return cp;
            }
        }

        private void AddKey(string _Keys, string _Caption, int x, int y, int _Width)
        {
            Button key = new Button()
            {
                Text = _Caption,
                Bounds = new Rectangle(x, y, _Width, KEY_SIZE),
                FlatStyle = FlatStyle.Flat,
                BackColor = SystemColors.Window,
                Font = new Font("Tahoma", 12f),
                TabStop = false
            };
            key.Click += (sender, e) => SendKeys.Send(_Keys);
            Controls.Add(key);
        }

        /// <summary>
        /// Shows the shared keyboard centred along the bottom of the working area of the screen.
        /// </summary>
        public static void ShowOnScreenKeyboard()
        {
            if (m_Instance == null || m_Instance.IsDisposed) m_Instance = new OnScreenKeyboard();

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            m_Instance.Location = new Point(area.Left + (area.Width - m_Instance.Width) / 2, area.Bottom - m_Instance.Height);
            m_Instance.Show();
        }

        public static void HideOnScreenKeyboard()
        {
            if (m_Instance != null && !m_Instance.IsDisposed) m_Instance.Hide();
        }
    }
}
