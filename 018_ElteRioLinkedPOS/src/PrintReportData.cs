/*
 * Delegate signature for handlers that receive report rows as a DataTable.
 */
using System.Data;

namespace ElteRio.LinkedPOS
{
    public delegate void PrintReportData(DataTable _ReportData);
}
