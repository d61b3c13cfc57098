/*
 * Declares the callback shapes for reporting a received or sent VMOrders order, startup and server
 * text messages, a tray notification with title, text and MessageBoxIcon, and progress of a table
 * backup.
 */
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public delegate void OnlineOrderRcvd(VMOrders _Order);
    public delegate void OnlineOrderSent(VMOrders _Order);
    public delegate void StartupMessage(string _Message);
    public delegate void ShowSystemTrayNotification(string _NotificationTitle, string _NotificationText, MessageBoxIcon _NotificationIcon);
    public delegate void ShowServerNotification(string _NotificationText);
    public delegate void TableBackupProgress(string TEXT_CODE, string TableName, int RowCount, int OverallPercent);
}
