/*
 * Lets any code raise an application-wide key-down notification delivered to every subscriber of
 * one static event.
 */
using System.Windows.Forms;

namespace ElteRio.Common
{
    public static class _Events
    {
        public static event _Delegates.AppKeyDown OnAppKeyDown;

        public static void FireAppKeyDown(Keys _KeyCode)
        {
            // The event is null while nobody is subscribed, so firing then does nothing.
            if (OnAppKeyDown != null)
            {
                OnAppKeyDown(_KeyCode);
            }
        }
    }
}
