using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UpdateMonitor;
using Xunit;

namespace Tests
{
    public class UpdateMonitorTests
    {
        // Serves _Answer as the latest version to a main window of version 2.1 and runs its check;
        // gives the title of the dialog it showed (a question is answered No), or null for none.
        static string DialogShown(string _Answer)
        {
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:18019/");
            server.Start();
            server.BeginGetContext(r =>
            {
                HttpListenerContext c = server.EndGetContext(r);
                byte[] b = Encoding.ASCII.GetBytes(_Answer);
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }, null);
            CAppConfig.PARAM_GET_LATEST_VERSION_FROM_URL = "http://127.0.0.1:18019/version";

            string shown = null;
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (MainWindow window = new MainWindow())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is MessageDialog) { shown = f.Text; f.Close(); return; }
                };
                timer.Start();
                typeof(MainWindow).GetField("m_AppVersionCurrent", flags).SetValue(window, new Version(2, 1, 0, 0));
                // The check runs in this thread's message loop, as in the program, so its Application.Exit
                // ends this loop and leaves no quit message to end another thread's next dialog.
                using (Form host = new Form { ShowInTaskbar = false })
                {
                    host.Shown += (s, e) => typeof(MainWindow).GetMethod("UpdateMonitorThreadProc", flags).Invoke(window, null);
                    Application.Run(host);
                }
            }
            server.Close();
            return shown;
        }

        [Theory]
        [InlineData("2.2.0.0", "Question")]
        [InlineData("2.1.0.0", null)]
        [InlineData("2.0.9.0", null)]
        [InlineData("<html>not found</html>", "Error")] // an unreadable answer ends with an error, not a silent hang
        public void OffersOnlyANewerVersion(string _Answer, string _Expected)
        {
            string shown = null;
            Thread ui = new Thread(() => shown = DialogShown(_Answer)); // own thread: the check ends in Application.Exit
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Assert.Equal(_Expected, shown);
        }
    }
}
