/*
 * Static, process-wide hooks through which code announces online orders sent or received, server
 * and system-tray notifications, and startup messages. Each Fire method invokes its event only
 * when at least one handler is attached, so firing with no subscribers does nothing.
 */
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public static class CEvents
    {
        public static event OnlineOrderSent OnOnlineOrderSent;
        /// <summary>
        /// Handlers run synchronously on the firing thread, in the order they were attached. An
        /// exception from one handler stops the rest and reaches the caller. Because the events are
        /// static, subscriptions last until they are removed.
        /// </summary>
        public static void FireOnOrderSent(VMOrders _Order)
        {
            if (OnOnlineOrderSent != null)
            {
                OnOnlineOrderSent(_Order);
            }
        }

        public static event OnlineOrderRcvd OnOnlineOrderRcvd;
        public static void FireOnOrderRcvd(VMOrders _Order)
        {
            if (OnOnlineOrderRcvd != null)
            {
                OnOnlineOrderRcvd(_Order);
            }
        }

        public static event ShowServerNotification OnShowServerNotification;
        public static void FireOnShowServerNotification(string _NotificationText)
        {
            if (OnShowServerNotification != null)
            {
                OnShowServerNotification(_NotificationText);
            }
        }

        public static event ShowSystemTrayNotification OnShowSystemTrayNotification;
        public static void FireShowSystemTrayNotification(string _NotificationTitle, string _NotificationText, MessageBoxIcon _NotificationIcon)
        {
            if (OnShowSystemTrayNotification != null)
            {
                OnShowSystemTrayNotification(_NotificationTitle, _NotificationText, _NotificationIcon);
            }
        }
        
        public static event StartupMessage OnStartupMessage;
        public static void FireStartupMessage(string _Message)
        {
            if (OnStartupMessage != null)
            {
                OnStartupMessage(_Message);
            }
        }
    }
}
