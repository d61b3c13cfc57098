/*
 * Exports an inventory audit's stored item details to an Excel workbook, and imports stock counts
 * back from one into the audit. Both handlers pick a file on the UI thread, do the workbook and
 * service work inside a Task.Run body, and call WaitDialog.ShowWaitDialog right after starting the
 * task. The task hides that dialog from its own finally through CUtility.InvokeUIMethod. Results
 * come back through locals captured by the lambda: the success flag, and for import three lists of
 * unmatched rows. These are read only after ShowWaitDialog returns. The import reads back the
 * export's layout: title in row 1, headers in row 2, data from row 3, and the detail key in column
 * 7.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Dialog for editing an item audit.
    /// </summary>
    public partial class ItemStockAuditDialog : ThemedForm
    {
        /// <summary>
        /// Handler for the exporting of items in an inventory audit.
        /// </summary>
        /// <param name="sender">The "Export" dropdown button control in this dialog form on the iGrid toolbar.</param>
        /// <param name="e">The <code>EventArgs</code> parameter.</param>
        private void btnExportItemsInventory_Click(object sender, EventArgs e)
        {
            // retCode and the success flag are captured by the background lambda. The flag is set
            // only after the workbook is saved, and it is read once ShowWaitDialog returns.
            enReturnCode retCode = enReturnCode.Success;
            String filePath = "";
            Boolean importExportCompletedSunccessfully = false;

            // The path is chosen on the UI thread before any background work. Cancelling returns
            // before the task or the wait dialog starts.
            using ( SaveFileDialog sfd = new SaveFileDialog() )
            {
                sfd.RestoreDirectory = false;
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";

                if ( sfd.ShowDialog( this ) != DialogResult.OK ) return;
                filePath = sfd.FileName;
            }

            // The workbook is built and written off the UI thread. The task is not awaited:
            // ShowWaitDialog below is called right after it starts, and the task's finally hides
            // that dialog.
            Task.Run( () =>
            {
                FileStream fs = null;
                try
                {
                    // The target file is created first, so a file already at that path is
                    // overwritten before any audit data is fetched. The stream stays open until
                    // the finally of the second try.
                    fs = File.Create( filePath );
                }
                catch ( Exception ex )
                {
                    CLoggingHelper.INSTANCE.Write( CLoggingHelper.enLogEntryType.Error, "Failed to export Items Inventory Audit." );
                    CLoggingHelper.INSTANCE.Write( ex );
                    // This try lies outside the main try/finally, so the finally that hides the
                    // wait dialog never runs on this path. The dialog is therefore hidden here
                    // before the message is shown.
                    CUtility.InvokeUIMethod( FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                        Msg.Info( CLocale.GetTextByName( "ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit." ) );
                        WaitDialog.HideWaitDialog();
                    } );
                    return;
                }

                try
                {
                    WaitDialog.UpdateWaitDialogMessage( CLocale.GetTextByName( "INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..." ) );

                    List<VMItemsStockAuditDetails> list = null;
                    // A failed fetch or an empty result returns from the lambda with no message.
                    // The finally still closes the file created above and hides the wait dialog.
                    // The success flag stays false, so no success notice appears either.
                    retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails( ItemsStockAudit.ItemStockAuditPK, ref list );
                    if ( retCode != enReturnCode.Success )
                    {
                        return;
                    }
                    if ( list == null || list.Count == 0 )
                    {
                        return;
                    }
                    // Rows are written in ascending serial order. For example, serials 3, 1, 2
                    // come out as 1, 2, 3 in sheet rows 3, 4, 5.
                    list = list.OrderBy( sad => sad.ItemStockAuditSerialNumber ).ToList();

                    VMItemsStockAuditDetails lastListItem = null;
                    Int32 listCount = list.Count;
                    list = list.OrderBy( sad => sad.ItemStockAuditSerialNumber ).ToList();

                    using ( ExcelPackage ep = new ExcelPackage() )
                    {
                        // The title doubles as the worksheet name. It is formed from localized
                        // text, a hyphen and the audit reference number.
                        String auditWorksheetTitle = String.Format( "{0}-{1}", CLocale.GetTextByName( "INVENTORY_AUDIT", "Inventory Audit" ), ItemsStockAudit.AuditReferenceNumber );
                        var ws = ep.Workbook.Worksheets.Add( auditWorksheetTitle );

                        Int32 row = 1;

                        // Row 1 is a title band merged across the seven data columns. Its styling
                        // is applied to the first cell, which anchors the merged range.
                        ws.Cells[ row, 1, row, 7 ].Merge = true;
                        ws.Cells[ row, 1 ].Value = auditWorksheetTitle;
                        ws.Cells[ row, 1 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 1 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#0070C0" ) );
                        ws.Cells[ row, 1 ].Style.Font.Bold = true;
                        ws.Cells[ row, 1 ].Style.Font.Size = 16;
                        ws.Cells[ row, 1 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 1 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );
                        ws.Cells[ row, 1 ].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                        // Row 2 holds the seven column headers. The import skips rows 1 and 2 and
                        // reads columns by position in this order, so reordering or inserting a
                        // column here must be matched there.
                        row++;
                        ws.DefaultColWidth = 25;
                        ws.Cells[ row, 1 ].Value = "Serial";
                        ws.Cells[ row, 1 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 1 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 1 ].Style.Font.Bold = true;
                        ws.Cells[ row, 1 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 1 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        ws.Cells[ row, 2 ].Value = "Item Code";
                        ws.Cells[ row, 2 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 2 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 2 ].Style.Font.Bold = true;
                        ws.Cells[ row, 2 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 2 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        ws.Cells[ row, 3 ].Value = "Item Name";
                        ws.Cells[ row, 3 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 3 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 3 ].Style.Font.Bold = true;
                        ws.Cells[ row, 3 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 3 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        ws.Cells[ row, 4 ].Value = "Stock Available";
                        ws.Cells[ row, 4 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 4 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 4 ].Style.Font.Bold = true;
                        ws.Cells[ row, 4 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 4 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        ws.Cells[ row, 5 ].Value = "Stock Counted";
                        ws.Cells[ row, 5 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 5 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 5 ].Style.Font.Bold = true;
                        ws.Cells[ row, 5 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 5 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        ws.Cells[ row, 6 ].Value = "Purchase Reference Number";
                        ws.Cells[ row, 6 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 6 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 6 ].Style.Font.Bold = true;
                        ws.Cells[ row, 6 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 6 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        // Column 7 carries the detail key, which the import tries first when
                        // matching a sheet row to a stored audit detail.
                        ws.Cells[ row, 7 ].Value = "Audit Item ID";
                        ws.Cells[ row, 7 ].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[ row, 7 ].Style.Fill.BackgroundColor.SetColor( ColorTranslator.FromHtml( "#00B0F0" ) );
                        ws.Cells[ row, 7 ].Style.Font.Bold = true;
                        ws.Cells[ row, 7 ].Style.Font.Color.SetColor( Color.White );
                        ws.Cells[ row, 7 ].Style.Border.BorderAround( OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White );

                        // Each detail takes one row from row 3 on. For example, with 4 details,
                        // rows 3 to 6 are filled.
                        for ( Int32 i = 0 ; i < listCount ; i++ )
                        {
                            lastListItem = list[ i ];
                            row++;

                            ws.Cells[ row, 1 ].Value = lastListItem.ItemStockAuditSerialNumber;
                            ws.Cells[ row, 2 ].Value = lastListItem.ItemCode;
                            ws.Cells[ row, 3 ].Value = lastListItem.ItemName;
                            ws.Cells[ row, 4 ].Value = lastListItem.StockAvailable;
                            ws.Cells[ row, 5 ].Value = lastListItem.StockCounted;
                            ws.Cells[ row, 6 ].Value = lastListItem.PurchaseReferenceNumber;
                            ws.Cells[ row, 7 ].Value = lastListItem.ItemsStockAuditDetailPK;
                        }

                        try
                        {
                            // The package is written into the stream opened above. If this fails,
                            // the error is logged and shown, and the return still passes through
                            // the outer finally, which closes the stream and hides the wait
                            // dialog.
                            ep.SaveAs( fs );
                        }
                        catch ( Exception ex )
                        {
                            CLoggingHelper.INSTANCE.Write( CLoggingHelper.enLogEntryType.Error, "Failed to export Items Inventory Audit." );
                            CLoggingHelper.INSTANCE.Write( ex );
                            CUtility.InvokeUIMethod( FindForm(), () =>
                            {
                                Msg.Info( CLocale.GetTextByName( "ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit." ) );
                            } );
                            return;
                        }
                        // After a successful save, the folder holding the file is started through
                        // the shell, with a /select argument naming the file.
                        System.Diagnostics.Process.Start( Path.GetDirectoryName( filePath ), "/select, \"" + filePath + "\"" );
                    }

                    // Reached only when every step above completed without returning early.
                    importExportCompletedSunccessfully = true;
                }
                catch ( Exception ex )
                {
                    // Any other exception, including one from the fetch or the worksheet code, is
                    // logged and reported here, and the flag stays false.
                    CLoggingHelper.INSTANCE.Write( ex );
                    CUtility.InvokeUIMethod( FindForm(), () =>
                    {
                        Msg.Info( CLocale.GetTextByName( "ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit." ) );
                    } );
                }
                finally
                {
                    // Runs on every path after the file was created, so the stream is released
                    // whether the export succeeded, returned early or threw.
                    if ( fs != null ) CDisposable.DisposeSafely( fs );

                    // Hiding is marshalled to the UI thread because this code runs on a pool
                    // thread.
                    CUtility.InvokeUIMethod( FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    } );
                }
            } );

            // Called on the UI thread right after the task starts. The success flag below is
            // checked only once this call returns.
            WaitDialog.ShowWaitDialog( CLocale.GetTextByName( "INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..." ),
                CLocale.GetTextByName( "INFO_EXPORTING_AUDIT", "Exporting Audit. Please wait..." )
                );

            if ( importExportCompletedSunccessfully )
            {
                Msg.Info( CLocale.GetTextByName( "INFO_SUCCESS_EXPORTING_AUDIT", "Inventory Audit exported successfully!" ) );
            }
        }

        /// <summary>
        /// Handler for the importing of items in an inventory audit.
        /// </summary>
        /// <param name="dataSource">The data source of the dialog.</param>
        private void GridStockItemBatches__OnImport( ref DataTable dataSource )
        {
            // As in the export, these locals are captured by the task. The flag becomes true only
            // when the whole sheet has been processed.
            enReturnCode retCode = enReturnCode.Success;
            String filePath = "";
            Boolean importExportCompletedSunccessfully = false;

            // The open dialog reuses the name sfd. Cancelling returns before the task or the wait
            // dialog starts.
            using ( OpenFileDialog sfd = new OpenFileDialog() )
            {
                sfd.RestoreDirectory = false;
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";

                if ( sfd.ShowDialog( this ) != DialogResult.OK ) return;
                filePath = sfd.FileName;
            }

            // The three lists collect code and name pairs for rows that were not applied. They are
            // filled by the task and read on the UI thread after ShowWaitDialog returns.
            // itemsNotFound gets rows no lookup matched, while itemsNotFoundBySer and
            // itemsNotFoundByAudPk get rows whose matched detail has a different item code.
            var itemsNotFound = new List<Tuple<string, string>>();
            var itemsNotFoundBySer = new List<Tuple<string, string>>();
            var itemsNotFoundByAudPk = new List<Tuple<string, string>>();

            // The workbook is read, and each matched row is saved, off the UI thread. Unlike the
            // export, no stream is held here: the package opens the file itself.
            Task.Run( () =>
            {
                // Cells that cannot be converted become -1. A missing or unreadable serial
                // therefore fails the "> 0" test below. A row whose Stock Counted cell is blank
                // is skipped, so its stored count is kept.
                const Int32 defaultCount = -1;
                try
                {
                    WaitDialog.UpdateWaitDialogMessage( CLocale.GetTextByName( "INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..." ) );

                    List<VMItemsStockAuditDetails> list = null;
                    // A failed fetch or an audit with no details ends the import before the file
                    // is opened. No message is shown and the flag stays false.
                    retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails( ItemsStockAudit.ItemStockAuditPK, ref list );
                    if ( retCode != enReturnCode.Success )
                    {
                        return;
                    }
                    if ( list == null || list.Count == 0 )
                    {
                        return;
                    }

                    // Opening the package reads the chosen file. A file that cannot be read throws
                    // into the catch below.
                    using ( var ep = new ExcelPackage( new FileInfo( filePath ) ) )
                    {
                        if ( ep.Workbook != null && ep.Workbook.Worksheets != null )
                        {
                            // Only the first worksheet is read, matching the single sheet the
                            // export writes.
                            var sheet = ep.Workbook.Worksheets.FirstOrDefault();
                            if ( sheet != null )
                            {
                                // The last used row bounds the loop, inclusive. With an export of
                                // 4 details this is 6, so rows 3 to 6 are read.
                                var endRowIndex = sheet.Dimension.End.Row;

                                // read the cell value and compare this to the Inventory Audit Stock Item Details
                                // if matching item is found, then update the stock counted value. else show a message

                                VMItemsStockAuditDetails fileRead = null;
                                VMItemsStockAuditDetails listMatched = null;

                                for ( Int32 i = 3 ; i <= endRowIndex ; i++ ) // start at 3 since there is column headers in the sheet
                                {
                                    listMatched = null;
                                    // Each row is parsed into a detail object by column position.
                                    // Text cells fall back to an empty string and numeric cells to
                                    // -1.
                                    fileRead = new VMItemsStockAuditDetails
                                    {
                                        ItemStockAuditSerialNumber = CTypeHelper.ToInt32( sheet.Cells[ i, 1 ].Value, defaultCount ).Value,
                                        ItemCode = CTypeHelper.ToStr( sheet.Cells[ i, 2 ].Value, String.Empty ),
                                        ItemName = CTypeHelper.ToStr( sheet.Cells[ i, 3 ].Value, String.Empty ),
                                        StockAvailable = CTypeHelper.ToDecimal( sheet.Cells[ i, 4 ].Value, defaultCount ).Value,
                                        StockCounted = CTypeHelper.ToDecimal( sheet.Cells[ i, 5 ].Value, defaultCount ).Value,
                                        PurchaseReferenceNumber = CTypeHelper.ToStr( sheet.Cells[ i, 6 ].Value, String.Empty ),
                                        ItemsStockAuditDetailPK = CTypeHelper.ToStr( sheet.Cells[ i, 7 ].Value, String.Empty )
                                    };

                                    // Matching prefers the detail key in column 7. When a key is
                                    // present, its lookup decides alone: a miss does not fall back
                                    // to the serial, and the row ends up in itemsNotFound.
                                    if ( !String.IsNullOrWhiteSpace( fileRead.ItemsStockAuditDetailPK ) )
                                    {
                                        CClientContext.Current.LinkedPOS.GetItemStockAuditDetails( ItemsStockAudit.ItemStockAuditPK,
                                            fileRead.ItemsStockAuditDetailPK,
                                            ref listMatched );

                                        // A found detail is rejected when the file row's item code
                                        // differs, ignoring case, from the stored one. A blank
                                        // code in the file skips this check. For example, with
                                        // stored code AB1, file code ab1 matches, while AB2 is
                                        // listed under the audit id heading.
                                        if ( listMatched != null
                                            && !String.IsNullOrWhiteSpace( fileRead.ItemCode )
                                            && ( String.Compare( fileRead.ItemCode, listMatched.ItemCode, true ) != 0 )
                                            )
                                        {
                                            itemsNotFoundByAudPk.Add( new Tuple<string, string>( fileRead.ItemCode, fileRead.ItemName ) );
                                            listMatched = null;
                                            continue;
                                        }
                                    }
                                    else if ( fileRead.ItemStockAuditSerialNumber > 0 )
                                    {
                                        // Without a key, a serial above zero is used for the
                                        // lookup. A blank or non-numeric serial parses to -1 and
                                        // skips the lookup, so the row stays unmatched. The same
                                        // item code check then applies.
                                        CClientContext.Current.LinkedPOS.GetItemStockAuditDetails( ItemsStockAudit.ItemStockAuditPK,
                                            fileRead.ItemStockAuditSerialNumber,
                                            ref listMatched );

                                        if ( listMatched != null
                                            && !String.IsNullOrWhiteSpace( fileRead.ItemCode )
                                            && ( String.Compare( fileRead.ItemCode, listMatched.ItemCode, true ) != 0 )
                                            )
                                        {
                                            itemsNotFoundBySer.Add( new Tuple<string, string>( fileRead.ItemCode, fileRead.ItemName ) );
                                            listMatched = null;
                                            continue;
                                        }
                                    }

                                    // by now match should be found
                                    if ( listMatched == null )
                                    {
                                        // Reached when no key and no valid serial were given, or
                                        // when the chosen lookup returned nothing. The row is
                                        // listed and not saved.
                                        itemsNotFound.Add( new Tuple<string, string>( fileRead.ItemCode, fileRead.ItemName ) );
                                        continue;
                                    }
                                    else
                                    {
                                        // The raw cell is tested rather than the parsed value,
                                        // because a blank cell parses to -1. A non-blank cell that
                                        // does not convert still yields -1 and is saved as that
                                        // count.
                                        if ( String.IsNullOrWhiteSpace( CTypeHelper.ToStr( sheet.Cells[ i, 5 ].Value, String.Empty ) ) )
                                        {
                                            continue;
                                        }
                                        // Shortage and overage are recomputed from the new count,
                                        // and at most one of them is non-zero. For example,
                                        // available 10 and counted 7 gives short 3, over 0;
                                        // counted 12 gives short 0, over 2; counted 10 gives both
                                        // 0.
                                        listMatched.StockCounted = fileRead.StockCounted;
                                        if ( listMatched.StockCounted == listMatched.StockAvailable )
                                        {
                                            listMatched.StockShort = Decimal.Zero;
                                            listMatched.StockOver = Decimal.Zero;
                                        }
                                        else
                                        if ( listMatched.StockCounted < listMatched.StockAvailable )
                                        {
                                            listMatched.StockShort = ( listMatched.StockAvailable - listMatched.StockCounted );
                                            listMatched.StockOver = Decimal.Zero;
                                        }
                                        else
                                        if ( listMatched.StockCounted > listMatched.StockAvailable )
                                        {
                                            listMatched.StockShort = Decimal.Zero;
                                            listMatched.StockOver = ( listMatched.StockCounted - listMatched.StockAvailable );
                                        }

                                        // Each matched row is saved on its own as an edit. Rows
                                        // saved before a later exception stay saved, even though
                                        // the import then reports failure.
                                        listMatched.Action = enAction.Edit; // editing
                                        CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails( listMatched );
                                    }
                                }
                            }
                        }
                    }

                    // Set only after the whole sheet was processed. Unmatched rows do not prevent
                    // it.
                    importExportCompletedSunccessfully = true;
                }
                catch ( Exception ex )
                {
                    // Errors from opening or reading the file, and from any lookup or save, end
                    // here. The message is shown on the UI thread.
                    CLoggingHelper.INSTANCE.Write( ex );
                    CUtility.InvokeUIMethod( FindForm(),
                        () =>
                        {
                            Msg.Info( CLocale.GetTextByName( "ERR_FAILED_IMPORTING_AUDIT", "Error occurred while importing Inventory Audit." ) );
                        } );
                }
                finally
                {
                    // The wait dialog is hidden on every path, including the early returns above.
                    CUtility.InvokeUIMethod( FindForm(),
                            () =>
                            {
                                WaitDialog.HideWaitDialog();
                            } );
                }
            } );

            // The lists and the flag below are read only after this call returns.
            WaitDialog.ShowWaitDialog( CLocale.GetTextByName( "INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..." ),
                CLocale.GetTextByName( "INFO_IMPORTING_AUDIT", "Importing Audit. Please wait..." )
                );

            // A report is built with one section per non-empty list. Each entry takes its own line
            // as code, comma, name, and nulls print as empty text.
            var sbLog = new System.Text.StringBuilder();
            if ( itemsNotFound.Count > 0 )
            {
                sbLog.Append( "Following items not found by ItemCode: " );
                itemsNotFound.ForEach( item =>
                {
                    sbLog.AppendFormat( "{0}, {1}", ( item.Item1 ?? "" ), ( item.Item2 ?? "" ) );
                    sbLog.AppendLine();
                } );
            }

            if ( itemsNotFoundBySer.Count > 0 )
            {
                // A blank line separates this section from any earlier one.
                sbLog.AppendLine();
                sbLog.Append( "Following items not found by Serial Number: " );
                itemsNotFoundBySer.ForEach( item =>
                {
                    sbLog.AppendFormat( "{0}, {1}", ( item.Item1 ?? "" ), ( item.Item2 ?? "" ) );
                    sbLog.AppendLine();
                } );
            }

            if ( itemsNotFoundByAudPk.Count > 0 )
            {
                sbLog.AppendLine();
                sbLog.Append( "Following items not found by Item Audit Id: " );
                itemsNotFoundByAudPk.ForEach( item =>
                {
                    sbLog.AppendFormat( "{0}, {1}", ( item.Item1 ?? "" ), ( item.Item2 ?? "" ) );
                    sbLog.AppendLine();
                } );
            }

            // Any non-empty list adds its heading, which alone is longer than four characters. So
            // the log dialog appears exactly when at least one row was listed.
            if ( sbLog.Length > 4 )
            {
                // The log dialog is shown modally before the success notice.
                using ( var dlg = new ViewLogDialog() { LogText = sbLog.ToString() } )
                {
                    dlg.ShowDialog();
                }
                sbLog.Clear();
                sbLog.Length = 0;
                sbLog = null;
            }

            // The success notice does not depend on the report, so it also follows a list of
            // unmatched rows.
            if ( importExportCompletedSunccessfully )
            {
                Msg.Info( CLocale.GetTextByName( "INFO_SUCCESS_IMPORTING_AUDIT", "Inventory Audit imported successfully!" ) );
            }
        }
    }
}
