using System;
using System.Reflection;
using System.Windows.Forms;

namespace UpdateMonitor
{
    static class Program
    {
        /// <summary>
        /// Version of this tool, shown in the title of the main window.
        /// </summary>
        internal static Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
